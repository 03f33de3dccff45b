/*
 * Subclasses App without adding behavior; its constructor only calls the base constructor.
 */
namespace SyviRia.Dalberio.Cst
{
    public class CustomApp : App
    {
        public CustomApp() : base()
        {
        }
    }
}
