using System.Linq;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.Views.Page;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Localization;
using Xamarin.Forms;
using Xunit;

namespace SyviRia.Dalberio.Tests
{
	public class AppTests
	{
		static IDalbeRioSettings Settings => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>();
		static string T(string chave) => SOLRITRATranslator.Instance[chave];

		static ConfigViewModel AbrirConfig()
		{
			((LoginViewModel)Programa.Tela.BindingContext).ConfigCommand.Execute(null);
			Programa.Esperar(() => Programa.Tela.BindingContext is ConfigViewModel, "the config page");
			return (ConfigViewModel)Programa.Tela.BindingContext;
		}

		// J3: host and GUID typed on the Config page, or read from the institution's QR code; Default restores the customer's.
		[Fact]
		public void ConfigPointsTheAppAtTheInstitutionByTypingOrQrCodeAndDefaultRestores()
		{
			Programa.Iniciar();
			Programa.Configurar();
			var instituicao = Programa.Alerta();
			Assert.Equal(T("SEduLabelInstituicao"), instituicao.Title);
			Assert.Equal(Settings.Theme.Nome, instituicao.Message);
			instituicao.SetResult(true);
			Programa.Esperar(() => Programa.Tela is LoginPage);
			var login = (LoginViewModel)Programa.Tela.BindingContext;
			Assert.Equal(Programa.Guid, login.GUID);
			Assert.NotNull(login.LogoMarca);
			Assert.Equal(Color.FromHex(Settings.Theme.MenuBackGroundColor), ((NavigationPage)Application.Current.MainPage).BarBackgroundColor);

			var config = AbrirConfig();
			config.Host = "http://127.0.0.1:1";
			config.DefaultCommand.Execute(null);
			Programa.Alerta().SetResult(true);
			Assert.Equal(T("SEduAlertaReinicieAPP"), Programa.Alerta().Message);
			Assert.Equal("https://dalberio-customer.example", config.Host);
			Assert.Equal("https://dalberio-customer.example", login.Config.Host);

			ZXing.Mobile.MobileBarcodeScanner.NextScanText = Programa.Servidor + "#edu#" + Programa.Guid;
			login.QRCodeCommand.Execute(null);
			Assert.Equal(Settings.Theme.Nome, Programa.Alerta().Message);
			Assert.Equal(Programa.Servidor, login.Config.Host);
		}

		// J3 rules: an empty or unknown GUID and an unreadable QR code change nothing.
		[Fact]
		public void ConfigRefusesAnEmptyOrUnknownGuidAndAForeignQrCode()
		{
			Programa.Iniciar();
			var config = AbrirConfig();
			config.Host = Programa.Servidor;
			config.GUID = "";
			config.SaveCommand.Execute(null);
			Assert.Equal(T("SEduLabelGUIDInvalido"), Programa.Alerta().Message);

			config.GUID = "00000000-0000-0000-0000-000000000000";
			config.SaveCommand.Execute(null);
			Programa.Alerta().SetResult(true);
			Assert.Equal(T("SEduAlertaErroAlterarContexto"), Programa.Alerta().Message);
			Programa.Esperar(() => Programa.Tela is LoginPage);
			var login = (LoginViewModel)Programa.Tela.BindingContext;
			Assert.Equal("https://dalberio-customer.example", login.Config.Host);

			ZXing.Mobile.MobileBarcodeScanner.NextScanText = "https://example.org/outro-qr";
			login.QRCodeCommand.Execute(null);
			Assert.Equal(T("SEduQRCodeInvalido"), Programa.Alerta().Message);
			Assert.Equal(Programa.Guid, login.Config.GUID);
		}
	}
}
