/*
 * Defines a XAML content view that shows agenda events and lets code that holds it through
 * IRMSPage set the view's binding context.
 */
using SyviRia.Dalberio.Core.Repository;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Service.Entrity;
using SyviRia.Dalberio.Views.Page.Base;
using SyviRia.Dalberio.Views.Page.Interface;
using SyviRia.Dalberio.Views.Page.ViewModel;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace SyviRia.Dalberio.Views.Page
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AgendaEventoPage : ContentView, IAgendaEventoPage, IRMSPage
    {
        /// <summary>
        /// The key is private, so only this class can set "Schedules"; the default value is one
        /// dictionary instance created once for the property.
        /// </summary>
        static readonly BindablePropertyKey SchedulesPropertyKey = BindableProperty.CreateReadOnly("Schedules", typeof(Dictionary<DateTime, List<AgendaEvento>>), typeof(AgendaEventoPage), new Dictionary<DateTime, List<AgendaEvento>>());

        /// <summary>
        /// Forwards to the view's own BindingContext, so a context set through IRMSPage reaches the
        /// XAML bindings.
        /// </summary>
        object IRMSPage.BindingContext
        {
            get { return base.BindingContext; }
            set { base.BindingContext = value; }
        }

        public AgendaEventoPage()
        {
            // Loads the compiled XAML; named elements are null until this runs.
            InitializeComponent();
        }
    }
}
