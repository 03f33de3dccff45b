namespace SyviRia.Dalberio.Cst
{
    /// <summary>
    /// Cst Application.
    /// </summary>
    public class CustomApp : App
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="CustomApp"/> class.
        /// </summary>
        public CustomApp() : base()
        {
        }
    }
}
