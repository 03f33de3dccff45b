using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Android.Runtime;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.Page;
using SyviRia.Lib.Xamarin.Localization;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace SyviRia.Dalberio.Tests
{
	/// <summary>J28 academic portal, J29 library, J30 digital student card, J31 class check-in.</summary>
	public class AcademicoTests : IDisposable
	{
		/// <summary>
		/// xUnit makes a new instance for each test and calls Dispose after it, so each test closes
		/// the program it started.
		/// </summary>
		public void Dispose() => Programa.Encerrar();

		/// <summary>
		/// The cast throws unless the current screen is the RootTabPage, so use this only while the
		/// tabs are shown.
		/// </summary>
		static IRootTabViewModel Abas => (IRootTabViewModel)((RootTabPage)Programa.Tela).BindingContext;

		/// <summary>The tab of <typeparamref name="T"/>, once the permissions have shown it.</summary>
		static T Aba<T>()
		{
			// Menu can still be null before the permissions arrive; the ?. and == true keep the
			// wait polling instead of throwing.
			Programa.Esperar(() => Abas.Menu?.OfType<T>().Any() == true, "the tab " + typeof(T).Name);
			return Abas.Menu.OfType<T>().First();
		}

		static T Abrir<T>()
		{
			var aba = Aba<T>();
			// This only selects the tab and does not wait for its page; callers wait with Vista or
			// a view-model flag.
			Abas.SelectedMenuCommand.Execute(aba);
			return aba;
		}

		static T Vista<T>() where T : Element
		{
			T vista = null;
			// The assignment inside the predicate lets one wait both poll for the element and hand
			// it back.
			Programa.Esperar(() => (vista = Programa.Tela.Descendants().OfType<T>().FirstOrDefault()) != null, typeof(T).Name);
			return vista;
		}

		/// <summary>
		/// A label built from FormattedText has a null Text, so its spans are joined instead. A
		/// label with neither gives an empty string.
		/// </summary>
		static string[] Textos(Element e) => e.Descendants().OfType<Label>().Select(l => l.Text ?? string.Concat(l.FormattedText?.Spans.Select(s => s.Text) ?? new string[0])).ToArray();

		/// <summary>As the web view: runs the page's auto-post (DoPost's arguments into the form), follows the answer and shows the page reached.</summary>
		static string Portal(WebView web, out Uri endereco)
		{
			var html = ((HtmlWebViewSource)web.Source).Html;
			// The DoPost arguments are taken as written, so an escaped \' stays escaped in the
			// posted value.
			var valores = Regex.Matches(Regex.Match(html, @"DoPost\(([^)]*)\);").Groups[1].Value, @"'((?:\\'|[^'])*)'").Select(m => m.Groups[1].Value);
			var campos = Regex.Matches(html, @"name = '(\w+)'").Select(m => m.Groups[1].Value);
			// Zip pairs field names with arguments by position and stops at the shorter list, so
			// an extra name or argument is dropped without error.
			var resposta = new HttpClient().PostAsync(Regex.Match(html, @"action = '([^']*)'").Groups[1].Value,
				new FormUrlEncodedContent(campos.Zip(valores, KeyValuePair.Create))).Result;
			// HttpClient follows redirects by default, so this is the address finally reached, not
			// the action posted to.
			endereco = resposta.RequestMessage.RequestUri;
			// The app only reacts to a page it is told the web view reached, as a real web view
			// would report it.
			web.SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, endereco.ToString()));
			return resposta.Content.ReadAsStringAsync().Result;
		}

		// J28: a notice's action link opens the academic tab; its page logs the user into the portal and the portal's report card downloads.
		[Fact]
		public void NoticeLinkOpensThePortalLoggedInAndItsReportCardDownloads()
		{
			Programa.Entrar("ana.aluna", "ana123");
			var timeline = Aba<TimelineV2ViewModel>();
			Programa.Esperar(() => timeline.Mensagens.Any(m => m.Assunto == "Festa junina"), "the notice");
			timeline.SelecionarItemCommand.Execute(timeline.Mensagens.First(m => m.Assunto == "Festa junina"));
			Programa.Esperar(() => Programa.Tela.BindingContext is MessageViewModel, "the notice page");
			((MessageViewModel)Programa.Tela.BindingContext).ExecutarAcaoCommand.Execute(null);
			Programa.Esperar(() => Programa.Tela is RootTabPage && Abas.IsVisibleAcademico, "the portal");

			var web = ((RootTabPage)Programa.Tela).AcademicoWebView;
			// The auto-post must target the portal's home before the post is run.
			Assert.Contains("'Home/Index'", ((HtmlWebViewSource)web.Source).Html);
			var pagina = Portal(web, out var endereco);
			Assert.EndsWith("/Home/Index", endereco.AbsolutePath);
			Assert.Contains("Olá, Ana Souza", pagina);

			// The report card is taken to be the first link on the home page, resolved against the
			// address reached.
			var boletim = new Uri(endereco, Regex.Match(pagina, "href=\"([^\"]+)\"").Groups[1].Value);
			web.SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, boletim.ToString()));
			Programa.Esperar(() => AndroidDevice.StartedIntents.ToArray().Any(i => i.Type == "application/pdf" && $"{i.Data}".EndsWith("Boletim_RA0001.pdf")), "the report card");
			// The download must not move the web view off the portal page.
			Assert.Equal(endereco.ToString(), ((UrlWebViewSource)web.Source).Url);
			Assert.Empty(Dialogs.Pending);

			Abas.SelectedMenuCommand.Execute(timeline);
			Assert.False(Abas.IsVisibleAcademico);
		}

		// J28 refused: the password changed elsewhere, the portal refuses the stored one and the app asks to log in again.
		[Fact]
		public void PortalRefusingTheStoredPasswordAsksToLogInAgain()
		{
			Programa.Entrar("ana.aluna", "ana123");
			var timeline = Aba<TimelineV2ViewModel>();
			// The first sync runs with the stored password, so the change has to come after it.
			Programa.Esperar(() => !timeline.IsRefreshing && timeline.Mensagens.Count > 0, "the first sync"); // the password changes after it
			TrocarSenha("ana123", "ana456");
			try
			{
				Abrir<AcademicoViewModel>();
				Portal(((RootTabPage)Programa.Tela).AcademicoWebView, out var endereco);
				// The portal's refusal shows only as an errorCode in the query of the address it
				// redirects to.
				Assert.Contains("errorCode=", endereco.Query);
				Assert.Equal(SOLRITRATranslator.Instance["SEduSessaoExpirada"], Aviso());
				Programa.Esperar(() => Programa.Tela is LoginPage, "the login");
			}
			finally { TrocarSenha("ana456", "ana123"); }
		}

		/// <summary>Ana changes her password on another device.</summary>
		static void TrocarSenha(string atual, string nova) =>
			Assert.True(new HttpClient().PostAsync(Programa.Servidor + "/ChangePassword", new StringContent(
				$"{{\"CodUsuario\":\"ana.aluna\",\"Senha\":\"{atual}\",\"NovaSenha\":\"{nova}\"}}", System.Text.Encoding.UTF8, "application/json")).Result.IsSuccessStatusCode);

		// J29: the units and search fields of the library; a search that finds nothing says so; by author it lists the publications; one opens with its copies, reference and MARC fields.
		[Fact]
		public void LibrarySearchByAuthorOpensAPublicationWithItsCopies()
		{
			Programa.Entrar("ana.aluna", "ana123");
			var biblioteca = Abrir<ConsultaBibliotecaViewModel>();
			var pagina = Vista<ConsultaBibliotecaPage>();
			var seletores = pagina.Descendants().OfType<Picker>().ToArray();
			// The pickers are in page order: index 0 lists the units and index 1 the search
			// fields.
			Programa.Esperar(() => seletores[1].Items.Count == 3, "the search fields");
			Assert.Equal(new[] { "Biblioteca Central", "Biblioteca Infantil" }, seletores[0].Items);
			Assert.Equal(new[] { "Título", "Autor", "Assunto" }, seletores[1].Items);

			var busca = pagina.Descendants().OfType<SearchBar>().First();
			busca.Text = "machado";
			busca.OnSearchButtonPressed();
			// The default field is the title, so searching an author's name there finds nothing.
			Programa.Esperar(() => biblioteca.NenhumaPublicacao, "no result by title");
			Assert.Contains(SOLRITRATranslator.Instance["SEduNenhumResultado"], pagina.Descendants().OfType<Label>().Where(l => l.IsVisible).Select(l => l.Text));

			// Index 1 is "Autor" in the list asserted above.
			seletores[1].SelectedIndex = 1;
			busca.OnSearchButtonPressed();
			// The wait also covers the cover download, so SemImagem has turned false.
			Programa.Esperar(() => biblioteca.Publicacoes.Count == 2 && !biblioteca.Publicacoes[0].SemImagem, "the publications and the cover");
			Assert.Contains("Memórias Póstumas de Brás Cubas [Livro]", Textos(pagina));

			var primeira = pagina.Descendants().OfType<Frame>().First(f => f.BindingContext is PublicacaoBiblioteca p && p.Titulo == "Dom Casmurro");
			primeira.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(primeira);
			Programa.Esperar(() => Programa.Tela is PublicacaoBibliotecaPage, "the publication");
			var textos = Textos(Programa.Tela);
			Assert.Contains("Exemplares 101-2", textos);
			Assert.Contains("Emprestado", textos);
			Assert.Contains("ASSIS, Machado de. Dom Casmurro. Rio de Janeiro: Garnier, 1899.", textos);
			Assert.Contains("$a Dom Casmurro", textos);
		}

		// J30: a parent's digital cards, one per child, with the QR codes; the authenticity link opens the school's validation page.
		[Fact]
		public void ParentSeesBothChildrensCardsAndTheAuthenticityPageValidatesThem()
		{
			Programa.Entrar("carla.resp", "carla123");
			var carteirinha = Abrir<CarteirinhaDigitalViewModel>();
			Programa.Esperar(() => carteirinha.Carteirinhas.Count == 2, "the cards");
			// The cards are sorted here because the test does not rely on the order in which they
			// arrive.
			Assert.Equal(new[] { "Ana Souza", "Bruno Souza" }, carteirinha.Carteirinhas.Select(c => c.Nome).OrderBy(n => n));
			Assert.All(carteirinha.Carteirinhas, c => Assert.True(c.QrCode.Length > 0 && c.QrCodeValidacao.Length > 0));

			// the second card's QR and authenticity text open their popups with that card's data
			Programa.Esperar(() => !carteirinha.IsLoading, "the cards on screen");
			var pagina = Vista<CarteirinhaDigitalPage>();
			// Children 1 and 2 are the QR and authenticity popups, as the commands that open them
			// show below.
			var popups = pagina.Descendants().OfType<AbsoluteLayout>().First().Children;
			var toques = pagina.Descendants().OfType<Frame>().First(f => f.BindingContext == carteirinha.Carteirinhas[1])
				.Descendants().OfType<View>().SelectMany(v => v.GestureRecognizers.OfType<TapGestureRecognizer>()).ToList();
			// These commands do not use the sender, so null is passed.
			toques.Single(t => t.Command == carteirinha.MostrarQrCodePopupCommand).SendTapped(null);
			Assert.True(popups[1].IsVisible);
			Assert.Equal(carteirinha.Carteirinhas[1].QrCode, Imagem(popups[1]));
			popups[1].Descendants().OfType<Image>().Single().GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(null);
			Assert.False(popups[1].IsVisible);
			toques.Single(t => t.Command == carteirinha.ValidarAutenticidadePopupCommand).SendTapped(null);
			Assert.True(popups[2].IsVisible);
			Assert.Equal(carteirinha.Carteirinhas[1].QrCodeValidacao, Imagem(popups[2]));

			// The link below opens the validation of the current card, so the second card is made
			// current first.
			carteirinha.Position = 1;
			var link = Vista<CarteirinhaDigitalPage>().Descendants().OfType<Span>().SelectMany(s => s.GestureRecognizers.OfType<TapGestureRecognizer>()).First();
			// The queue is drained so that the next dequeue can only be the link opened by this
			// tap.
			while (Launcher.Opened.TryDequeue(out _)) { }
			link.SendTapped(null);
			Assert.True(Launcher.Opened.TryDequeue(out var validacao));
			Assert.Contains($"Carteirinha válida</h1><p>{carteirinha.Carteirinhas[1].Nome}", new HttpClient().GetStringAsync(validacao).Result);
		}

		static byte[] Imagem(View popup)
		{
			var imagem = new System.IO.MemoryStream();
			((StreamImageSource)popup.Descendants().OfType<Image>().Single().Source).Stream(default).Result.CopyTo(imagem);
			return imagem.ToArray();
		}

		// J30/J31 tabs follow the permissions: a student without the check-in permission has only his own card.
		[Fact]
		public void StudentWithoutCheckInPermissionHasOnlyHisCard()
		{
			Programa.Entrar("bruno.aluno", "bruno123");
			var carteirinha = Abrir<CarteirinhaDigitalViewModel>();
			Programa.Esperar(() => carteirinha.Carteirinhas.Count > 0, "his card");
			Assert.Equal("Bruno Souza", Assert.Single(carteirinha.Carteirinhas).Nome);
			Assert.DoesNotContain(Abas.Menu, m => m is ICheckInAulaViewModel);
		}

		// J31: location permission and position → server time → encrypted location → server token handed to the portal's check-in page.
		[Fact]
		public void StudentChecksInFromTheClassroom()
		{
			Programa.Entrar("ana.aluna", "ana123");
			Localizacao(true, -23.5506, -46.6334);
			var (checkIn, web, scripts) = AbrirCheckIn();

			// Any current fragment is dropped before the portal's check-in route is appended.
			web.SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, checkIn.Url.Split('#')[0] + "#/portal/check-in-class"));
			Programa.Esperar(() => scripts.Any(s => s.StartsWith("var token")), "the token in the portal");
			// The latitude and longitude and the accuracy of 5 set by Localizacao all appear in
			// the address handed to the portal.
			Assert.EndsWith("portal/check-in-class/1|1|1|RA0001/-23.5506/-46.6334/5/0/0/0", ((UrlWebViewSource)web.Source).Url);
			Assert.Empty(Dialogs.Pending);
		}

		// J31 refused: without the location permission its message; away from every class the server's refusal.
		[Fact]
		public void CheckInRefusedWithoutPermissionOrAwayFromTheClass()
		{
			Programa.Entrar("ana.aluna", "ana123");
			try
			{
				Localizacao(false, -23.5506, -46.6334);
				var (checkIn, web, scripts) = AbrirCheckIn();
				var portal = checkIn.Url.Split('#')[0] + "#/portal/check-in-class";
				web.SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, portal));
				Assert.Equal(SOLRITRATranslator.Instance["SEduServicoLocalizacaoDesativado"], Aviso());

				Localizacao(true, -22.9068, -43.1729);
				(checkIn, web, scripts) = AbrirCheckIn();
				web.SendNavigating(new WebNavigatingEventArgs(WebNavigationEvent.NewPage, null, portal));
				Assert.Equal("Você não está no local de nenhuma aula para fazer o check-in.", Aviso());
				Assert.DoesNotContain(scripts, s => s.StartsWith("var token"));
			}
			finally { Permissions.UserAnswer = p => true; }
		}

		static string Aviso()
		{
			var aviso = Programa.Alerta();
			// The alert is answered so the app can go on (for example to the login page). Its
			// message is still readable afterwards.
			aviso.SetResult(true);
			return aviso.Message;
		}

		/// <summary>The device's location permission (not asked yet on this device: granted or refused when asked) and position.</summary>
		static void Localizacao(bool permitida, double latitude, double longitude)
		{
			Permissions.UserAnswer = p => permitida;
			// Clearing the grants makes the next request ask again, so that UserAnswer decides it.
			foreach (var p in new Permissions.LocationWhenInUse().RequiredPermissions) Permissions.Granted.TryRemove(p.androidPermission, out _);
			Geolocation.Current = new Location(latitude, longitude) { Accuracy = 5 };
		}

		/// <summary>Opens the check-in tab (the portal logs in) and listens to the scripts the app runs in its web view.</summary>
		static (CheckInAulaViewModel, WebView, ConcurrentQueue<string>) AbrirCheckIn()
		{
			var checkIn = Abrir<CheckInAulaViewModel>();
			Programa.Esperar(() => checkIn.CheckInAulaIsVisible, "the portal's external login");
			var web = Vista<CheckInAulaPage>().Descendants().OfType<WebView>().First();
			var scripts = new ConcurrentQueue<string>();
			// The handler answers as a script that returns nothing. The queue is read by the waits
			// while the handler fills it.
			web.EvaluateJavaScriptRequested += s => { scripts.Enqueue(s); return Task.FromResult<string>(null); };
			return (checkIn, web, scripts);
		}
	}
}
