/*
 * Holds one shared constant, a colour written as a hex string.
 */
namespace SyviRia.Lib.Xamarin.Forms.Utils
{
    public static class SOLRITRAConstants
    {
        public const string SOLRITRAColorCinza = "#9E9E9E";
    }
}
