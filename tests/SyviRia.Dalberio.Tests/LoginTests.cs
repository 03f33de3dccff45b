/*
 * Xunit tests that drive the login page through the Programa helpers. Each test starts a new app,
 * points it at the in-process server, logs in with a password or a Google account, then checks the
 * settings held in the dependency container and which page is on top. The helpers here wrap alert
 * handling and the configure-then-wait sequence. Dispose runs Programa.Encerrar after each test,
 * which cancels leftover dialogs and rethrows what the app's async work threw.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.Views.Components;
using SyviRia.Dalberio.Views.Page;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Localization;
using Xunit;

namespace SyviRia.Dalberio.Tests
{
	public class LoginTests : IDisposable
	{
		public void Dispose() => Programa.Encerrar();

		/// <summary>
		/// Resolved on each read, so it always returns the settings of the app started by the
		/// current test, not those of an earlier one.
		/// </summary>
		static IDalbeRioSettings Settings => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>();

		/// <summary>
		/// Takes the next queued dialog, answers it with OK and returns its text. Programa.Alerta
		/// fails the test if that dialog is an action sheet or none comes within 30 s.
		/// </summary>
		static string Aviso()
		{
			var alerta = Programa.Alerta();
			alerta.SetResult(true);
			return alerta.Message;
		}

		static LoginViewModel Configurado()
		{
			Programa.Iniciar();
			Programa.Configurar();
			Programa.Alerta().SetResult(true);
			Programa.Esperar(() => Programa.Tela is LoginPage);
			return (LoginViewModel)Programa.Tela.BindingContext;
		}

		// J2: user and password against the back end; the login closes over the tabs.
		[Fact]
		public void ParentLogsInAndSeesTheTabs()
		{
			Programa.Entrar("carla.resp", "carla123");

			Assert.IsType<RootTabPage>(Programa.Tela);
			Assert.Equal("carla.resp", Settings.Usuario.CodUsuario);
			Assert.Equal(new[] { "carla.resp", "ana.aluna", "bruno.aluno" }, Settings.Dependentes.Select(d => d.CodUsuario));
			Assert.IsType<TimelineV2ViewModel>(((RootTabViewModel)Programa.Tela.BindingContext).SelectedMenu);
		}

		// J2 rules: an empty password is refused by the app, a wrong one by the server; the login stays.
		[Fact]
		public void EmptyOrWrongPasswordKeepsTheLoginWithAMessage()
		{
			var login = Configurado();
			login.UsuarioLogin.CodUsuario = "carla.resp";
			login.UsuarioLogin.Senha = "";
			login.LoginCommand.Execute(null);
			// This text comes from the app's own check, so it matches the translator key.
			Assert.Equal(SOLRITRATranslator.Instance["SEduValidUsuarioSenha"], Aviso());

			login.UsuarioLogin.Senha = "errada";
			login.LoginCommand.Execute(null);
			var mensagem = Aviso();
			Assert.False(string.IsNullOrWhiteSpace(mensagem));
			// A wrong password reaches the server, which answers with a different, non-empty
			// message.
			Assert.NotEqual(SOLRITRATranslator.Instance["SEduValidUsuarioSenha"], mensagem);
			Assert.IsType<LoginPage>(Programa.Tela);
			Assert.False(Settings.UsuarioLogado);
		}

		// J2: the Google account (sign-in stand-in) opens the tabs; logging out revokes its token at the provider.
		[Fact]
		public void GoogleAccountSignsInAndLogoutRevokesItsToken()
		{
			var login = Configurado();
			Assert.True(login.LoginOnGoogleButtonVisible);
			login.UsuarioLogin.CodUsuario = "g-carla-001";
			login.LoginOnGoogleCommand.Execute(null);
			// The Google command runs asynchronously, so the test waits until the first tab has
			// bound.
			Programa.Esperar(() => Programa.Tela.BindingContext is RootTabViewModel r && r.SelectedMenu?.AlreadyBind == true, "the tabs");
			Assert.Equal("carla.resp", Settings.Usuario.CodUsuario);
			// The token is read now, while the user is still signed in.
			string token = Settings.GoogleUser.OAuthToken.access_token;

			var root = (RootTabViewModel)Programa.Tela.BindingContext;
			var ajustes = root.Menu.OfType<SettingsViewModel>().Single();
			root.SelectedMenuCommand.Execute(ajustes);
			Assert.True(Settings.LogadoNoGoogle);
			Assert.Equal("carla.resp", ajustes.CodUsuario);
			Programa.Esperar(() => ajustes.IsImagemOAuthConnected, "the Google badge on Configurações");
			var lista = Programa.Tela.Descendants().OfType<SettingsListView>().Single();
			lista.NotifyRowTapped(3);
			Programa.Alerta().SetResult(true);
			Programa.Esperar(() => Programa.Tela.BindingContext is LogoutViewModel, "the login after logging out");

			using var http = new HttpClient();
			// Polls the in-process server until it rejects the captured token, since revocation
			// runs after logout; Esperar's catch absorbs failed requests.
			Programa.Esperar(() => http.GetAsync(Programa.Servidor + "/ext/google/me?access_token=" + token).Result.StatusCode == HttpStatusCode.Unauthorized, "the token to be revoked");
			Assert.False(Settings.UsuarioLogado || Settings.LogadoNoGoogle);
		}
	}
}
