/*
 * End-to-end tests of the daily agenda, driven through the running app. Each test logs in through
 * Programa, opens the agenda tab and works the pages through their controls, commands and
 * bindings. A parent views a child's day and sends notes. A teacher picks a class or student,
 * answers events, saves them and releases them. The helpers find only visible elements, tap them
 * as a user would, answer alerts and wait on view-model flags such as IsRunning before reading the
 * screen. The tests depend on one another only through server state, so their assertions assume
 * the notes and answers earlier tests left there.
 */
using System;
using System.Linq;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Dalberio.Views.Page;
using SyviRia.Lib.Xamarin.Localization;
using Xamarin.Forms;
using Xunit;

namespace SyviRia.Dalberio.Tests
{
	// The server keeps its state between tests: the family's notes use "Medicamento" (J12) and "Recado para o
	// professor" (rules); the teacher answers "Sono" (J13) and "Alimentação" (J14).
	public class AgendaTests : IDisposable
	{
		/// <summary>
		/// xUnit builds a new instance for each test and disposes it afterwards, so
		/// Programa.Encerrar runs after every test, including one that fails.
		/// </summary>
		public void Dispose() => Programa.Encerrar();

		/// <summary>
		/// Expected texts are looked up by key through the same translator the app uses, so the
		/// assertions follow the app's own wording.
		/// </summary>
		static string T(string chave) => SOLRITRATranslator.Instance[chave];

		/// <summary>
		/// An element counts only if it and every VisualElement above it has IsVisible; non-visual
		/// elements pass through, and the null above the root ends the walk as true. A visible
		/// Label inside a hidden StackLayout gives false.
		/// </summary>
		static bool Visivel(Element e) => e == null || (!(e is VisualElement v) || v.IsVisible) && Visivel(e.Parent);

		/// <summary>
		/// Joins the non-empty texts of visible labels, editors and buttons with "|". Callers use
		/// string.Contains on the result, so a check matches a substring: "Agenda Diária" also
		/// matches inside "Agenda Diária - Agenda Infantil - MAT-A".
		/// </summary>
		static string Textos(Element raiz) => string.Join("|", raiz.Descendants().Where(Visivel)
			.Select(e => e is Label l ? l.Text ?? l.FormattedText?.ToString() : e is Editor ed ? ed.Text : (e as Button)?.Text)
			.Where(t => !string.IsNullOrEmpty(t)));

		/// <summary>Taps the visible button or label showing <paramref name="texto"/>.</summary>
		static void Tocar(Element raiz, string texto)
		{
			// Matches the whole text exactly and takes the first visible match in Descendants
			// order; First throws if nothing matches.
			var alvo = (View)raiz.Descendants().Where(Visivel).First(e => (e as Button)?.Text == texto || (e as Label)?.Text == texto);
			// A button gets a click. A label gets every tap recognizer fired with itself as
			// sender, so a label with no recognizer does nothing and does not fail.
			if (alvo is Button botao) botao.SendClicked();
			else foreach (var toque in alvo.GestureRecognizers.OfType<TapGestureRecognizer>()) toque.SendTapped(alvo);
		}

		static void Alerta(string mensagem)
		{
			var alerta = Programa.Alerta();
			// The alert is answered before the message is compared, so the app's awaiting code
			// goes on even when the assertion fails.
			alerta.SetResult(true);
			Assert.Equal(mensagem, alerta.Message);
		}

		static P Pagina<P>() where P : Element
		{
			P pagina = null;
			// The lambda stores each match it tests, so once the wait succeeds pagina already
			// holds the page that satisfied it, with no second search.
			Programa.Esperar(() => (pagina = Programa.Tela.Descendants().OfType<P>().FirstOrDefault()) != null, typeof(P).Name);
			return pagina;
		}

		static AgendaBaseViewModel AbrirAgenda(string usuario, string senha)
		{
			Programa.Entrar(usuario, senha);
			// Assumes the screen after login is the tab root; any other BindingContext makes this
			// cast throw.
			var root = (RootTabViewModel)Programa.Tela.BindingContext;
			// The agenda tab may not be in Menu right after login, so the test waits for it before
			// selecting it.
			Programa.Esperar(() => root.Menu.Any(m => m is AgendaBaseViewModel), "the agenda tab");
			var aba = root.Menu.First(m => m is AgendaBaseViewModel);
			root.SelectedMenuCommand.Execute(aba);
			// The concrete type depends on who logged in: the parent's page is bound to an
			// AgendaAlunoViewModel, the teacher's tab exposes an AgendaFiltroProfessorViewModel.
			return (AgendaBaseViewModel)aba;
		}

		/// <summary>The parent's agenda tab with the child's day loaded.</summary>
		static AgendaAlunoPage AbrirDiaDoFilho()
		{
			AbrirAgenda("carla.resp", "carla123");
			var pagina = Pagina<AgendaAlunoPage>();
			var vm = (AgendaAlunoViewModel)pagina.BindingContext;
			// Both conditions are needed: the day's item must exist, and IsRunning must be false
			// so that no load is still replacing the timeline.
			Programa.Esperar(() => vm.AgendaTimelineViewModel.AgendaItem != null && !vm.IsRunning, "the child's day");
			return pagina;
		}

		/// <summary>The teacher's agenda tab: picks the student of the agenda class and continues.</summary>
		static AgendaFiltroProfessorPage AbrirAluno()
		{
			var filtro = (AgendaFiltroProfessorViewModel)AbrirAgenda("daniel.prof", "daniel123").AgendaFiltroProfessorViewModel;
			var pagina = Pagina<AgendaFiltroProfessorPage>();
			// The class label proves the classes reached the screen; IsRunning false makes Turmas
			// safe to index.
			Programa.Esperar(() => Textos(pagina).Contains("Agenda Diária - Agenda Infantil - MAT-A") && !filtro.IsRunning, "the classes");
			return pagina;
		}

		static void Continuar(AgendaFiltroProfessorPage pagina)
		{
			// Continue with nothing selected raises an alert instead of navigating, so the rules
			// test taps the button itself rather than calling this.
			Tocar(pagina, T("SEduContinuar"));
			Programa.Esperar(() => Programa.Tela is AgendaProfessorPage, "the agenda page");
		}

		/// <summary>Checks the event and waits for its actions.</summary>
		static AgendaEventoPage Marcar(Element raiz, string evento)
		{
			// Takes the first event page under raiz; the parent's and the teacher's screens each
			// hold one.
			var pagina = raiz.Descendants().OfType<AgendaEventoPage>().First();
			var vm = (AgendaEventoViewModel)pagina.BindingContext;
			// Written as `?.Any(...) == true`, a null EventosAgenda counts as not loaded yet
			// instead of throwing.
			Programa.Esperar(() => vm.EventosAgenda?.Any(e => e.Titulo == evento) == true, evento);
			var item = vm.EventosAgenda.First(e => e.Titulo == evento);
			// Checking the event loads its actions. The wait requires IsCollapsed to be true,
			// running to be over and at least one action present.
			vm.CheckedEventoCommand.Execute(item);
			Programa.Esperar(() => item.IsCollapsed && !item.IsRunning && item.AcoesEventoAgenda?.Count > 0, "the actions of " + evento);
			return pagina;
		}

		/// <summary>The controls of the actions shown (one per action, by type).</summary>
		static ContentView[] Acoes(Element pagina) => pagina.Descendants().OfType<ContentView>()
			.Where(c => c.BindingContext is AgendaAcaoBaseItem && c.ControlTemplate != null && Visivel(c)).ToArray();

		// J12: the child's day, a note (medicine) to the teacher that joins the day, another date.
		[Fact]
		public void ParentSeesTheChildsDayAndSendsANoteToTheTeacher()
		{
			var pagina = AbrirDiaDoFilho();
			var dia = pagina.Descendants().OfType<AgendaTimelinePage>().First();
			Assert.Contains("Bruno Souza", Textos(pagina));
			Assert.Contains("Agenda Diária", Textos(pagina));
			Assert.Contains("Alimentação", Textos(dia));
			Assert.Contains("Comeu tudo!", Textos(dia));

			Tocar(pagina, T("SEduRecadoAgenda"));
			// Medicamento is the event this test uses; its form asks for the medicine and dose and
			// a time.
			var recado = Marcar(pagina, "Medicamento");
			Assert.Contains("Remédio e dose", Textos(recado));
			// Only the first visible editor and time picker are filled, because hidden controls of
			// other action types may also be on the page.
			recado.Descendants().OfType<Editor>().First(Visivel).Text = "Xarope 5 ml";
			recado.Descendants().OfType<TimePicker>().First(Visivel).Time = new TimeSpan(14, 0, 0);
			Tocar(pagina, T("SEduEnviarRecadoAgenda"));
			Alerta(T("SEduRecadoEnviadoAgenda"));
			// Cancel leaves the note form, and the day then shows the note that was sent.
			Tocar(pagina, T("SEduCaptionCancelar"));
			Programa.Esperar(() => Textos(dia).Contains("Xarope 5 ml"), "the note in the day");
			// "14:00" is a substring check on the joined texts, so it passes wherever the time is
			// written in the day.
			Assert.Contains("14:00", Textos(dia));

			// Setting the date to yesterday reloads the day, which should then show the
			// empty-result text and none of today's entries.
			pagina.Descendants().OfType<DatePicker>().First().Date = DateTime.Today.AddDays(-1);
			Programa.Esperar(() => Textos(dia).Contains(T("SEduNenhumResultado")), "an empty day");
			Assert.DoesNotContain("Comeu tudo!", Textos(dia));
		}

		// J13: the teacher picks the student, answers an event and releases it: it comes back read-only.
		[Fact]
		public void TeacherFillsTheAgendaOfAStudentAndReleasesIt()
		{
			var filtro = AbrirAluno();
			var vm = (AgendaFiltroProfessorViewModel)filtro.BindingContext;
			// Expands the first class and checks only its first student, unlike the next test,
			// which checks the whole class.
			vm.CollapsedTurmaCommand.Execute(vm.Turmas[0]);
			vm.CheckedAlunoCommand.Execute(vm.Turmas[0].Alunos[0]);
			Continuar(filtro);
			Assert.Contains("Bruno Souza", Textos(Programa.Tela));

			var sono = Marcar(Programa.Tela, "Sono");
			// Tapped inside the Sono page, so the option found is that event's, not another
			// event's.
			Tocar(sono, T("SEduOpcaoNaoEventoAgenda"));
			sono.Descendants().OfType<TimePicker>().First().Time = new TimeSpan(13, 30, 0);
			Tocar(Programa.Tela, T("SEduLiberarEventos"));
			Alerta(T("SEduEventosLiberadosAgenda"));

			// Checking again reloads the event from the server; after the release both actions
			// come back disabled, with the time and the No answer kept.
			Marcar(Programa.Tela, "Sono");
			Assert.Equal(new[] { false, false }, Acoes(sono).Select(a => a.IsEnabled));
			Assert.Equal(new TimeSpan(13, 30, 0), sono.Descendants().OfType<TimePicker>().First().Time);
			Assert.False(((AgendaAcaoSimNaoItem)Acoes(sono)[0].BindingContext).IsSelectedYes);
		}

		// J14: a control per action type; sent answers read-only; an answer saved stays editable until released.
		[Fact]
		public void AnEventShowsAControlPerActionTypeAndSavesTheAnswers()
		{
			var filtro = AbrirAluno();
			var vm = (AgendaFiltroProfessorViewModel)filtro.BindingContext;
			// Checks the whole class, so the later pages act on all of its students.
			vm.CheckedTurmaCommand.Execute(vm.Turmas[0]);
			Continuar(filtro);
			var pagina = Marcar(Programa.Tela, "Alimentação");
			var acoes = Acoes(pagina);
			Assert.Equal(new[] { "Almoço", "Lanche", "Observação" }, acoes.Select(c => ((AgendaAcaoBaseItem)c.BindingContext).Titulo));
			// Almoço comes back disabled because it was already sent; Lanche and Observação are
			// still open.
			Assert.Equal(new[] { false, true, true }, acoes.Select(c => c.IsEnabled));
			Assert.Equal(3, acoes[1].Descendants().OfType<Image>().Count());
			Assert.Equal("Comeu tudo!", Textos(acoes[2]));

			// Of the three option images of Lanche, the middle one is tapped, with itself as
			// sender, as the recognizer expects.
			var neutro = acoes[1].Descendants().OfType<Image>().ElementAt(1);
			neutro.GestureRecognizers.OfType<TapGestureRecognizer>().Single().SendTapped(neutro);
			Tocar(Programa.Tela, T("SEduCaptionSalvar"));
			Alerta(T("SEduEventosSalvosAgenda"));
			Marcar(Programa.Tela, "Alimentação");
			// After the save and the reload, the chosen image is shown at full opacity, and Lanche
			// stays enabled because saving does not release it.
			Assert.Equal(1d, neutro.Opacity);
			Assert.True(acoes[1].IsEnabled);

			// The pop is not awaited; Pagina then waits until the filter page is found again.
			Programa.Tela.Navigation.PopAsync();
			Tocar(Pagina<AgendaFiltroProfessorPage>(), T("SEduLiberarEventos"));
			Alerta(T("SEduEventosLiberadosAgenda"));
			// Reuses the filter page object found at the start; after the release only Observação
			// stays enabled.
			Continuar(filtro);
			Assert.Equal(new[] { false, false, true }, Acoes(Marcar(Programa.Tela, "Alimentação")).Select(c => c.IsEnabled));
		}

		// Rules: a note needs a checked event and its required fields; the teacher must pick a student and an event,
		// sees the unread note and reads it; a note read cannot be sent again.
		[Fact]
		public void NotesNeedTheirRequiredFieldsAndCannotBeResentOnceTheTeacherReadThem()
		{
			var pagina = AbrirDiaDoFilho();
			Tocar(pagina, T("SEduRecadoAgenda"));
			// Waits until the note events are listed, so that the send below fails for no event
			// checked and not for an empty list.
			Programa.Esperar(() => Textos(pagina).Contains("Recado para o professor"), "the note's events");
			Tocar(pagina, T("SEduEnviarRecadoAgenda"));
			Alerta(T("SEduValidNenhumEventoSelecionadoRecadoAgenda"));
			var recado = Marcar(pagina, "Recado para o professor");
			Tocar(pagina, T("SEduEnviarRecadoAgenda"));
			// The required-field message takes four values: the action's title, the note caption,
			// the event's title and the send caption in lower case.
			Alerta(string.Format(T("SEduCampoObrigatorioAcaoEvento"), "Recado", T("SEduRecadoAgenda"), "Recado para o professor", T("SEduEnviarRecadoAgenda").ToLower()));
			recado.Descendants().OfType<Editor>().First(Visivel).Text = "Buscarei mais cedo";
			Tocar(pagina, T("SEduEnviarRecadoAgenda"));
			Alerta(T("SEduRecadoEnviadoAgenda"));

			// Logs in again as the teacher, who should see the unread-note mark on the first
			// student before opening anything.
			var filtro = AbrirAluno();
			var vm = (AgendaFiltroProfessorViewModel)filtro.BindingContext;
			Programa.Esperar(() => vm.Turmas[0].Alunos[0].AlertaRecadoIsVisible, "the unread-note mark");
			// Continue with no student checked must raise the no-student alert and stay on the
			// filter page.
			Tocar(filtro, T("SEduContinuar"));
			Alerta(T("SEduValidNenhumAlunoSelecionadoAgenda"));
			vm.CheckedTurmaCommand.Execute(vm.Turmas[0]);
			Continuar(filtro);
			Programa.Esperar(() => Textos(Pagina<AgendaTimelinePage>()).Contains("Buscarei mais cedo"), "the family's note");
			// Saving with no event checked is refused, even though the family's note is on screen.
			Tocar(Programa.Tela, T("SEduCaptionSalvar"));
			Alerta(T("SEduValidNenhumEventoSelecionadoAgenda"));

			// Back as the parent: once the teacher has read the note, sending it again gives the
			// already-viewed alert.
			pagina = AbrirDiaDoFilho();
			Tocar(pagina, T("SEduRecadoAgenda"));
			Marcar(pagina, "Recado para o professor");
			Tocar(pagina, T("SEduEnviarRecadoAgenda"));
			Alerta(T("SEduEventosJaVisualizadoAgenda"));
		}
	}
}
