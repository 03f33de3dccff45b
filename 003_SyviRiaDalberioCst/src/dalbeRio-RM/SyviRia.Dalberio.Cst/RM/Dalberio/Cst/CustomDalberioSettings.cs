/*
 * Overrides the two menu color values of the base settings with fixed hex strings and inherits
 * everything else.
 */
using SyviRia.Dalberio.Helpers;
using SyviRia.Dalberio.Model;

namespace SyviRia.Dalberio.Cst
{
    public class CustomDalberioSettings : DalbeRioSettings
    {
        protected override string MENU_BACKGROUND_COLOR => "#0FAA75";

        protected override string MENU_TEXT_COLOR => "#0DEF7D";

        public CustomDalberioSettings()
        {
        }
    }
}
