/*
 * A service result whose Content list is filled only when the call succeeds.
 */
using System.Collections.Generic;

namespace SyviRia.Lib.Xamarin.Service
{
    public class SOLRITRAWebServiceListReturn<T> : SOLRITRAWebServiceBaseReturn
    {
        public List<T> Content { get; set; }
    }
}
