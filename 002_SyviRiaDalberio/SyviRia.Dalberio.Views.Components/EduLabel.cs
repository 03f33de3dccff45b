/*
 * Icon label whose default constructor applies a large font and binds text color to the context's
 * DividerBottomColor. The string-taking constructor applies neither.
 */
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.Components
{
    public class EduLabel : SOLRITRALabelIcon
    {
        public EduLabel() : base()
        {
            FontSize = Device.GetNamedSize(NamedSize.Large, typeof(Label));
            this.SetBinding(Label.TextColorProperty, "DividerBottomColor");
        }

        public EduLabel(string DefaultIconFontFamily) : base()
        {
        }
    }
}
