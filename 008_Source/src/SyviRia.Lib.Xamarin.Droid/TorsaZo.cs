using System;
using Android.App;
using Android.Runtime;

namespace SyviRia.Lib.Xamarin.Droid
{
    /// <summary>
    /// Base da classe Application dos aplicativos Android.
    /// </summary>
    public class TorsaZo : Application
    {
        public TorsaZo(IntPtr handle, JniHandleOwnership transfer) : base(handle, transfer)
        {
        }
    }
}
