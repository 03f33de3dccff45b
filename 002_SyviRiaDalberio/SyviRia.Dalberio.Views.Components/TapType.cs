/*
 * Distinguishes long taps from single taps, with explicit numeric values.
 */
namespace SyviRia.Dalberio.Views.Components
{
    public enum TapType
    {
        /// <summary>
        /// Long is zero, so a TapType field that is never assigned defaults to Long.
        /// </summary>
        Long = 0,

        Single = 1
    }
}
