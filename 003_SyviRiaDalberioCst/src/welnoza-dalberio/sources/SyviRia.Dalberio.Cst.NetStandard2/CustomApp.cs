/*
 * Declares an App subclass whose constructor only runs the base constructor.
 */
using global::SyviRia.Dalberio;

namespace SyviRia.Dalberio.Cst
{
    /// <summary>
    /// Custom app.
    /// </summary>
    public class CustomApp : App
    {
        public CustomApp()
          : base()
        {

        }
    }
}
