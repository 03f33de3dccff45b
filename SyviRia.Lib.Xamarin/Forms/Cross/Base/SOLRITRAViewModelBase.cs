using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Localization;
using System.ComponentModel;
using System.Runtime.CompilerServices;

namespace SyviRia.Lib.Xamarin.Forms.Cross.Base
{
    /// <summary>
    /// Base dos view models. Ao ser associado a uma página (PageContext.PushAsync, resolução de uma página por interface
    /// ou <see cref="CreatePageContext"/>) recebe o <see cref="PageContext"/>, depois <see cref="BeforeBinding"/>,
    /// vira o BindingContext da página e recebe <see cref="AfterBinding"/>; a página repassa OnAppearing/OnDisappearing.
    /// </summary>
    public abstract class SOLRITRAViewModelBase : INotifyPropertyChanged, IRMSViewModelBase
    {
        private string _title;
        private bool _isBusy;
        private string _busyMessage;

        public event PropertyChangedEventHandler PropertyChanged;

        protected SOLRITRAViewModelBase()
        {
        }

        protected SOLRITRAViewModelBase(IRMSPage page)
        {
            CreatePageContext(page, this);
        }

        public virtual IPageContext PageContext { get; set; }

        public SOLRITRATranslator Translator => SOLRITRATranslator.Instance;

        public string Title
        {
            get => _title;
            set { _title = value; RaisePropertyChanged(nameof(Title)); }
        }

        public bool IsBusy
        {
            get => _isBusy;
            set { _isBusy = value; RaisePropertyChanged(nameof(IsBusy)); }
        }

        public string BusyMessage
        {
            get => _busyMessage;
            set { _busyMessage = value; RaisePropertyChanged(nameof(BusyMessage)); }
        }

        /// <summary>Chamado antes de o view model virar o BindingContext da página.</summary>
        public virtual void BeforeBinding()
        {
        }

        /// <summary>Chamado depois de o view model virar o BindingContext da página.</summary>
        public virtual void AfterBinding()
        {
        }

        public virtual void OnAppearing()
        {
        }

        public virtual void OnDisappearing()
        {
        }

        /// <summary>
        /// Associa <paramref name="viewModel"/> a <paramref name="page"/> (PageContext, BeforeBinding, BindingContext, AfterBinding).
        /// </summary>
        protected void CreatePageContext(IRMSPage page, IRMSViewModelBase viewModel)
        {
            SOLRITRAPageBinder.Bind(page, viewModel);
        }

        protected void RaisePropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
