/*
 * IRMSFileService implementation that declares no members of its own.
 */
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;

namespace SyviRia.Lib.Xamarin.Droid
{
    public class SOLRITRAFileService : IRMSFileService
    {
    }
}
