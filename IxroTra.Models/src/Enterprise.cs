/*
 * Holds an enterprise's id, name and region with change-notifying setters that skip equal values.
 * It offers only a mapping from the server DTO.
 */
using System.ComponentModel.DataAnnotations.Schema;

namespace IxroTra.Models
{
    [Table("Enterprise")]
    public class Enterprise : OfflineModelBase
    {
        private int id;
        public int Id
        {
            get => id;
            set
            {
                if (id == value)
                    return;
                id = value;
                NotifyPropertyChanged(nameof(Id));
            }
        }

        private string name;
        public string Name
        {
            get => name;
            set
            {
                // Ordinal comparison is case-sensitive, and two nulls count as equal, so no
                // notification is raised.
                if (string.Equals(name, value, System.StringComparison.Ordinal))
                    return;
                name = value;
                NotifyPropertyChanged(nameof(Name));
            }
        }

        private string region;
        public string Region
        {
            get => region;
            set
            {
                if (string.Equals(region, value, System.StringComparison.Ordinal))
                    return;
                region = value;
                NotifyPropertyChanged(nameof(Region));
            }
        }

        /// <summary>
        /// Copies only Id, Name and Region. None of the sync or timestamp fields the other models
        /// set in their mappers are set here.
        /// </summary>
        public static Enterprise MapFromDto(EvveRelDTO.Enterprise enterpriseDto)
            => new Enterprise
            {
                Id = enterpriseDto.Id,
                Name = enterpriseDto.Name,
                Region = enterpriseDto.Region,
            };
    }
}
