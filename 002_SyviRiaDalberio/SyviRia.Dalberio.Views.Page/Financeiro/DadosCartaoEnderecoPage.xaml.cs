/*
 * Code-behind for a Xamarin.Forms page that collects card billing address and contact data through
 * an IDadosCartaoEnderecoViewModel binding context. When the page appears, it clears the
 * automatic-payment choice, has the view model load a phone mask, and attaches that mask to the
 * phone entry. A country picker change removes the mask behaviors from the CEP, CPF and phone
 * entries, applies the view model's current masks, then reassigns the bound values. Leaving the
 * CEP entry runs the view model's lookup.
 */
using System;
using SyviRia.Dalberio.Views.Behaviors;
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Dalberio.Views.Page.Interface.Financeiro;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using Xamarin.Forms;
using System.Collections.Generic;

namespace SyviRia.Dalberio.Views.Page.Financeiro
{
    public partial class DadosCartaoEnderecoPage : ContentPage, IDadosCartaoEnderecoPage, IRMSPage
    {
        public DadosCartaoEnderecoPage()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Explicit implementation that exposes the page's own BindingContext to callers that only
        /// hold the IRMSPage interface.
        /// </summary>
        object IRMSPage.BindingContext
        {
            get { return base.BindingContext; }
            set { base.BindingContext = value; }
        }

        protected override async void OnAppearing()
        {
            base.OnAppearing();
            (BindingContext as IDadosCartaoEnderecoViewModel).DadosCartao.EscolheuPagamentoAutomatico = false;
            // Awaited so that MascaraTelefoneParametrosRH is loaded before it is read on the next
            // line. Each cast assumes the context implements the interface; otherwise it yields
            // null and member access throws.
            await (BindingContext as IDadosCartaoEnderecoViewModel).SetaMascaraTelefoneParametrosRH();
            var maskParametroNaoTratada = (BindingContext as IDadosCartaoEnderecoViewModel).MascaraTelefoneParametrosRH;
            AdicionarMascaraCampoTelefone(maskParametroNaoTratada);
        }

        /// <summary>
        /// A null or empty mask adds nothing. For "DD-DDDD", MascaraTelefone becomes "##-####",
        /// while the behavior receives the unchanged string.
        /// </summary>
        private void AdicionarMascaraCampoTelefone(string maskParam)
        {
            if (!string.IsNullOrEmpty(maskParam))
            {
                if(maskParam.Contains("D"))
                {
                    (base.BindingContext as IDadosCartaoEnderecoViewModel).MascaraTelefone = maskParam.Replace("D".ToString(), '#'.ToString());
                }

                // Each call adds another behavior. Only the country-change handler removes
                // existing ones first.
                entryTelefone.Behaviors.Add(new MaskedBehavior()
                {
                    Mask = maskParam,
                    MaskType =MaskedBehavior.MaskTypeEnum.Telephone
                });
            }
        }

        private void TapGestureRecognizer_Tapped(object sender, EventArgs e)
        {
            // Fills every field with fixed sample values when the tap gesture fires.
            entryCep.Text = "30000000";
            entryEndereco.Text = "Rua Exemplo";
            entryNumero.Text = "123";
            entryComplemento.Text = "Compl";
            entryBairro.Text = "Bairro Exemplo";
            entryCidade.Text = "Cidade Exemplo";
            entryEstado.Text = "MG";
            entryTelefone.Text = "30001234";
            entryCpf.Text = "11111111111";
            entryEmail.Text = "aceita@empresa.example";
        }

        private void LimpaMascara(VisualElement component)
        {
            // Matches are collected first because removing items while enumerating the same
            // Behaviors collection would invalidate the loop.
            IList<Behavior> itensRemoverMascara = new List<Behavior>();

            if (component.Behaviors != null && component.Behaviors.Count > 0)
            {
                foreach (Behavior bHeaviorCmp in component.Behaviors)
                {
                    if (bHeaviorCmp is MaskedBehavior)
                    {
                        itensRemoverMascara.Add(bHeaviorCmp);
                    }
                }

                foreach (Behavior bHeaviorRemoveCmp in itensRemoverMascara)
                {
                    component.Behaviors.Remove(bHeaviorRemoveCmp);
                }
            }
        }

        private void SetaMascara(Xamarin.Forms.InputView component, string mascara)
        {
            // The mask doubles as the placeholder. An empty mask leaves no placeholder and adds no
            // behavior.
            component.Placeholder = mascara;
            if (!string.IsNullOrEmpty(mascara))
            {
                component.Behaviors.Add(new MaskedBehavior { Mask = mascara });
            }
        }

        private void pckPaises_SelectedIndexChanged(object sender, EventArgs e)
        {
            var viewModel = base.BindingContext as IDadosCartaoEnderecoViewModel;
            LimpaMascara(entryCep);
            LimpaMascara(entryCpf);
            LimpaMascara(entryTelefone);

            SetaMascara(entryCep, viewModel.MascaraCep);
            SetaMascara(entryCpf, viewModel.MascaraCpf);
            // The phone mask comes from the view model's MascaraTelefone, not from the RH
            // parameter.
            AdicionarMascaraCampoTelefone(viewModel.MascaraTelefone);

            AtualizarCamposPorSelecaoPais(viewModel);
        }

        private void AtualizarCamposPorSelecaoPais(IDadosCartaoEnderecoViewModel vm)
        {
            // Setting null and then the saved value changes each property twice. Anything reacting
            // to changes therefore sees the value again after the new masks are attached.
            var temp = vm.Cep;
            vm.Cep = null;
            vm.Cep = temp;

            temp = vm.Cpf;
            vm.Cpf = null;
            vm.Cpf = temp;

            temp = vm.Telefone;
            vm.Telefone = null;
            vm.Telefone = temp;
        }

        private async void entryCep_Unfocused(object sender, FocusEventArgs e)
        {
            await (BindingContext as IDadosCartaoEnderecoViewModel).GetCep();
        }
    }
}
