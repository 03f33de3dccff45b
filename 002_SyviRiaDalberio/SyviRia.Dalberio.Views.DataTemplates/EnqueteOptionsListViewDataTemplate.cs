/*
 * Builds a list cell holding one label bound to the item itself, for lists whose items are shown
 * as text.
 */
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Forms;

namespace SyviRia.Dalberio.Views.DataTemplates
{
    public class EnqueteOptionsListViewDataTemplate : Xamarin.Forms.ViewCell
    {
        public EnqueteOptionsListViewDataTemplate()
        {
            View = CreateLayout();
        }

        /// <summary>
        /// This is virtual and is called from the base constructor, so an override runs before the
        /// subclass constructor body.
        /// </summary>
        public virtual Xamarin.Forms.StackLayout CreateLayout()
        {
            var layout = new Xamarin.Forms.StackLayout();
            var label = SOLRITRABaseControl<SOLRITRALabel>.Control;
            label.SetBinding<string>(Label.TextProperty, (m) => m);
            layout.Children.Add(label);
            return layout;
        }
    }
}
