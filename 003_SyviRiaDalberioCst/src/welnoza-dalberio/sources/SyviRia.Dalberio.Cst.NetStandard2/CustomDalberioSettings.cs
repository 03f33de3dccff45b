/*
 * Supplies fixed hex colour strings for the menu by overriding two properties of DalbeRioSettings.
 */
using global::SyviRia.Dalberio.Helpers;
namespace SyviRia.Dalberio.Cst
{
    public class CustomDalberioSettings : DalbeRioSettings
    {
        /// <summary>
        /// Each getter returns a constant literal, so the value never changes at runtime.
        /// </summary>
        protected override string MENU_BACKGROUND_COLOR
        {
            get
            {
                return "#003366";
            }
        }

        protected override string MENU_TEXT_COLOR
        {
            get
            {
                return "#33CCCC";
            }
        }

    }
}
