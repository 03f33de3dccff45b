/*
 * A button that replaces whatever font family its base constructor set with an empty string.
 */
using Xamarin.Forms;
using SyviRia.Lib.Xamarin.Forms.View.Controls;

namespace SyviRia.Dalberio.Views.Components
{
    public class EduButton : SOLRITRAButton
    {
        public EduButton() : base()
        {
            this.FontFamily = "";
        }
    }
}
