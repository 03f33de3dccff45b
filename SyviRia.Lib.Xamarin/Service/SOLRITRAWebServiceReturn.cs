/*
 * A service result whose single typed Content is filled only when the call succeeds.
 */
namespace SyviRia.Lib.Xamarin.Service
{
    public class SOLRITRAWebServiceReturn<T> : SOLRITRAWebServiceBaseReturn
    {
        public T Content { get; set; }
    }
}
