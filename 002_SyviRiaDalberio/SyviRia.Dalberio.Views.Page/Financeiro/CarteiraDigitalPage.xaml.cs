/*
 * Code-behind for a digital wallet page whose BindingContext is cast to ICarteiraDigitalViewModel
 * in every handler. Taps on the add-card views run view-model commands, and appearing clears the
 * automatic-payment choice flag and loads the wallet. The automatic-payment switch asks for
 * confirmation, carousel moves copy the selected card's type into the card data, and the payment
 * button is disabled while a payment runs.
 */
using System;
using System.ComponentModel;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Dalberio.Views.Page.Interface.Financeiro;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Lib.Xamarin.Localization;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using CarouselView.FormsPlugin.Abstractions;

namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CarteiraDigitalPage : SOLRITRAContentPage, ICarteiraDigitalPage, IRMSPage
    {
        public CarteiraDigitalPage()
        {
            InitializeComponent();
        }

        private void IncluirCartaoCarteiraCenter_Tapped(object sender, EventArgs e)
        {
            ((ICarteiraDigitalViewModel) BindingContext).IncluirCartaoCarteiraCenterImageCommand.Execute(null);
        }

        private void IncluirCartaoCarteira_Tapped(object sender, EventArgs e)
        {
            ((ICarteiraDigitalViewModel) BindingContext).IncluirCartaoCarteiraCommand.Execute(null);
        }

        protected override async void OnAppearing()
        {
            ((ICarteiraDigitalViewModel) BindingContext).DadosCartao.EscolheuPagamentoAutomatico = false;
            // The flag is cleared before loading, and FuncaoPagina is assigned only after the
            // wallet has finished loading.
            await ((ICarteiraDigitalViewModel) BindingContext).PreencheCarteiraDigital();
            ((ICarteiraDigitalViewModel) BindingContext).DadosCartao.FuncaoPagina = FuncaoPaginaDadosCartaoEnum.PagamentoCarteiraDigital;
            base.OnAppearing();
        }

        private async void HabilitarPagamento_Toggled(object sender, ToggledEventArgs e)
        {
            ICarteiraDigitalViewModel vm = BindingContext as ICarteiraDigitalViewModel;
            // A prompt appears only when the switch turns on while the flag is false, and the
            // dialog's answer becomes HabilitarPagamentoAutomatico; turning the switch off leaves
            // that value unchanged.
            if (!vm.DadosCartao.EscolheuPagamentoAutomatico && e.Value)
            {
                vm.DadosCartao.HabilitarPagamentoAutomatico = await SOLRITRADialogUtils.ConfirmAsync(SOLRITRATranslator.Instance["SEduTextoConfirmaHabilitacaoPagtoRecorrente"]);
            }
            // The flag is cleared after every toggle, so a true flag skips only the next prompt.
            vm.DadosCartao.EscolheuPagamentoAutomatico = false;
        }

        private void CarouselView_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Only Position changes act here; a position of -1 or an empty list is skipped, and a
            // null CardType becomes 0 before the cast.
            if (e.PropertyName == nameof(CarouselViewControl.Position) &&
                ((ICarteiraDigitalViewModel) BindingContext).SelectedImagePosition != -1 &&
                ((ICarteiraDigitalViewModel) BindingContext).ListaCarteiraDigital.Count>0)
            {
                ((ICarteiraDigitalViewModel) BindingContext).DadosCartao.CardType = 
                    (CardTypeEnum)((ICarteiraDigitalViewModel) BindingContext).ListaCarteiraDigital[
                        ((ICarteiraDigitalViewModel)BindingContext).SelectedImagePosition].CardType.GetValueOrDefault();
            }
        }
        private async void Payment_Clicked(object sender, EventArgs e)
        {
            Button button = (Button) sender;
            // Disabling the button across the await stops a second tap from starting another
            // payment.
            if (!button.IsEnabled) return;
            try
            {
                button.IsEnabled = false;
                await ((ICarteiraDigitalViewModel)BindingContext).EfetuarPagamento();
            }
            finally
            {
                // Runs in finally, so the button comes back even when EfetuarPagamento throws.
                button.IsEnabled = true;
            }
        }
    }
}
