/*
 * Declares sharing of plain text, of an image given as bytes and of a file given by path, the last
 * two asynchronously.
 */
using System.Threading.Tasks;

namespace SyviRia.Lib.Xamarin.Forms.Cross.Interface
{
    public interface IRMSShareableService
    {
        void Share(string textToShare);
        Task ShareImage(string title, string message, byte[] imageAsBytes);
        Task ShareFile(string title, string message, string filePath);
    }
}
