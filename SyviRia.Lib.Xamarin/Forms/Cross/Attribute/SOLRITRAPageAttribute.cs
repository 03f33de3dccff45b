using System;

namespace SyviRia.Lib.Xamarin.Forms.Cross.Attribute
{
    /// <summary>
    /// Marca a classe de uma página com a interface pela qual ela é resolvida.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public class SOLRITRAPageAttribute : System.Attribute
    {
        public Type PageInterface { get; }
        public bool Single { get; }

        public SOLRITRAPageAttribute(Type pageInterface, bool single)
        {
            PageInterface = pageInterface;
            Single = single;
        }
    }
}
