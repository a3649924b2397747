/*
 * Gives a model settable enterprise, business unit and project ids; only BusinessUnitId is long.
 */
namespace IxroTra.Models
{
    public interface IProjectItemModel
    {
        int EnterpriseId { get; set; }
        long BusinessUnitId { get; set; }
        int ProjectId { get; set; }
    }
}
