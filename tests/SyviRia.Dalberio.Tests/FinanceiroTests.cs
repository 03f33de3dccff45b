/*
 * End-to-end xUnit tests of the finance tab. Every test starts through Financeiro, which switches
 * to a new server, logs in, selects the finance tab and waits for its boletos. Each test then
 * drives view model commands and page buttons and answers the dialogs they raise: alerts through
 * Programa.Alerta and action sheets through Dialogs.Pending. Assertions check the visible label
 * texts, the clipboard and the Android intents started. Every wait goes through Programa.Esperar
 * with a description of what is awaited, and Dispose ends the program after each test.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.ViewModel.Financeiro;
using SyviRia.Dalberio.Views.Page;
using SyviRia.Dalberio.Views.Page.Financeiro;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace SyviRia.Dalberio.Tests
{
	public class FinanceiroTests : IDisposable
	{
		/// <summary>
		/// xUnit disposes the test class instance after each test, so the program is ended even
		/// when an assertion has failed.
		/// </summary>
		public void Dispose() => Programa.Encerrar();

		static string T(string chave) => SyviRia.Lib.Xamarin.Localization.SOLRITRATranslator.Instance[chave];
		/// <summary>
		/// Keeps the list order, so assertions also check sorting; .Value throws if any boleto has
		/// no code.
		/// </summary>
		static int[] Codigos(IEnumerable<Model.DTO.BoletoItem> boletos) => boletos.Select(b => b.bankBilletCode.Value).ToArray();
		/// <summary>
		/// An element counts as visible only if neither it nor any VisualElement ancestor has
		/// IsVisible false, so a label inside a hidden popup counts as hidden even when its own
		/// flag is true.
		/// </summary>
		static bool Visivel(Element e) { for (; e != null; e = e.Parent) if (e is VisualElement v && !v.IsVisible) return false; return true; }
		/// <summary>
		/// The list can hold null texts, which is why the barcode check further down uses
		/// t?.EndsWith.
		/// </summary>
		static List<string> Textos(Page p) => p.Descendants().OfType<Label>().Where(Visivel).Select(l => l.Text).ToList();
		/// <summary>
		/// Takes the last matching button in tree order, so with no text it gives the page's last
		/// button (the continue or confirm button in these tests); Last throws when nothing
		/// matches.
		/// </summary>
		static Button Botao(Page p, string texto = null) => p.Descendants().OfType<Button>().Last(b => texto == null || b.Text == texto);
		/// <summary>
		/// The bottom of the navigation stack, so it stays reachable while payment pages are pushed
		/// above it.
		/// </summary>
		static RootTabPage Raiz => (RootTabPage)Application.Current.MainPage.Navigation.NavigationStack[0];
		static string Copiado => ((Android.Content.ClipboardManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.ClipboardService)).Text;
		/// <summary>
		/// The message is checked before the alert is answered; a wrong message therefore leaves
		/// the alert unanswered.
		/// </summary>
		static void Confirmar(string contem) { var a = Programa.Alerta(); Assert.Contains(contem, a.Message); a.SetResult(true); }

		static T Tela<T>() where T : Page
		{
			// The page type's name doubles as the description of the wait.
			Programa.Esperar(() => Programa.Tela is T, typeof(T).Name);
			return (T)Programa.Tela;
		}

		/// <summary>On a new server: logs in and opens the finance tab.</summary>
		static FinanceiroViewModel Financeiro(string usuario = "carla.resp", string senha = "carla123")
		{
			// A new server first, so cards, automatic payments and boletos that earlier tests
			// paid, negotiated or removed start from the same data.
			Programa.NovoServidor();
			Programa.Entrar(usuario, senha);
			var root = (RootTabViewModel)Raiz.BindingContext;
			// The tabs are built after login, so this waits both for a selected tab and for the
			// finance tab to exist.
			Programa.Esperar(() => root.SelectedMenu != null && root.Menu.OfType<FinanceiroViewModel>().Any(), "the finance tab");
			var aba = root.Menu.OfType<FinanceiroViewModel>().Single();
			// Selecting the tab loads its boletos; the wait needs loading finished and at least
			// one boleto present.
			root.SelectedMenuCommand.Execute(aba);
			Programa.Esperar(() => !aba.IsLoading && aba.PossuiBoletos, "the boletos");
			return aba;
		}

		/// <summary>Taps the boleto and answers "how to pay"; returns the options offered, after the net amount came.</summary>
		static IEnumerable<string> Pagar(FinanceiroViewModel financeiro, int boleto, string opcao, bool continuar = true)
		{
			// Only overdue and to-be-due boletos are searched; Single throws if the code is absent
			// from both lists, so a paid boleto cannot be paid here.
			financeiro.SelectedCommand.Execute(financeiro.BoletosVencidos.Concat(financeiro.BoletosAVencer).Single(b => b.bankBilletCode == boleto));
			object folha = null;
			// The how-to-pay action sheet arrives through Dialogs.Pending rather than as an alert;
			// TryDequeue inside the wait both waits for it and takes it, storing it in the
			// captured variable.
			Programa.Esperar(() => Dialogs.Pending.TryDequeue(out folha), "how to pay");
			// The sheet is answered with the translated option text, which selects that way of
			// paying.
			Assert.IsType<ActionSheetArguments>(folha).SetResult(T(opcao));
			var pagamento = (PagamentoViewModel)Tela<PagamentoPage>().BindingContext;
			// Continuing before the entries arrive would leave the payment without its net amount.
			Programa.Esperar(() => pagamento.ListaLancamentos.Count > 0, "the net amount");
			if (continuar)
				pagamento.ContinuarCommand.Execute(null);
			return ((ActionSheetArguments)folha).Buttons;
		}

		/// <summary>Types a card, then the holder's address; stays on the address page.</summary>
		static DadosCartaoEnderecoViewModel NovoCartao(string numero, string validade = "12/30")
		{
			// Expects the card page to be open already, after PagarComOutroCartaoCommand or
			// IncluirCartaoCarteiraCommand.
			var cartao = (DadosCartaoViewModel)Tela<DadosCartaoPage>().BindingContext;
			cartao.NumeroCartao = numero; cartao.Nome = "Carla Souza"; cartao.ExpiraEm = validade; cartao.Cvv = "123";
			cartao.ProximoButtonCommand.Execute(null);
			var endereco = (DadosCartaoEnderecoViewModel)Tela<DadosCartaoEnderecoPage>().BindingContext;
			Programa.Esperar(() => endereco.ListaEstados.Count > 0, "the states");
			endereco.Cep = "01001-000";
			// ReturnCommand stands for the Enter key on the CEP field and starts the address
			// lookup; the city filled in shows that the lookup has answered.
			endereco.ReturnCommand.Execute(null);
			Programa.Esperar(() => endereco.Cidade == "São Paulo", "the address of the CEP");
			// The CPF check digits hold: 1,1,1,4,4,4,7,7,7 weighted 10 down to 2 sum to 162, and
			// 11 - 162 mod 11 = 3; with the 3 added and weights 11 down to 2 the sum is 204,
			// giving 5, hence 35.
			endereco.Numero = "10"; endereco.Cpf = "111.444.777-35"; endereco.Email = "carla@familia.example";
			return endereco;
		}

		static CarteiraDigitalViewModel Carteira() => (CarteiraDigitalViewModel)Tela<CarteiraDigitalPage>().BindingContext;

		/// <summary>Taps the root page's toolbar item (shown while the finance tab is selected).</summary>
		static void Menu(string chave)
		{
			ToolbarItem item = null;
			// The toolbar items exist only while the finance tab is selected, so the wait keeps
			// searching for the item and captures it in the lambda.
			Programa.Esperar(() => (item = Raiz.ToolbarItems.FirstOrDefault(t => t.Text == T(chave))) != null, chave);
			item.Command.Execute(null);
		}

		// J19: the parent's tab: both children's overdue, to-be-due (the next due on top, the one paid automatically marked) and paid boletos; negotiation offered.
		[Fact]
		public void ParentSeesOverdueDueAndPaidBoletos()
		{
			var financeiro = Financeiro();

			// The expected order shows the sorting: overdue 1005 before 1002, and 1004 on top of
			// the to-be-due list as the next due.
			Assert.Equal(new[] { 1005, 1002 }, Codigos(financeiro.BoletosVencidos));
			Assert.Equal(new[] { 1004, 1001, 1006 }, Codigos(financeiro.BoletosAVencer));
			Assert.Equal(new[] { 1003 }, Codigos(financeiro.BoletosPagos));
			var pagina = Raiz.Descendants().OfType<FinanceiroPage>().Single();
			// One flag per to-be-due row; only the first row, 1004, shows the automatic payment
			// icon.
			Assert.Equal(new[] { true, false, false }, pagina.FindByName<ListView>("lvBoletosAVencer").TemplatedItems.Select(c => c.Descendants().OfType<Views.Components.EduLabel>()
				.Any(l => l.IsVisible && l.IconText == SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRALabelIcons.PagamentoAutomatico)));
			Assert.Equal(1004, ((Model.DTO.BoletoItem)pagina.FindByName<ContentView>("viewProximoVencimento").BindingContext).bankBilletCode);
			// The negotiate button is only visible once none of its ancestors are hidden, so the
			// test waits for it.
			Programa.Esperar(() => Visivel(Botao(Raiz, T("SEduTituloNegociacao"))), "the negotiate button");
		}

		// The student's tab follows the finance permissions: her boletos only, no online negotiation.
		[Fact]
		public void FinanceFollowsThePermissions()
		{
			var financeiro = Financeiro("ana.aluna", "ana123");
			Assert.Equal(new[] { 1002 }, Codigos(financeiro.BoletosVencidos));
			// Fails if either the view model allows negotiation or the button is visible.
			Assert.False(financeiro.PermiteNegociacao || Visivel(Botao(Raiz, T("SEduTituloNegociacao"))));
		}

		// J20: the ways the boleto can be paid; its net amount (fine and interest) and entries; card goes on to the wallet.
		[Fact]
		public void ChoosingHowToPayShowsTheNetAmount()
		{
			// continuar is false so the test stays on the payment page and can read the amounts
			// there.
			var opcoes = Pagar(Financeiro(), 1002, "SEduCartaoCredito", false);

			Assert.Equal(new[] { T("SEduCartaoCredito"), T("SEduBoleto"), T("SEduPix") }, opcoes);
			var pagina = Tela<PagamentoPage>();
			// Net amount in Brazilian format, fine and interest included.
			Programa.Esperar(() => Textos(pagina).Contains("R$ 872,61"), "the net amount");
			Assert.Contains("Mensalidade - Ensino Fundamental 5º ano", Textos(pagina));
			Botao(pagina).SendClicked();
			// Three wallet entries are two stored cards plus the add-a-card entry.
			Programa.Esperar(() => Carteira().ListaCarteiraDigital.Count == 3 && Carteira().ListaNumeroParcelas.Count == 6, "2 cards, 'add', 6 installments");
			Programa.Tela.Navigation.PopAsync().Wait();
			// Going back and continuing again must not list the boleto twice in the payment.
			Botao(Tela<PagamentoPage>()).SendClicked(); // back and on again: the boleto is paid once
			Assert.Single(Carteira().DadosCartao.BankBilletList);
		}

		// J21 (a test's gateway pays) and J25 chosen while paying: a new card through Cybersource (Flex token), saved, with automatic payment.
		[Fact]
		public void PayingWithANewCardShowsSuccessAndMarksTheBoletoPaid()
		{
			var financeiro = Financeiro();
			Pagar(financeiro, 1002, "SEduCartaoCredito");
			Carteira().PagarComOutroCartaoCommand.Execute(null);
			var endereco = NovoCartao("4111 1111 1111 1111");
			// Turns on every switch on the address page, which covers saving the card and paying
			// automatically.
			foreach (var interruptor in Programa.Tela.Descendants().OfType<Switch>())
				interruptor.IsToggled = true;
			endereco.ConfirmacaoCommand.Execute(null);

			var confirmacao = Tela<ConfirmacaoDePagamentoPage>();
			Assert.Equal(T("SEduTituloPagamento"), confirmacao.Title);
			Assert.Contains("**** **** **** 1111", Textos(confirmacao));
			// A static switch of the test server read when the payment is confirmed; the
			// declined-payment test does not set it and expects the refusal.
			Server.PagamentoAutorizado = true;
			Botao(confirmacao).SendClicked();

			var sucesso = Tela<PagamentoInclusaoComSucessoPage>();
			Assert.Equal(T("SEduTituloPagamento"), sucesso.Title);
			Assert.Contains(T("SEduPagamentoRealizadoComSucesso"), Textos(sucesso));
			((PagamentoInclusaoComSucessoViewModel)sucesso.BindingContext).VoltarPaginaInicialCommand.Execute(null);
			// Back on the tabs the lists are reloaded, so the test waits for 1002 to move to the
			// paid boletos.
			Programa.Esperar(() => Codigos(financeiro.BoletosPagos).Contains(1002), "the boleto among the paid ones");
			Menu("SEduGerenciarPagamentoAutomatico");
			var automatico = (GerenciarPagamentoAutomaticoViewModel)Tela<GerenciarPagamentoAutomaticoPage>().BindingContext;
			// Stored cards are masked as the first six digits, six X's and the last four.
			Programa.Esperar(() => automatico.ListaRecorrencia.Any(r => r.StudentName == "Ana Souza" && r.CardNumber == "411111XXXXXX1111"), "the new automatic payment");
		}

		// Adyen (TransactionModel 7 for the boleto's branch): card data encrypted on the device; the receipt shows the masked card.
		[Fact]
		public void AdyenBranchPaysWithTheCardEncryptedOnTheDevice()
		{
			Pagar(Financeiro(), 1006, "SEduCartaoCredito");
			Carteira().PagarComOutroCartaoCommand.Execute(null);
			NovoCartao("5555 5555 5555 4444").ConfirmacaoCommand.Execute(null);
			Server.PagamentoAutorizado = true;
			Botao(Tela<ConfirmacaoDePagamentoPage>()).SendClicked();

			((PagamentoInclusaoComSucessoViewModel)Tela<PagamentoInclusaoComSucessoPage>().BindingContext).VisualizarBottomCommand.Execute(null);
			var comprovante = Tela<VisualizarComprovantePage>();
			Programa.Esperar(() => Textos(comprovante).Contains("555555XXXXXX4444") && Textos(comprovante).Contains("R$ 180,00"), "the receipt");
		}

		// Card number, expiry and CPF are checked before going on; a stored card needs its CVV; the gateway's decline is shown.
		[Fact]
		public void WrongCardDataAndADeclinedPaymentAreShown()
		{
			Pagar(Financeiro(), 1004, "SEduCartaoCredito");
			var carteira = Carteira();
			carteira.PagarComOutroCartaoCommand.Execute(null);
			var cartao = (DadosCartaoViewModel)Tela<DadosCartaoPage>().BindingContext;
			cartao.Nome = "Carla Souza"; cartao.Cvv = "123";
			// Name and CVV are set once; each pair is refused before the address page opens: an
			// 8-digit number, then a past expiry.
			foreach (var (numero, validade, erro) in new[] { ("4111 1111", "12/30", "SEduValidNumeroCartaoInvalido"), ("4111 1111 1111 1111", "01/20", "SEduValidValidadeCartaoInvalida") })
			{
				cartao.NumeroCartao = numero; cartao.ExpiraEm = validade;
				cartao.ProximoButtonCommand.Execute(null);
				Confirmar(T(erro));
			}
			var endereco = NovoCartao("4111 1111 1111 1111");
			// Every digit is 1, so both check digits come out as 1 (111.111.111-11); the 2 at the
			// end fails the check.
			endereco.Cpf = "111.111.111-12";
			endereco.ConfirmacaoCommand.Execute(null);
			Confirmar(T("SEduValidCpfInvalido"));
			// Two pops, first the address page and then the card page, lead back to the wallet.
			Programa.Tela.Navigation.PopAsync().Wait();
			Programa.Tela.Navigation.PopAsync().Wait();

			var pagina = Tela<CarteiraDigitalPage>();
			carteira.MostrarPopupCommand.Execute(null);
			// The popup's question is answered with false; then the page's last entry is taken as
			// the CVV field.
			Programa.Alerta().SetResult(false);
			var cvv = pagina.Descendants().OfType<Entry>().Last();
			cvv.Text = "";
			Botao(pagina).SendClicked();
			// An empty CVV is refused before any payment request.
			Confirmar(T("SEduValidCodigoSegurancaoCartaoNaoFoiInformado"));
			cvv.Text = "123";
			Botao(pagina).SendClicked();
			Confirmar("Transação recusada");
			// After the decline the wallet page stays on screen.
			Assert.Same(pagina, Programa.Tela);
		}

		// J22: pay by boleto: registered, the barcode line shown and copied; an overdue boleto's line carries the net amount shown (fine and interest).
		[Fact]
		public void PayingByBoletoShowsAndCopiesTheBarcodeLine()
		{
			var financeiro = Financeiro();
			Pagar(financeiro, 1004, "SEduBoleto");

			var pagina = Tela<PagamentoComBoletoPage>();
			const string linha = "00190.00009 00001.000017 00000.010041 2 16610000065550";
			// The first 37 characters are the three check-digit fields; the texts are joined with
			// spaces because the line may be split across several labels.
			Assert.Contains(linha.Substring(0, 37), string.Join(" ", Textos(pagina)));
			Botao(pagina).SendClicked();
			// The clipboard is empty until the copy, hence ?. and == true.
			Programa.Esperar(() => Copiado?.StartsWith(linha.Substring(0, 37)) == true, "the copied line");
			Assert.Contains(T("SEduLinhaDigitavelCopiadaAreaTransferencia"), ((Acr.UserDialogs.UserDialogsImpl)Acr.UserDialogs.UserDialogs.Instance).Toasts);

			// Back to the tabs before the next boleto is selected.
			Programa.Tela.Navigation.PopToRootAsync().Wait();
			Pagar(financeiro, 1005, "SEduBoleto");
			var textos = Textos(Tela<PagamentoComBoletoPage>());
			Assert.Contains("R$ 711,77", textos);
			// The last ten digits of the line are the amount in cents: R$ 711,77 becomes 71177,
			// padded to 0000071177.
			Assert.Contains(textos, t => t?.EndsWith("0000071177") == true);
		}

		/// <summary>Negotiate → values → template and installments → term accepted (the confirm button waits for it) → done.</summary>
		static NegociacaoRealizadaPage Negociar(FinanceiroViewModel financeiro, int modelo, int parcelas)
		{
			Programa.Esperar(() => financeiro.PermiteNegociacao, "the negotiate button");
			financeiro.NegociarCommand.Execute(null);
			((ValoresNegociacaoViewModel)Tela<ValoresNegociacaoPage>().BindingContext).ContinuarCommand.Execute(null);
			var simulacao = (SimularNegociacaoViewModel)Tela<SimularNegociacaoPage>().BindingContext;
			// modelo is a zero-based template index, while parcelas counts installments from 1,
			// hence the -1 below.
			var template = simulacao.ListaTemplateNegociacao[modelo];
			simulacao.SelecionarTemplateNegociacaoCommand.Execute(template);
			// The installments load after the template is chosen and are null until then, hence ?.
			Programa.Esperar(() => template.ListaParcelasNegociacao?.Count >= parcelas, "the installments");
			simulacao.SelecionarParcelaCommand.Execute(template.ListaParcelasNegociacao[parcelas - 1]);
			simulacao.ContinuarCommand.Execute(null);
			var termo = Tela<TermoNegociacaoPage>();
			Assert.False(Botao(termo).IsEnabled);
			var aceito = termo.Descendants().OfType<Plugin.InputKit.Shared.Controls.CheckBox>().Single();
			((TapGestureRecognizer)aceito.GestureRecognizers[0]).SendTapped(aceito);
			Botao(termo).SendClicked();
			return Tela<NegociacaoRealizadaPage>();
		}

		// J26: overdue boletos negotiated in 2 installments: the first new boleto offered; back home the old ones are gone.
		[Fact]
		public void NegotiatingOverdueBoletosGeneratesNewOnes()
		{
			var financeiro = Financeiro();
			var realizada = Negociar(financeiro, 1, 2);

			Assert.Contains("R$ 792,19", Textos(realizada));
			((NegociacaoRealizadaViewModel)realizada.BindingContext).VoltarPaginaInicialCommand.Execute(null);
			// The two overdue boletos are replaced by exactly two to-be-due boletos of 792.19
			// each.
			Programa.Esperar(() => financeiro.BoletosVencidos.Count == 0 && financeiro.BoletosAVencer.Count(b => b.paymentValue == 792.19m) == 2, "the new boletos");
		}

		// J23: after a negotiation, pay by PIX: the QR code text shown and copied.
		[Fact]
		public void AfterANegotiationPixShowsTheQrCode()
		{
			var realizada = Negociar(Financeiro(), 0, 1);
			var negociacao = (NegociacaoRealizadaViewModel)realizada.BindingContext;
			// The pay button opens a popup on the same page, so its buttons are found by text
			// among the page's descendants.
			Botao(realizada, T("SEduPagar")).SendClicked();
			Programa.Esperar(() => negociacao.PopupVisible, "the ways to pay");
			Botao(realizada, T("SEduPix")).SendClicked();
			Programa.Esperar(() => negociacao.PopupPagamentoPixVisible, "the PIX code");

			// A PIX code starts with the EMV payload format indicator: ID 00, length 02, value 01.
			Assert.StartsWith("000201", negociacao.QrCodeText);
			Assert.Contains(negociacao.QrCodeText, Textos(realizada));
			Botao(realizada, T("SEduCopiarCodigoPix")).SendClicked();
			Assert.Equal(negociacao.QrCodeText, Copiado);
		}

		// J24: wallet cards listed; a card of an automatic payment is kept; another removed after confirming; a new one added.
		[Fact]
		public void WalletCardsAreListedRemovedAndAdded()
		{
			Financeiro();
			Menu("SEduGerenciarCarteiraDigital");
			var pagina = Tela<GerenciarCarteiraPage>();
			var carteira = (GerenciarCarteiraViewModel)pagina.BindingContext;
			Programa.Esperar(() => carteira.DadosCartao.ListaCarteiraDigital.Count == 2, "the cards");

			// The first card belongs to an automatic payment: the removal question is answered
			// yes, then the refusal naming the automatic payment is shown, and the card stays.
			carteira.ExcluirCartaoCarteiraCommand.Execute(carteira.DadosCartao.ListaCarteiraDigital[0]);
			Programa.Alerta().SetResult(true);
			Confirmar("pagamento automático");
			carteira.ExcluirCartaoCarteiraCommand.Execute(carteira.DadosCartao.ListaCarteiraDigital[1]);
			Programa.Alerta().SetResult(true);
			Programa.Esperar(() => carteira.DadosCartao.ListaCarteiraDigital.Count == 1, "the card removed");

			carteira.IncluirCartaoCarteiraCommand.Execute(null);
			// The card is added from the wallet page, with expiry 01/31.
			NovoCartao("5555 5555 5555 4444", "01/31").ConfirmacaoCommand.Execute(null);
			Confirmar(T("SEduInclusaoCartaoRealizadaComSucesso"));
			Tela<GerenciarCarteiraPage>();
			// Both masked cards show that the added one sits next to the one kept.
			Programa.Esperar(() => Textos(pagina).Contains("555555XXXXXX4444") && Textos(pagina).Contains("411111XXXXXX1111"), "the cards listed");
		}

		// J25: automatic payments listed; the card changed; the automatic payment removed.
		[Fact]
		public void AutomaticPaymentCardIsChangedAndRemoved()
		{
			Financeiro();
			Menu("SEduGerenciarPagamentoAutomatico");
			var pagina = Tela<GerenciarPagamentoAutomaticoPage>();
			var automatico = (GerenciarPagamentoAutomaticoViewModel)pagina.BindingContext;
			Programa.Esperar(() => Textos(pagina).Contains("411111XXXXXX1111") && Textos(pagina).Contains("Bruno Souza"), "the automatic payment");

			automatico.ListarCartaoCarteiraCommand.Execute(automatico.ListaRecorrencia[0]);
			var listagem = (ListagemCartaoAlteracaoRecorrenciaViewModel)Tela<ListagemCartaoAlteracaoRecorrenciaPage>().BindingContext;
			Programa.Esperar(() => listagem.DadosCartao.ListaCarteiraDigital.Count(c => c.IsSelected) == 1, "the cards, the current one selected");
			// Single requires exactly one card besides the selected current one, and that card
			// becomes the automatic payment's card.
			listagem.AlterarCartaoRecorrenciaCommand.Execute(listagem.DadosCartao.ListaCarteiraDigital.Single(c => !c.IsSelected));
			Programa.Alerta().SetResult(true);
			Tela<GerenciarPagamentoAutomaticoPage>();
			Programa.Esperar(() => Textos(pagina).Contains("555555XXXXXX4444"), "the new card");

			automatico.ExcluirRecorrenciaCommand.Execute(automatico.ListaRecorrencia[0]);
			Programa.Alerta().SetResult(true);
			// After removal the page shows that there is no automatic payment and no longer lists
			// the card.
			Programa.Esperar(() => automatico.NaoPossuiPagamentoAutomatico && !Textos(pagina).Contains("555555XXXXXX4444"), "no automatic payment");
		}

		// J27: a paid boleto opens its receipt; sharing hands it to the device's share sheet.
		[Fact]
		public void PaidBoletoShowsAndSharesItsReceipt()
		{
			var financeiro = Financeiro("ana.aluna", "ana123");
			// A paid boleto opens its receipt directly, with no how-to-pay sheet.
			financeiro.SelectedCommand.Execute(financeiro.BoletosPagos.Single(b => b.bankBilletCode == 1003));
			var comprovante = Tela<VisualizarComprovantePage>();
			Programa.Esperar(() => Textos(comprovante).Contains("482913") && Textos(comprovante).Contains("R$ 320,00"), "the receipt");

			Botao(comprovante, T("SEduCompartilhar")).SendClicked();
			Programa.Esperar(() => Android.Runtime.AndroidDevice.StartedIntents.Any(i => i.ToString().Contains("CHOOSER")), "the share sheet");
			// The share sheet is a chooser intent; the shared text is in the intent wrapped under
			// its extra.
			var texto = ((Android.Content.Intent)Android.Runtime.AndroidDevice.StartedIntents.Last().Extras["android.intent.extra.INTENT"]).GetStringExtra(Android.Content.Intent.ExtraText);
			Assert.Contains(T("SEduValor") + ": R$ 320,00", texto);
		}
	}
}
