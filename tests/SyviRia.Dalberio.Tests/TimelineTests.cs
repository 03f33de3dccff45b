/*
 * End-to-end tests of the timeline tab that act only through the live page tree. Each test logs in
 * through Programa, usually against a fresh server, and waits for the timeline view model to
 * settle. It then finds views in Tela and fires their taps, clicks or row taps, as a user would.
 * Commands run asynchronously and navigation replaces Tela, so every outcome is awaited with
 * Programa.Esperar polling a condition. Alerts are answered through Programa.Alerta. Side effects
 * are read from Launcher.Opened, Permissions, AndroidDevice.StartedIntents and the clipboard.
 */
using System;
using System.Linq;
using System.Windows.Input;
using Android.Runtime;
using SyviRia.Dalberio.Model.Enums;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.Views.Components;
using SyviRia.Dalberio.Views.Page;
using SyviRia.Lib.Xamarin.Localization;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xunit;

namespace SyviRia.Dalberio.Tests
{
	public class TimelineTests : IDisposable
	{
		/// <summary>
		/// xUnit creates a new instance for each test and disposes it afterwards, so
		/// Programa.Encerrar runs after every test, whether it passed or failed.
		/// </summary>
		public void Dispose() => Programa.Encerrar();

		static SOLRITRATranslator T => SOLRITRATranslator.Instance;
		static Page Tela => Programa.Tela;
		/// <summary>
		/// Returns null when Tela's tree holds no TimelineV2Page, and several waits below use
		/// Timeline() != null as the sign of being back on the timeline.
		/// </summary>
		static TimelineV2Page Timeline() => Tela.Descendants().OfType<TimelineV2Page>().FirstOrDefault();
		static ListView Lista() => Timeline().FindByName<ListView>("listViewItem");
		/// <summary>
		/// Keeps the order of vm.Mensagens, so the array comparisons also check the ordering.
		/// </summary>
		static string[] Assuntos(TimelineV2ViewModel vm) => vm.Mensagens.Select(m => m.Assunto).ToArray();
		/// <summary>
		/// First throws when no notice has that subject, which fails the test at once instead of
		/// returning false.
		/// </summary>
		static bool Lida(TimelineV2ViewModel vm, string assunto) => vm.Mensagens.First(m => m.Assunto == assunto).MensagemLida;

		/// <summary>Logs in (against a new server unless told); the timeline tab shows its <paramref name="n"/> notices.</summary>
		static TimelineV2ViewModel Entrar(string usuario = "carla.resp", string senha = "carla123", int n = 5, bool novoServidor = true)
		{
			// With novoServidor false the server keeps what earlier logins in the same test did,
			// such as reads and poll answers.
			if (novoServidor) Programa.NovoServidor();
			Programa.Entrar(usuario, senha);
			Programa.Esperar(() => Timeline() != null, "the timeline tab");
			var vm = (TimelineV2ViewModel)Timeline().BindingContext;
			// Waits for both the refresh to end and the count to reach n, so n must be the number
			// of notices that user sees or the wait fails.
			Programa.Esperar(() => !vm.IsRefreshing && vm.Mensagens.Count == n, "the notices");
			return vm;
		}

		static MessageViewModel Abrir(TimelineV2ViewModel vm, string assunto)
		{
			// The row index is the subject's position in vm.Mensagens, which assumes the rows
			// follow that order; an unknown subject gives -1.
			Lista().NotifyRowTapped(Array.IndexOf(Assuntos(vm), assunto));
			// Requires the context to be a MessageViewModel for this subject whose image has
			// finished loading, so a previous notice page is not returned.
			Programa.Esperar(() => Tela.BindingContext is MessageViewModel m && m.MsgIndividual.Mensagem.Assunto == assunto && !m.LoadingImage, "the notice");
			return (MessageViewModel)Tela.BindingContext;
		}

		static void Tocar(Func<View, bool> qual)
		{
			// Takes the first matching view in tree order and fires only its first
			// TapGestureRecognizer; First throws when nothing matches.
			var view = Tela.Descendants().OfType<View>().First(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any() && qual(v));
			view.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(view);
		}

		/// <summary>
		/// Matching on the binding context as well picks one row among views that share the same
		/// command, as the filter items do.
		/// </summary>
		static void Tocar(ICommand comando, object item = null) =>
			Tocar(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any(t => t.Command == comando) && (item == null || v.BindingContext == item));

		/// <summary>
		/// SendClicked runs the button's Command as a real click would; First throws when no button
		/// is bound to that command.
		/// </summary>
		static void Botao(ICommand comando) => Tela.Descendants().OfType<Button>().First(b => b.Command == comando).SendClicked();

		static TimelineFiltroV2ViewModel Filtro()
		{
			Tocar(v => v is Label l && l.Text == SyviRia.Lib.Xamarin.Forms.View.Controls.SOLRITRALabelIcons.Filtro);
			// Besides the categories, no loading dialog may remain, since the filter fills its
			// groups behind one.
			Programa.Esperar(() => Tela.BindingContext is TimelineFiltroV2ViewModel f && f.GrupoCategoria != null
				&& ((Acr.UserDialogs.UserDialogsImpl)Acr.UserDialogs.UserDialogs.Instance).Loadings.Count == 0, "the filter loaded");
			return (TimelineFiltroV2ViewModel)Tela.BindingContext;
		}

		static void Voltar(Func<bool> tela)
		{
			// The returned task is not awaited; the wait on tela is what confirms the pop
			// finished.
			Application.Current.MainPage.Navigation.PopAsync();
			Programa.Esperar(tela, "the page before");
		}

		/// <summary>Answers the next alert; checks its text when given.</summary>
		static string Alerta(string mensagem, bool resposta = true)
		{
			var alerta = Programa.Alerta();
			// The answer is set before the text check, so the code awaiting the dialog goes on
			// even if the assertion fails.
			alerta.SetResult(resposta);
			if (mensagem != null) Assert.Equal(mensagem, alerta.Message);
			// The text is returned so callers can check part of it or reuse it.
			return alerta.Message;
		}

		// J6: a parent's timeline: the family's and the school's notices, newest first, unread, with their images.
		[Fact]
		public void ParentSeesTheFamilysNoticesNewestFirst()
		{
			var vm = Entrar();

			Assert.Equal(new[] { "Biblioteca: devolução", "Boleto disponível", "Passeio ao museu", "Festa junina", "Início do semestre" }, Assuntos(vm));
			// Checks the rendered first row, not only the view model, so the item template must
			// show the subject.
			Assert.Contains(Lista().TemplatedItems[0].Descendants().OfType<Label>(), l => l.Text == "Biblioteca: devolução");
			Assert.All(vm.Mensagens, m => Assert.False(m.MensagemLida));
			Assert.Equal(new[] { "Festa junina", "Início do semestre" }, vm.Mensagens.Where(m => m.ImagemVisible).Select(m => m.Assunto));
		}

		// J7: advanced filter: exclusive pairs, categories with counts, "between dates" checks, apply, reopen, clear.
		[Fact]
		public void FilterKeepsTheChosenNoticesRefusesWrongDatesAndClears()
		{
			var vm = Entrar();
			var filtro = Filtro();
			// Looks up a selectable item in the message-type and period groups by its enum value;
			// First throws if it is missing.
			Func<FiltroTimelineV2Enum, object> item = f => filtro.GrupoMensagem.Concat(filtro.GrupoPeriodo).First(i => i.Filtro == f);
			// The subtitle ends with the category's notice count, here one event notice.
			Assert.Contains(filtro.GrupoCategoria, c => c.Titulo == "Eventos" && c.SubTitulo.EndsWith(": 1"));
			Assert.Contains(filtro.GrupoCategoria, c => c.Titulo == "Financeiro"); // the parent's own notice
			Tocar(filtro.FiltroSelecionadoCommand, item(FiltroTimelineV2Enum.eMensagem));
			Tocar(filtro.FiltroSelecionadoCommand, item(FiltroTimelineV2Enum.eEnquete));
			Tocar(filtro.FiltroSelecionadoCommand, item(FiltroTimelineV2Enum.eUltimos7Dias));
			// Choosing eEnquete after eMensagem replaces it, so only the poll type and the
			// seven-day period stay chosen.
			Assert.Equal(2, filtro.GrupoMensagem.Concat(filtro.GrupoPeriodo).Count(i => i.Selecionado));
			Botao(filtro.AplicarCommand);
			Programa.Esperar(() => Timeline() != null && Assuntos(vm).SequenceEqual(new[] { "Passeio ao museu" }), "the polls of the week");

			filtro = Filtro();
			Tocar(filtro.FiltroSelecionadoCommand, item(FiltroTimelineV2Enum.eEnquete));
			Tocar(filtro.FiltroSelecionadoCommand, item(FiltroTimelineV2Enum.eEntreDatas));
			Tocar(filtro.FiltroSelecionadoCommand, item(FiltroTimelineV2Enum.eMensagem));
			Tocar(filtro.FiltroSelecionadoCommand, item(FiltroTimelineV2Enum.eMensagem));
			Assert.True(filtro.PeriodoDataSelecionado); // the dates stay shown while "between dates" is chosen
			// An end date after today is refused with an alert, and the filter page stays open.
			filtro.DataFim = DateTime.Today.AddDays(1);
			Botao(filtro.AplicarCommand);
			Alerta(T["SEduValidDataFinalMaiorQueDataAtual"]);
			filtro.DataInicio = DateTime.Today;
			// A start date later than the end date is refused with the second validation alert.
			filtro.DataFim = DateTime.Today.AddDays(-2);
			Botao(filtro.AplicarCommand);
			Alerta(T["SEduValidDataInicialMaiorOuIgualDataFinal"]);
			// From two days ago to yesterday, two notices fall in the window.
			filtro.DataInicio = DateTime.Today.AddDays(-2);
			filtro.DataFim = DateTime.Today.AddDays(-1);
			Botao(filtro.AplicarCommand);
			Programa.Esperar(() => Timeline() != null && Assuntos(vm).SequenceEqual(new[] { "Passeio ao museu", "Festa junina" }), "the notices between the dates");

			filtro = Filtro();
			// The first press clears the chosen period; the wait after the second press expects
			// the timeline back with all five notices.
			Botao(filtro.LimparCommand);
			Assert.DoesNotContain(filtro.GrupoPeriodo, i => i.Selecionado);
			Botao(filtro.LimparCommand);
			Programa.Esperar(() => Timeline() != null && vm.Mensagens.Count == 5, "the whole timeline");
		}

		// J9: the banners of the user's context; a tap opens the banner's link.
		[Fact]
		public void BannerTapOpensItsLink()
		{
			var vm = Entrar();
			Programa.Esperar(() => vm.Banners.Count > 0, "the banners");
			Assert.Equal(new[] { "Reunião de pais" }, vm.Banners.Select(b => b.Titulo));
			// Cleared first so the wait can only be met by a link this tap opens.
			Launcher.Opened.Clear();

			Tocar(v => v is Image && v.BindingContext == vm.Banners[0]);

			// Compares AbsoluteUri with the Link string, so the link must already be in absolute
			// form.
			Programa.Esperar(() => Launcher.Opened.Any(u => u.AbsoluteUri == vm.Banners[0].Link), "the banner's link");
		}

		// J10: open a notice: text, zoom, read; attachments downloaded, then opened or zoomed; delete it.
		[Fact]
		public void OpeningANoticeReadsItShowsItsAttachmentsAndDeletesIt()
		{
			var vm = Entrar();
			var msg = Abrir(vm, "Festa junina");
			Assert.Contains(Tela.Descendants().OfType<Label>(), l => l.Text.StartsWith("Nossa festa junina"));
			// The read mark arrives asynchronously after the notice opens, hence the wait.
			Programa.Esperar(() => Lida(vm, "Festa junina"), "the notice read");
			Tocar(msg.MessageImageZoomDoubleTapCommand);
			Programa.Esperar(() => Tela is ZoomImagePage, "the zoomed image");
			Voltar(() => Tela is MessagePage);

			Tocar(msg.AnexoCommand);
			// LstAttachments stays null until the attachment tap has loaded it.
			Programa.Esperar(() => msg.LstAttachments?.Count == 2, "the attachments");
			var anexos = Tela.Descendants().OfType<ListView>().First(l => l.ItemsSource == msg.LstAttachments);
			// The first tap on a row downloads the file; a second tap on a saved PDF starts an
			// Android intent, and the list is cleared first so only that intent counts.
			anexos.NotifyRowTapped(0);
			Programa.Esperar(() => msg.LstAttachments[0].IsSaved, "the PDF downloaded");
			AndroidDevice.StartedIntents.Clear();
			anexos.NotifyRowTapped(0);
			Programa.Esperar(() => AndroidDevice.StartedIntents.Count > 0, "the PDF opened");
			anexos.NotifyRowTapped(1);
			Programa.Esperar(() => msg.LstAttachments[1].IsSaved, "the picture downloaded");
			// A saved picture opens in the zoom page instead of an intent.
			anexos.NotifyRowTapped(1);
			Programa.Esperar(() => Tela is ZoomImagePage, "the picture zoomed");
			Voltar(() => Tela is MessagePage);

			Tocar(msg.ExcluirMensagemCommand);
			Alerta(null);
			Programa.Esperar(() => Timeline() != null && !Assuntos(vm).Contains("Festa junina"), "the timeline without it");
			// Pull to refresh reloads from the server, so four notices show the deletion was kept
			// there.
			Lista().SendRefreshing();
			Programa.Esperar(() => !vm.IsRefreshing && vm.Mensagens.Count == 4, "the refreshed timeline");
			Assert.DoesNotContain("Festa junina", Assuntos(vm));
		}

		// J10: a notice's actions: copy the boleto line, add to the calendar (permission asked), run the action link.
		[Fact]
		public void NoticeActionsCopyTheLineAddToCalendarAndOpenTheAcademicArea()
		{
			var vm = Entrar();
			var msg = Abrir(vm, "Boleto disponível");
			Tocar(msg.CopidarIPTECommand);
			// The alert shows the boleto's digitable line, and the same text must be on the
			// Android clipboard.
			var linha = Alerta("00190.00009 01000.000107 00000.010049 1 00000000069000");
			Assert.Equal(linha, ((Android.Content.ClipboardManager)Android.App.Application.Context.GetSystemService(Android.Content.Context.ClipboardService)).Text);

			// With no granted permissions the calendar command must ask, and this answer denies
			// it.
			Permissions.Granted.Clear();
			Permissions.UserAnswer = p => false;
			try
			{
				Tocar(msg.AdicionarAoCalendarioCommand);
				Alerta(T["SEduSemPermissaoAgendaAdicionarEvento"], false);
			}
			finally { Permissions.UserAnswer = p => true; }
			Launcher.Opened.Clear();
			Tocar(msg.AdicionarAoCalendarioCommand); // asked again, the user allows
			Alerta(T["SEduAlertaAdicionarMensagemComoEvento"]);
			// Success is seen as the Android calendar events URI passed to Launcher.
			Programa.Esperar(() => Launcher.Opened.Any(u => u.AbsoluteUri.StartsWith("content://com.android.calendar/events/")), "the event in the calendar");

			Voltar(() => Timeline() != null);
			msg = Abrir(vm, "Festa junina");
			Tocar(msg.ExecutarAcaoCommand);
			// The action link switches to the root tabs with the academic area shown.
			Programa.Esperar(() => Tela.BindingContext is RootTabViewModel r && r.IsVisibleAcademico, "the academic area");
		}

		// J10/J6/J9 rules: only the user's own (or the school's) notices get read; a student sees hers and the school's, and the school's banners when she has none.
		[Fact]
		public void ParentReadingAChildsNoticeLeavesItUnread()
		{
			var vm = Entrar();
			Abrir(vm, "Biblioteca: devolução");
			Voltar(() => Timeline() != null);
			Abrir(vm, "Boleto disponível");
			Voltar(() => Timeline() != null && Lida(vm, "Boleto disponível"));
			// The child's notice opened by the parent stays unread, while the parent's own boleto
			// was marked read.
			Assert.False(Lida(vm, "Biblioteca: devolução"));

			// Same server, the student account: four notices, without the parent's boleto, and the
			// library notice still unread for her.
			vm = Entrar("ana.aluna", "ana123", 4, false);
			Assert.DoesNotContain("Boleto disponível", Assuntos(vm));
			Assert.False(Lida(vm, "Biblioteca: devolução"));
			// She has no banners of her own, so the school's two are shown, in this order.
			Programa.Esperar(() => vm.Banners.Count == 2, "the school's banners");
			Assert.Equal(new[] { "Matrículas abertas", "Feira de ciências" }, vm.Banners.Select(b => b.Titulo));
		}

		// J11: answer a poll; a second answer is refused on this device (its answer kept) and on another one (by the server).
		[Fact]
		public void AnsweringAPollOnceThenASecondAnswerIsRefused()
		{
			var vm = Entrar();
			var msg = Abrir(vm, "Passeio ao museu");
			var opcoes = Tela.Descendants().OfType<OpcoesEnqueteListView>().Single();
			Assert.Equal(2, opcoes.TemplatedItems.Count);
			opcoes.NotifyRowTapped(0);
			Tocar(msg.ConfirmarEnqueteCommand);
			// The confirmation text ends with the chosen option, here "Sim" from the first row.
			Assert.EndsWith("Sim", Alerta(null));
			Programa.Esperar(() => Timeline() != null, "back to the timeline");

			msg = Abrir(vm, "Passeio ao museu");
			Tela.Descendants().OfType<OpcoesEnqueteListView>().Single().NotifyRowTapped(1);
			Tocar(msg.ConfirmarEnqueteCommand);
			// A second answer on this device is refused and the alert names the answer already
			// given.
			Alerta(string.Format(T["SEduLabelEnqueteJaResondida"], "Sim"));

			// A new login on the same server sends the other answer to the server, which refuses
			// it.
			vm = Entrar(novoServidor: false);
			msg = Abrir(vm, "Passeio ao museu");
			Tela.Descendants().OfType<OpcoesEnqueteListView>().Single().NotifyRowTapped(1);
			Tocar(msg.ConfirmarEnqueteCommand);
			Alerta(T["SEduLabelEnqueteEnqueteErroEnvioRespota"]);
			// After the send error the notice page stays open instead of returning to the
			// timeline.
			Assert.IsType<MessagePage>(Tela);
		}
	}
}
