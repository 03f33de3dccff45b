/*
 * Payment confirmation view model built on BasePagamentoViewModel. It lazily caches the menu
 * colors from Theme, chooses the card-saving notice from DadosCartao.SaveCard, and sets the page
 * title from the page function before base binding runs. Its pre-payment card filling step does
 * nothing.
 */
using System;
using System.Threading.Tasks;
using SyviRia.Dalberio.ViewModel.Base;
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Dalberio.Views.Page.Financeiro;

namespace SyviRia.Dalberio.ViewModel
{
    public class ConfirmacaoDePagamentoViewModel : BasePagamentoViewModel, IConfirmacaoDePagamentoViewModel
    {
        private String _menuTextColorProp;

        /// <summary>
        /// Reads the theme's menu text color on first access while the field is empty. A value
        /// assigned through the setter is kept unless it is null or empty, in which case the next
        /// read refills it from the theme.
        /// </summary>
        public String MenuTextColorProp
        {
            get
            {
                if (String.IsNullOrEmpty(this._menuTextColorProp))
                {
                    this._menuTextColorProp = this.Theme.MenuTextColor;
                }
                return this._menuTextColorProp;
            }
            set
            {
                this._menuTextColorProp = value;
            }
        }

        private String _menuBackGroundColorProp;

        public String MenuBackGroundColorProp
        {
            get
            {
                if (String.IsNullOrEmpty(this._menuBackGroundColorProp))
                {
                    this._menuBackGroundColorProp = this.Theme.MenuBackGroundColor;
                }
                return this._menuBackGroundColorProp;
            }
            set
            {
                this._menuBackGroundColorProp = value;
            }
        }

        /// <summary>
        /// A null SaveCard counts as false, so the "will not be saved" text is shown.
        /// </summary>
        public String TextoAlertaSalvamentoCartao
        {
            get
            {
                return this.DadosCartao.SaveCard.GetValueOrDefault() ? base.Translator["SEduEsteCartaoSeraSalvoComoMeioPagamento"] :
                    base.Translator["SEduEsteCartaoNaoSeraSalvoComoMeioPagamento"];
            }
        }

        /// <summary>
        /// Overrides the base step with a no-op, since the card data is left as it already is
        /// before payment.
        /// </summary>
        protected override async Task PreencheDadosCartaoAntesPagamento()
        {
            await Task.CompletedTask;
        }

        /// <summary>
        /// The title is chosen only when DadosCartao.TituloPagina is empty. Both payment functions
        /// share the payment title, card registration gets the inclusion title, and any other
        /// function leaves Title unchanged.
        /// </summary>
        private void SetaTituloPagina()
        {
            if (String.IsNullOrEmpty(this.DadosCartao.TituloPagina))
            {
                switch (this.DadosCartao.FuncaoPagina)
                {
                    case FuncaoPaginaDadosCartaoEnum.PagarCartao:
                    case FuncaoPaginaDadosCartaoEnum.PagamentoCarteiraDigital:
                        this.Title = base.Translator["SEduTituloPagamento"];
                        break;
                    case FuncaoPaginaDadosCartaoEnum.CadastroCartaoCarteiraDigital:
                        base.Title = base.Translator["SEduTituloInclusaoCartao"];
                        break;
                    default:
                        break;
                }
            }
        }

        /// <summary>
        /// The title is set before the base BeforeBinding runs, so Title already holds its value at
        /// that point.
        /// </summary>
        public override void BeforeBinding()
        {
            SetaTituloPagina();
            base.BeforeBinding();
        }

        public ConfirmacaoDePagamentoViewModel() : base()
        {
        }
    }
}
