namespace SyviRia.Dalberio.Cst
{
    /// <summary>
    /// Settings of the the App.
    /// </summary>
    /// <seealso cref="SyviRia.Dalberio.Helpers.DalbeRioSettings" />
    public class CustomDalberioSettings : Helpers.DalbeRioSettings
    {
        /// <summary>
        /// Gets the background color of the menu.
        /// </summary>
        /// <value>
        /// The background color of the menu.
        /// </value>
        protected override string MENU_BACKGROUND_COLOR { get { return "#1B3546"; } }

        /// <summary>
        /// Gets the text color of the menu.
        /// </summary>
        /// <value>
        /// The text color of the menu.
        /// </value>
        protected override string MENU_TEXT_COLOR { get { return "#E2DED2"; } }
    }
}
