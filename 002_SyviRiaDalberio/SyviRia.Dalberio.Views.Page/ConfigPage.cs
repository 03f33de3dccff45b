/*
 * Builds a settings form in code. Init calls a fixed sequence of Add methods, and each one creates
 * labels, entries or buttons and appends them to ContentMaster, so the call order is the order on
 * screen. Entry values and both commands come from bindings to the page's binding context. Some
 * use string paths such as Host and GUID, and others use typed IConfigViewModel paths into
 * ConfigSettings. Several fields share a visibility binding on GUID through
 * ConverterCompareToString, so they show or hide together as GUID changes. Every Add method is
 * virtual, so a subclass can replace a single section.
 */
using SyviRia.Dalberio.Helpers.Converter;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Lib.Xamarin.Forms.View;

namespace SyviRia.Dalberio.Views.Page
{
    public class ConfigPage : BaseContentPage, IConfigPage, IRMSPage
    {

        /// <summary>
        /// Runs base.Init before anything touches ContentMaster or Translator, then appends the
        /// sections from top to bottom.
        /// </summary>
        public override void Init()
        {
            base.Init();
            // Thickness(10, 20) gives 10 on the left and right and 20 on the top and bottom.
            ContentMaster.Padding = new Thickness(10, 20);
            AddSever();
            AddGUID();
            AddPrecisaoGPS();
            AddTimeOutGPS();
            // The hour field is added only when RuntimePlatform equals the string "Android". On
            // any other platform it is absent from the layout rather than hidden, so the interval
            // fields come right after the GPS timeout fields.
            if (Device.RuntimePlatform == "Android")
            {
                AddHoraExecucao();
            }
            AddInterValoExecucao();
            AddSaveButton();
            AddDefaultButton();

        }
        /// <summary>
        /// The label and entry share one StackLayout, so a single visibility binding hides or shows
        /// the pair.
        /// </summary>
        public virtual void AddSever()
        {
            SOLRITRALabel labelServer = SOLRITRABaseControl<SOLRITRALabel>.Control;
            labelServer.Text = base.Translator["SEduCaptionServer"];
            labelServer.SetBinding(Label.TextColorProperty, "DividerBottomColor");

            SOLRITRAEntry entryServer = SOLRITRABaseControl<SOLRITRAEntry>.Control;
            // TwoWay sends whatever the user types back into Host on the binding context.
            entryServer.SetBinding(Entry.TextProperty, "Host", BindingMode.TwoWay);
            entryServer.SetBinding(Entry.TextColorProperty, "TextColorPrimary");
            entryServer.SetBinding(Entry.PlaceholderColorProperty, "DividerBottomColor");
            entryServer.AutomationId = "Server";

            StackLayout stackLayout = new StackLayout();
            stackLayout.Children.Add(labelServer);
            stackLayout.Children.Add(entryServer);
            // Visibility is recomputed from GUID through the converter each time the context
            // reports that GUID changed.
            stackLayout.SetBinding(IsVisibleProperty, "GUID", BindingMode.OneWay, new ConverterCompareToString());


            ContentMaster.Children.Add(stackLayout);
        }
        /// <summary>
        /// These fields have no visibility binding, so they stay visible while the user edits the
        /// GUID that the other sections depend on.
        /// </summary>
        public virtual void AddGUID()
        {
            SOLRITRALabel labelGUID = SOLRITRABaseControl<SOLRITRALabel>.Control;
            labelGUID.Text = base.Translator["SEduLabelGUID"];
            labelGUID.SetBinding(Label.TextColorProperty, "DividerBottomColor");

            SOLRITRAEntry entryGUID = SOLRITRABaseControl<SOLRITRAEntry>.Control;
            entryGUID.SetBinding(Entry.TextProperty, "GUID", BindingMode.TwoWay);
            entryGUID.SetBinding(Entry.TextColorProperty, "TextColorPrimary");
            entryGUID.AutomationId = "GUIDConfig";

            ContentMaster.Children.Add(labelGUID);
            ContentMaster.Children.Add(entryGUID);

        }
        public virtual void AddPrecisaoGPS()
        {
            SOLRITRALabel labelPrecisaoGPS = SOLRITRABaseControl<SOLRITRALabel>.Control;
            labelPrecisaoGPS.Text = base.Translator["SEduLabelRestaurarPrecisaoGPS"];
            // Both controls are set to a fixed IsVisible of false with no binding, so they never
            // appear. The entry still stays two-way bound to ConfigSettings.PrecisaoGPS.
            labelPrecisaoGPS.IsVisible = false;

            SOLRITRAEntry entryPrecisaoGPS = SOLRITRABaseControl<SOLRITRAEntry>.Control;
            entryPrecisaoGPS.SetBinding<IConfigViewModel>(Entry.TextProperty, vm => vm.ConfigSettings.PrecisaoGPS, BindingMode.TwoWay);
            entryPrecisaoGPS.IsVisible = false;
            ContentMaster.Children.Add(labelPrecisaoGPS);
            ContentMaster.Children.Add(entryPrecisaoGPS);
        }
        public virtual void AddTimeOutGPS()
        {
            SOLRITRALabel labelTimeOutGPS = SOLRITRABaseControl<SOLRITRALabel>.Control;
            labelTimeOutGPS.Text = base.Translator["SEduLabelRestaurarTimeOutGPS"];
            // Hidden the same way as the precision fields, with the entry still two-way bound to
            // ConfigSettings.TimeoutGPS.
            labelTimeOutGPS.IsVisible = false;

            SOLRITRAEntry entryTimeOutGPS = SOLRITRABaseControl<SOLRITRAEntry>.Control;
            entryTimeOutGPS.SetBinding<IConfigViewModel>(Entry.TextProperty, vm => vm.ConfigSettings.TimeoutGPS, BindingMode.TwoWay);
            entryTimeOutGPS.IsVisible = false;


            ContentMaster.Children.Add(labelTimeOutGPS);
            ContentMaster.Children.Add(entryTimeOutGPS);
        }
        public virtual void AddInterValoExecucao()
        {
            SOLRITRALabel labelInterval = SOLRITRABaseControl<SOLRITRALabel>.Control;
            labelInterval.Text = base.Translator["SEduLabelConfigIntervalo"];
            labelInterval.SetBinding(Label.TextColorProperty, "DividerBottomColor");
            // The label and entry are not wrapped in a shared layout, so each needs its own copy
            // of the GUID visibility binding.
            labelInterval.SetBinding(IsVisibleProperty, "GUID", BindingMode.OneWay, new ConverterCompareToString());

            SOLRITRAEntry entryInterval = SOLRITRABaseControl<SOLRITRAEntry>.Control;
            // Numeric only changes the on-screen keyboard. Text still arrives as a string, and the
            // binding converts it to the type of InterValoExecucaoBackground.
            entryInterval.Keyboard = Keyboard.Numeric;
            entryInterval.SetBinding(Entry.TextColorProperty, "TextColorPrimary");
            entryInterval.SetBinding<IConfigViewModel>(Entry.TextProperty, vm => vm.ConfigSettings.InterValoExecucaoBackground, BindingMode.TwoWay);
            entryInterval.SetBinding(IsVisibleProperty, "GUID", BindingMode.OneWay, new ConverterCompareToString());

            ContentMaster.Children.Add(labelInterval);
            ContentMaster.Children.Add(entryInterval);
        }

        /// <summary>
        /// Called only from the Android branch of Init. It uses the same GUID visibility rule as
        /// the interval fields.
        /// </summary>
        public virtual void AddHoraExecucao()
        {

            SOLRITRALabel labelTimeInBackground = SOLRITRABaseControl<SOLRITRALabel>.Control;
            labelTimeInBackground.Text = base.Translator["SEduLabelConfigHoraExecução"];
            labelTimeInBackground.SetBinding(Label.TextColorProperty, "DividerBottomColor");
            labelTimeInBackground.SetBinding(IsVisibleProperty, "GUID", BindingMode.OneWay, new ConverterCompareToString());

            SOLRITRAEntry entryTimeInBackground = SOLRITRABaseControl<SOLRITRAEntry>.Control;
            entryTimeInBackground.Keyboard = Keyboard.Numeric;
            entryTimeInBackground.SetBinding(Entry.TextColorProperty, "TextColorPrimary");
            entryTimeInBackground.SetBinding<IConfigViewModel>(Entry.TextProperty, vm => vm.ConfigSettings.HoraInicioExecucaoServicoBackground, BindingMode.TwoWay);
            entryTimeInBackground.SetBinding(IsVisibleProperty, "GUID", BindingMode.OneWay, new ConverterCompareToString());

            ContentMaster.Children.Add(labelTimeInBackground);
            ContentMaster.Children.Add(entryTimeInBackground);
        }

        public virtual void AddSaveButton()
        {
            SOLRITRAButton saveButton = SOLRITRABaseControl<SOLRITRAButton>.Control;
            saveButton.Text = Translator["SEduCaptionSalvar"];
            saveButton.BorderWidth = 1;
            // The command is looked up by name on the binding context. A Xamarin.Forms Button
            // follows the command's CanExecute for its enabled state.
            saveButton.SetBinding(Button.CommandProperty, "SaveCommand");
            // Text and border both take MenuTextColor, so the two always match. The background
            // comes from MenuBackGroundColor.
            saveButton.SetBinding(Button.TextColorProperty, "MenuTextColor", BindingMode.TwoWay);
            saveButton.SetBinding(Button.BorderColorProperty, "MenuTextColor", BindingMode.TwoWay);
            saveButton.SetBinding(BackgroundColorProperty, "MenuBackGroundColor", BindingMode.TwoWay);
            saveButton.AutomationId = "BtnSaveConfig";
            ContentMaster.Children.Add(saveButton);

        }
        /// <summary>
        /// Styled exactly like the save button and bound to DefaultCommand, and it is added last,
        /// so it sits at the bottom of the form.
        /// </summary>
        public virtual void AddDefaultButton()
        {
            SOLRITRAButton defaultButton = SOLRITRABaseControl<SOLRITRAButton>.Control;
            defaultButton.Text = Translator["SEduLabelRestaurarPadrao"];
            defaultButton.BorderWidth = 1;

            defaultButton.SetBinding(Button.CommandProperty, "DefaultCommand");
            defaultButton.SetBinding(Button.TextColorProperty, "MenuTextColor", BindingMode.TwoWay);
            defaultButton.SetBinding(Button.BorderColorProperty, "MenuTextColor", BindingMode.TwoWay);
            defaultButton.SetBinding(BackgroundColorProperty, "MenuBackGroundColor", BindingMode.TwoWay);


            ContentMaster.Children.Add(defaultButton);
        }

    }
}
