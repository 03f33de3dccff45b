/*
 * Declares a contract for views that expose a tooltip text which can be read and set.
 */
namespace SyviRia.Dalberio.Views.Components.Interface
{
    public interface ITooltipView
    {
        string TextoTooltip { get; set; }
    }
}
