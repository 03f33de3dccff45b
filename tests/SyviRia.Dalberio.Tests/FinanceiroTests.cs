using System.Linq;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.Page;
using SyviRia.Dalberio.Views.Page.Financeiro;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;
using Xunit.Abstractions;

namespace SyviRia.Dalberio.Tests
{
	public class FinanceiroTests
	{
		readonly ITestOutputHelper o;
		public FinanceiroTests(ITestOutputHelper o) { this.o = o; }

		static FinanceiroPage Pagina() => Programa.Tela.Descendants().OfType<FinanceiroPage>().FirstOrDefault();

		static FinanceiroViewModel AbrirFinanceiro(string usuario, string senha)
		{
			Programa.Entrar(usuario, senha);
			var root = (RootTabViewModel)Programa.Tela.BindingContext;
			Programa.Esperar(() => root.Menu?.OfType<FinanceiroViewModel>().Any() == true, "the finance tab");
			var aba = root.Menu.OfType<FinanceiroViewModel>().Single();
			root.SelectedMenuCommand.Execute(aba);
			Programa.Esperar(() => !aba.IsLoading && aba.PossuiBoletos, "the boletos");
			return aba;
		}

		static T Tela<T>() where T : Page
		{
			Programa.Esperar(() => Programa.Tela is T, typeof(T).Name);
			return (T)Programa.Tela;
		}

		static ActionSheetArguments Folha()
		{
			object d = null;
			Programa.Esperar(() => Dialogs.Pending.TryDequeue(out d), "an action sheet");
			return Assert.IsType<ActionSheetArguments>(d);
		}

		void Mostrar(Page p)
		{
			o.WriteLine("== " + p.GetType().Name + " " + p.Title);
			foreach (var l in p.Descendants().OfType<Label>()) o.WriteLine("L: " + l.Text);
			foreach (var l in p.Descendants().OfType<Button>()) o.WriteLine("B: " + l.Text + " vis=" + l.IsVisible + " en=" + l.IsEnabled);
		}

		[Fact]
		public void PagaCartao()
		{
			var fin = AbrirFinanceiro("carla.resp", "carla123");
			fin.SelectedCommand.Execute(fin.BoletosVencidos.Single(b => b.bankBilletCode == 1002));
			var f = Folha(); o.WriteLine(string.Join("|", f.Buttons)); f.SetResult(f.Buttons.First());
			var pag = Tela<PagamentoPage>();
			var pvm = (PagamentoViewModel)pag.BindingContext;
			Programa.Esperar(() => pvm.ListaLancamentos.Count > 0, "entries");
			Mostrar(pag);
			pvm.ContinuarCommand.Execute(null);
			var cart = Tela<CarteiraDigitalPage>();
			var cvm = (CarteiraDigitalViewModel)cart.BindingContext;
			Programa.Esperar(() => cvm.ListaCarteiraDigital.Count == 3, "wallet");
			Mostrar(cart);
			o.WriteLine($"pos={cvm.SelectedImagePosition} en={cvm.PagarButtonEnabled} parc={string.Join(",", cvm.ListaNumeroParcelas)} np={cvm.DadosCartao.NumeroParcelas} max={cvm.DadosCartao.MaxNumberInstallments}");
		}
	}
}
