using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using Android.Content;
using Android.Runtime;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.Views.Components;
using SyviRia.Dalberio.Views.Page;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Localization;
using Xamarin.Forms;
using Xunit;

namespace SyviRia.Dalberio.Tests
{
	public class AppTests : IDisposable
	{
		public void Dispose() => Programa.Encerrar();

		/// <summary>
		/// The host the Default command restores, and the one a refused change leaves in place.
		/// </summary>
		const string HostPadrao = "https://dalberio-customer.example"; // the customer layer's default host
		static IDalbeRioSettings Settings => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>();
		static string T(string chave) => SOLRITRATranslator.Instance[chave];
		static RootTabViewModel Raiz => (RootTabViewModel)Programa.Tela.BindingContext;
		static IReadOnlyList<string> Toasts => ((Acr.UserDialogs.UserDialogsImpl)Acr.UserDialogs.UserDialogs.Instance).Toasts;
		static string Textos(Element e) => string.Join("|", e.Descendants().OfType<Label>().Select(l => l.Text));
		/// <summary>
		/// The share chooser wraps the shared intent in EXTRA_INTENT, so the intent started last is
		/// unwrapped.
		/// </summary>
		static Intent Compartilhado => (Intent)AndroidDevice.StartedIntents.Last().Extras["android.intent.extra.INTENT"];

		/// <summary>Takes the next alert, answers it (OK) and gives its message.</summary>
		static string Aviso()
		{
			var alerta = Programa.Alerta();
			alerta.SetResult(true);
			return alerta.Message;
		}

		static ConfigViewModel AbrirConfig()
		{
			((LoginViewModel)Programa.Tela.BindingContext).ConfigCommand.Execute(null);
			Programa.Esperar(() => Programa.Tela.BindingContext is ConfigViewModel, "the config page");
			return (ConfigViewModel)Programa.Tela.BindingContext;
		}

		/// <summary>Taps the tab of <typeparamref name="TVm"/> in the bottom bar; gives its view model.</summary>
		static TVm Aba<TVm>()
		{
			// Single fails if the tab is missing or appears twice, so this also checks the tab
			// exists for the user.
			var botao = Programa.Tela.FindByName<CollectionView>("CollectionViewMenu").TemplatedItems.Single(v => v.BindingContext is TVm);
			((TapGestureRecognizer)botao.GestureRecognizers[0]).SendTapped(botao);
			return (TVm)botao.BindingContext;
		}

		/// <summary>Taps row <paramref name="linha"/> of the Settings tab's list (0 password, 1 privacy, 2 about, 3 log out).</summary>
		static void Ajuste(int linha) => Programa.Tela.Descendants().OfType<SettingsListView>().Single().NotifyRowTapped(linha);

		static void Sair()
		{
			Aba<SettingsViewModel>();
			Ajuste(3);
			// Logging out asks first; the confirmation is answered OK.
			Assert.Equal(T("SEduConfirmacaoSair"), Aviso());
			Programa.Esperar(() => Programa.Tela.BindingContext is LogoutViewModel, "the login after logging out");
		}

		/// <summary>Waits for the timeline's first synchronisation (its requests carry the password of the moment).</summary>
		static void Sincronizado()
		{
			var timeline = Raiz.Menu.OfType<TimelineV2ViewModel>().Single();
			Programa.Esperar(() => !timeline.IsRefreshing && timeline.Mensagens.Count > 0, "the notices");
		}

		/// <summary>The password changed on the server by another device.</summary>
		static void Senha(string usuario, string atual, string nova)
		{
			// Blocks until the server answers, so the next step meets the new password.
			using var http = new HttpClient();
			http.PostAsync(Programa.Servidor + "/ChangePassword", new StringContent(
				$"{{\"CodUsuario\":\"{usuario}\",\"Senha\":\"{atual}\",\"NovaSenha\":\"{nova}\"}}", Encoding.UTF8, "application/json")).Wait();
		}

		// J3: the institution's QR code read by the scanner, or host and GUID typed on the Config page; Default restores the customer's.
		[Fact]
		public void ConfigPointsTheAppAtTheInstitutionByQrCodeOrTypingAndDefaultRestores()
		{
			Programa.Iniciar();
			var login = (LoginViewModel)Programa.Tela.BindingContext;
			// The QR text is the host, then "#edu#", then the institution GUID.
			ZXing.Mobile.MobileBarcodeScanner.NextScanText = Programa.Servidor + "#edu#" + Programa.Guid;
			login.QRCodeCommand.Execute(null);
			// Reading the code raises an alert with the institution's name, which must match the
			// loaded theme.
			var nome = Aviso();
			Assert.False(string.IsNullOrEmpty(nome));
			Assert.Equal(Settings.Theme.Nome, nome);

			var config = AbrirConfig();
			Assert.Equal(Programa.Servidor, config.Host);
			config.DefaultCommand.Execute(null);
			// Default first asks for confirmation, then warns that the app must restart.
			Programa.Alerta().SetResult(true);
			Assert.Equal(T("SEduAlertaReinicieAPP"), Aviso());
			Assert.Equal(HostPadrao, config.Host);

			config.Host = Programa.Servidor;
			config.SaveCommand.Execute(null);
			// Saving asks for confirmation, then names the institution in a second alert.
			Programa.Alerta().SetResult(true);
			var instituicao = Programa.Alerta();
			Assert.Equal((T("SEduLabelInstituicao"), nome), (instituicao.Title, instituicao.Message));
			instituicao.SetResult(true);
			Programa.Esperar(() => Programa.Tela is LoginPage);
			Assert.Equal((Programa.Servidor, Programa.Guid), (login.Config.Host, login.GUID));
			Assert.NotNull(login.LogoMarca);
			// The institution's theme must have replaced that menu colour, and the navigation bar
			// follows the theme.
			Assert.NotEqual("#1B3546", Settings.Theme.MenuBackGroundColor);
			Assert.Equal(Color.FromHex(Settings.Theme.MenuBackGroundColor), ((NavigationPage)Application.Current.MainPage).BarBackgroundColor);
		}

		// J3 rules: an empty or unknown GUID and a foreign QR code change nothing.
		[Fact]
		public void ConfigRefusesAnEmptyOrUnknownGuidAndAForeignQrCode()
		{
			Programa.Iniciar();
			var config = AbrirConfig();
			config.Host = Programa.Servidor;
			config.GUID = "";
			config.SaveCommand.Execute(null);
			// An empty GUID is refused at once, with no confirmation alert before the error.
			Assert.Equal(T("SEduLabelGUIDInvalido"), Aviso());

			// A well-formed GUID the server does not know passes the confirmation and fails on the
			// server. The app goes back to the login with the default host.
			config.GUID = "00000000-0000-0000-0000-000000000000";
			config.SaveCommand.Execute(null);
			Programa.Alerta().SetResult(true);
			Assert.Equal(T("SEduAlertaErroAlterarContexto"), Aviso());
			Programa.Esperar(() => Programa.Tela is LoginPage);
			var login = (LoginViewModel)Programa.Tela.BindingContext;
			Assert.Equal(HostPadrao, login.Config.Host);

			// Text without the "#edu#" form is refused, and host and GUID stay as they were.
			ZXing.Mobile.MobileBarcodeScanner.NextScanText = "https://example.org/outro-qr";
			login.QRCodeCommand.Execute(null);
			Assert.Equal(T("SEduQRCodeInvalido"), Aviso());
			Assert.Equal((HostPadrao, Programa.Guid), (login.Config.Host, login.Config.GUID));
		}

		// J4: an institution used before is kept in "Meus GUIDs": cancel leaves all as is, applying it points the app back at it,
		// deleting the current one restores the default.
		[Fact]
		public void SavedInstitutionIsAppliedAgainAndDeletingItRestoresTheDefault()
		{
			Programa.Entrar("bruno.aluno", "bruno123");
			string nome = Settings.Theme.Nome;
			Sair();
			var login = (LoginViewModel)Programa.Tela.BindingContext;
			Assert.True(login.ShowBotaoMeusGuids);
			// The login is left on the default host, so applying the saved entry later visibly
			// changes something.
			AbrirConfig().DefaultCommand.Execute(null);
			Programa.Alerta().SetResult(true);
			Aviso();
			// Closes the Config page and returns to the login.
			Application.Current.MainPage.Navigation.PopModalAsync();
			Assert.Equal(HostPadrao, login.Config.Host);

			login.MeusGuidsCommand.Execute(null);
			Programa.Esperar(() => Programa.Tela is TemaAppPage, "Meus GUIDs");
			((TemaAppViewModel)Programa.Tela.BindingContext).CancelarCommand.Execute(null);
			Programa.Esperar(() => Programa.Tela is LoginPage, "the login");
			Assert.Equal(HostPadrao, login.Config.Host);
			login.MeusGuidsCommand.Execute(null);
			Programa.Esperar(() => Programa.Tela is TemaAppPage, "Meus GUIDs");
			// Exactly one saved institution is expected: the one just used.
			var item = ((ViewCell)Assert.Single(Programa.Tela.FindByName<ListView>("lvTemaApp").TemplatedItems)).View;
			Assert.Contains(nome, Textos(item));
			((TapGestureRecognizer)item.GestureRecognizers[0]).SendTapped(item);
			((TemaAppViewModel)Programa.Tela.BindingContext).AplicarCommand.Execute(null);
			Programa.Esperar(() => Programa.Tela is LoginPage, "the login");
			Assert.Equal((Programa.Servidor, nome), (login.Config.Host, Settings.Theme.Nome));

			login.MeusGuidsCommand.Execute(null);
			Programa.Esperar(() => Programa.Tela is TemaAppPage, "Meus GUIDs");
			((TemaAppViewModel)Programa.Tela.BindingContext).ExcluirCommand.Execute(null);
			Assert.Contains(nome, Aviso());
			Programa.Esperar(() => Programa.Tela is LoginPage, "the login");
			Assert.Equal(HostPadrao, login.Config.Host);
			// With its only entry deleted, the Meus GUIDs button hides.
			Assert.False(login.ShowBotaoMeusGuids);
		}

		// J5: the tabs come from the institution's context menu and the user's permissions; a tap shows the tab's page,
		// the finance tab brings its toolbar items, a personal message pushed meanwhile puts a badge on the Messages tab.
		[Fact]
		public void TabsFollowTheContextMenuAndATapShowsTheTabsPage()
		{
			Programa.Entrar("carla.resp", "carla123");
			var raiz = Raiz;
			// The order is checked as well as the set, since the tab bar and the carousel share
			// this list's indices.
			Assert.Equal(new[] { "Timeline", "Mensagens", "Agenda", "Financeiro", "Acadêmico", "Biblioteca", "Carteirinha", T("SEduLabelConfiguracoes"), T("SEduLabelSobre") },
				raiz.Menu.Select(m => m.LabelMenu));

			var ajustes = Aba<SettingsViewModel>();
			var carrossel = Programa.Tela.FindByName<Xamarin.Forms.CarouselView>("CaroulselView");
			// The carousel shows the page at the tapped tab's index in the menu.
			Assert.Equal(raiz.Menu.IndexOf(ajustes), carrossel.Position);
			Assert.IsType<SettingsPage>(carrossel.TemplatedItems[carrossel.Position]);
			Assert.Equal(new[] { ajustes }, raiz.Menu.Where(m => m.IsSelectedMenu));
			Assert.Equal(T("SEduLabelConfiguracoes"), Programa.Tela.Title);
			Assert.Empty(Programa.Tela.ToolbarItems);

			var financeiro = Aba<FinanceiroViewModel>();
			Assert.IsType<FinanceiroPage>(carrossel.TemplatedItems[carrossel.Position]);
			Assert.Equal(new[] { T("SEduGerenciarCarteiraDigital"), T("SEduGerenciarPagamentoAutomatico") }, Programa.Tela.ToolbarItems.Select(t => t.Text));
			Programa.Esperar(() => !financeiro.IsLoading && financeiro.PossuiBoletos, "the boletos");

			var mensagens = raiz.Menu.OfType<MsgPessoalPainelViewModel>().Single();
			Firebase.Messaging.FirebaseMessagingService.Deliver(new Dictionary<string, string>
				{ ["message"] = "{\"IdMsgPessoal\":1001,\"CodUsrEnvio\":\"daniel.prof\",\"NomeUsrEnvio\":\"Daniel Lima\"}", ["badge"] = "1" });
			Programa.Esperar(() => mensagens.Badge == 1 && mensagens.BadgeVisible && mensagens.LstMsgPessoalPainel.Count > 0, "the badge on the Messages tab");
		}

		// J5 rule: a teacher's tabs follow his permissions: agenda as teacher, no finance nor student card; a parent who logs
		// in after him on the same device gets the agenda as parent.
		[Fact]
		public void TeacherSeesOnlyTheTabsHisPermissionsAllow()
		{
			Programa.Entrar("daniel.prof", "daniel123");
			Assert.Equal(new[] { "Timeline", "Mensagens", "Agenda", "Acadêmico", "Biblioteca", T("SEduLabelConfiguracoes"), T("SEduLabelSobre") },
				Raiz.Menu.Select(m => m.LabelMenu));
			Assert.Equal(ViewModel.Item.Interface.TypeItem.Professor, Aba<AgendaBaseViewModel>().TipoRegistro);

			Sair();
			var login = (LogoutViewModel)Programa.Tela.BindingContext;
			// The same device and the same LogoutViewModel are reused, so the menu must be rebuilt
			// for the new user.
			login.UsuarioLogin.CodUsuario = "carla.resp";
			login.UsuarioLogin.Senha = "carla123";
			login.LoginCommand.Execute(null);
			// Waits for the finance tab, which only the parent has. Before it appears the bar may
			// still hold the teacher's tabs.
			Programa.Esperar(() => Programa.Tela is RootTabPage && Programa.Tela.FindByName<CollectionView>("CollectionViewMenu").TemplatedItems.Any(v => v.BindingContext is FinanceiroViewModel), "the parent's tabs");
			Assert.Equal(ViewModel.Item.Interface.TypeItem.Responsavel, Aba<AgendaBaseViewModel>().TipoRegistro);
		}

		// J32: the Settings tab shows the user; change the password, read the privacy terms and the version, log out
		// (the device's registration is removed); the new password logs in.
		[Fact]
		public void SettingsChangePasswordPrivacyAboutAndLogout()
		{
			// The finally puts ana123 back so other tests can log in with the usual password.
			try
			{
				Programa.Entrar("ana.aluna", "ana123");
				// The sync requests are let finish under the old password before it changes.
				Sincronizado();
				Assert.Equal("ana.aluna", Aba<SettingsViewModel>().CodUsuario);
				Assert.Contains("Ana Souza", Textos(Programa.Tela));

				Ajuste(0);
				Programa.Esperar(() => Programa.Tela is ChangePasswordPage, "the password page");
				var troca = (ChangePasswordViewModel)Programa.Tela.BindingContext;
				Assert.Equal("ana.aluna", troca.UsuarioLogin.CodUsuario);
				troca.UsuarioLogin.Senha = "ana123";
				troca.NovaSenha = troca.NovaSenhaConfirmacao = "ana456";
				troca.LoginCommand.Execute(null);
				Assert.Equal(T("SEduMsgSenhaAlterada"), Aviso());
				Programa.Esperar(() => Programa.Tela is RootTabPage);

				Ajuste(1);
				Programa.Esperar(() => Programa.Tela is PrivacyPage, "the privacy terms");
				Assert.StartsWith(Programa.Servidor + "/privacidade/", ((UrlWebViewSource)Programa.Tela.Descendants().OfType<WebView>().Single().Source).Url);
				Application.Current.MainPage.Navigation.PopAsync();

				Ajuste(2);
				Programa.Esperar(() => Programa.Tela is AboutPage, "the about page");
				Assert.Contains(((AboutViewModel)Programa.Tela.BindingContext).VersionAPP, Textos(Programa.Tela));
				Assert.Contains(Settings.Theme.Nome, Textos(Programa.Tela));
				Application.Current.MainPage.Navigation.PopAsync();
				// A second tap on the same row must open the page again.
				Ajuste(2); // the same row again
				Programa.Esperar(() => Programa.Tela is AboutPage, "the about page again");
				Application.Current.MainPage.Navigation.PopAsync();

				// The logout can only remove a registration that was already recorded.
				Programa.Esperar(() => Settings.DispositivoUsuario?.Id != null, "the device's record");
				Sair();
				Assert.False(Settings.UsuarioLogado);
				using (var http = new HttpClient())
				{
					http.DefaultRequestHeaders.Authorization = new System.Net.Http.Headers.AuthenticationHeaderValue("Basic", Convert.ToBase64String(Encoding.UTF8.GetBytes("ana.aluna:ana456")));
					string aparelho = SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().IdentifierID;
					// Removal is polled until the server answers 404 for this device,
					// authenticated with the new password.
					Programa.Esperar(() => http.GetAsync(Programa.Servidor + "/api/v2/DispositivoUsuario?codColigada=1&codFilial=1&codDispositivo=" + aparelho)
						.Result.StatusCode == HttpStatusCode.NotFound, "the device's registration removed");
				}

				var login = (LogoutViewModel)Programa.Tela.BindingContext;
				login.UsuarioLogin.Senha = "ana456";
				login.LoginCommand.Execute(null);
				Programa.Esperar(() => Programa.Tela is RootTabPage && Settings.DispositivoUsuario != null, "the new password to open the tabs");
				Sincronizado(); // no request of this session is left when the password is put back
			}
			finally
			{
				Senha("ana.aluna", "ana456", "ana123");
			}
		}

		// J32 rules: an empty new password, a confirmation that differs and a wrong current password are refused.
		[Fact]
		public void ChangePasswordRefusesEmptyMismatchedOrWrongCurrentPassword()
		{
			Programa.Entrar("bruno.aluno", "bruno123");
			Aba<SettingsViewModel>();
			Ajuste(0);
			Programa.Esperar(() => Programa.Tela is ChangePasswordPage, "the password page");
			var troca = (ChangePasswordViewModel)Programa.Tela.BindingContext;
			troca.UsuarioLogin.Senha = "bruno123";
			// The new password is still empty here.
			troca.LoginCommand.Execute(null);
			Assert.Equal(T("SEduValidUsuarioSenha"), Aviso());

			troca.NovaSenha = "nova1234";
			troca.NovaSenhaConfirmacao = "nova4321";
			troca.LoginCommand.Execute(null);
			Assert.Equal(T("SEduValidSenhaConfirmacao"), Aviso());

			// A wrong current password leaves the page open and the stored password untouched.
			troca.UsuarioLogin.Senha = "errada";
			troca.NovaSenhaConfirmacao = "nova1234";
			troca.LoginCommand.Execute(null);
			var recusa = Aviso();
			Assert.False(string.IsNullOrWhiteSpace(recusa));
			Assert.NotEqual(T("SEduMsgSenhaAlterada"), recusa);
			Assert.IsType<ChangePasswordPage>(Programa.Tela);
			Assert.Equal("bruno123", Settings.Usuario.Senha);
		}

		// J33: the About tab shares the store address or the institution's QR code, resets the cache and deletes the local notices.
		[Fact]
		public void AboutTabSharesTheAppResetsTheCacheAndDeletesLocalNotices()
		{
			// The finally clears the package name so later tests run as the default package.
			AndroidDevice.PackageName = "com.dalberio.valrelin"; // the customer package whose About tab carries the institution QR code
			try
			{
				Programa.Entrar("carla.resp", "carla123");
				var notificacoes = SOLRITRADependencyResolver.Container.GetService<Data.Interface.IMensagemNotifDataAccess>();
				Sincronizado(); // the notices kept on the device
				var sobre = Aba<CompartilharAppViewModel>();
				Programa.Esperar(() => sobre.TemplatesCompartilhar.Select(t => t.Titulo).SequenceEqual(new[] { T("SEduLabelAppleStore"), T("SEduLabelGooglePlay"), T("SEduLabelQRCodeConfig") }), "the store entries and the QR code");
				Assert.All(sobre.TemplatesCompartilhar.Take(2), t => Assert.NotEmpty(t.Imagem));

				var loja = sobre.TemplatesCompartilhar[1];
				Assert.StartsWith(Programa.Servidor, loja.UrlLoja);
				sobre.CompartilharAppCommand.Execute(loja);
				Assert.Equal(loja.UrlLoja, Compartilhado.GetStringExtra(Intent.ExtraText));

				var qr = sobre.TemplatesCompartilhar[2];
				sobre.CompartilharAppCommand.Execute(qr);
				Programa.Esperar(() => Compartilhado.Extras.ContainsKey(Intent.ExtraStream), "the QR code image shared");

				// Resetting the cache sets LastLoginDate back to DateTime.MinValue.
				sobre.ResetCacheAppCommand.Execute(qr);
				Assert.Equal(DateTime.MinValue, Settings.LastLoginDate);
				Assert.Equal(T("SEduResetCacheApp"), Toasts.Last());

				sobre.ApagarNotificacoesCommand.Execute(null);
				// Deleting the local notices asks for confirmation first.
				Programa.Alerta().SetResult(true);
				Programa.Esperar(() => Toasts.Last() == T("SEduAcesseMenuNotificacoes"), "the notices to be deleted");
				Assert.Empty(notificacoes.Get(m => true));
			}
			finally
			{
				AndroidDevice.PackageName = null;
			}
		}

		// J35: the users database is kept offline and renewed on a later start (the session kept); asleep past the cache times the app logs in again and refreshes the
		// institution's data; a session the server refuses (password changed elsewhere) shows the login on resume, once.
		[Fact]
		public void SleepRefreshesTheSessionAndResumeAfterARefusedOneShowsTheLogin()
		{
			try
			{
				Programa.Entrar("carla.resp", "carla123");
				string banco = Path.Combine(SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().GetSQLitePath(), Common.DalberioConstants.LocalUsersDataBaseName);
				Programa.Esperar(() => File.Exists(banco) && Settings.LastSQLiteSyncDate == DateTime.Today, "the users database");

				Settings.LastSQLiteSyncDate = DateTime.Today.AddDays(-1); // the next day the app is opened again: session kept, database renewed
				File.Delete(banco);
				// The restart below begins with no activity, as a cold start does.
				SyviRia.Lib.Xamarin.Droid.MainActivity.instance = null;
				var aplicacao = new SyviRia.Dalberio.Droid.MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
				aplicacao.OnCreate();
				aplicacao.StartActivity(aplicacao.PackageManager.GetLaunchIntentForPackage(aplicacao.PackageName));
				Programa.Esperar(() => Programa.Tela is RootTabPage && Raiz.SelectedMenu?.AlreadyBind == true && File.Exists(banco), "the tabs and the users database");

				Settings.LastLoginDate = Settings.LastRunServiceDate = DateTime.Now.AddMinutes(-1); // the cache minutes have passed
				// Cleared so the wait below can tell the context menu was fetched again.
				Settings.MenuContextoApp = null;
				Application.Current.SendSleep();
				// After the new login LastLoginDate lies past the present moment. Being later than
				// now therefore means a fresh login, not the value set above.
				Programa.Esperar(() => Settings.LastLoginDate > DateTime.Now && Settings.MenuContextoApp?.Count > 0, "the session and data refreshed");
				Application.Current.SendResume();
				Assert.IsType<RootTabPage>(Programa.Tela);
				Assert.IsType<TimelineV2ViewModel>(Raiz.SelectedMenu);

				Sincronizado();
				// The password changes on the server only, so the next silent login with the
				// stored one is refused.
				Senha("carla.resp", "carla123", "carla999");
				Settings.LastLoginDate = DateTime.Now.AddMinutes(-1);
				Application.Current.SendSleep();
				Programa.Esperar(() => Settings.UserAccessExpired, "the refused session");
				Application.Current.SendResume();
				// The expired session is reported on resume and the login page is shown.
				Assert.Equal(T("SEduSessaoExpirada"), Aviso());
				Assert.IsType<LoginPage>(Programa.Tela);

				Application.Current.SendSleep(); // Home and back again: the login shown is enough
				Application.Current.SendResume();
				var login = (LoginViewModel)Programa.Tela.BindingContext;
				login.UsuarioLogin.Senha = "carla999";
				login.LoginCommand.Execute(null);
				Programa.Esperar(() => Programa.Tela is RootTabPage && Raiz.SelectedMenu?.AlreadyBind == true, "the tabs after one login");
				Sincronizado(); // no request of this session is left when the password is put back
				// No alert is left pending, so the expired session was reported only once.
				Assert.Empty(Xamarin.Forms.Internals.Dialogs.Pending);
			}
			finally
			{
				Senha("carla.resp", "carla999", "carla123");
			}
		}
	}
}
