/*
 * Contract for opening a file by its path, or for sharing it with a title and an optional
 * description.
 */
using System.Threading.Tasks;

namespace IxroTra.Interfaces
{
    public interface IShareFilesService
    {
        public Task ShowOpenUi(string filePath);

        public Task ShowShareUi(string shareTitle, string filePath, string shareDescription = null);
    }
}
