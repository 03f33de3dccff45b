/*
 * End-to-end tests of the personal-messages screens for teacher, student and parent accounts. Each
 * test starts a new server with the seed data, logs in and opens the Messages tab. It then runs
 * view-model commands and answers the alerts and action sheets the app queues in Dialogs.Pending.
 * Commands finish asynchronously, so every step is followed by a Programa.Esperar poll on the
 * resulting page or list. A command that raises a dialog must run before the helper that dequeues
 * it, or the helper waits in vain.
 */
using System;
using System.IO;
using System.Linq;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Dalberio.ViewModel.Item.Interface;
using SyviRia.Dalberio.Views.Components;
using SyviRia.Dalberio.Views.Page;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace SyviRia.Dalberio.Tests
{
	public class MensagensTests : IDisposable
	{
		public void Dispose() => Programa.Encerrar();

		/// <summary>On a fresh server: logs in, opens the Messages tab and waits for the panel.</summary>
		static MsgPessoalPainelViewModel Painel(string usuario, string senha)
		{
			// The server is replaced before Entrar. Entrar's Iniciar then reuses it through the
			// Servidor property, so seed data changed by earlier tests is gone.
			Programa.NovoServidor();
			Programa.Entrar(usuario, senha);
			var root = (RootTabViewModel)Programa.Tela.BindingContext;
			// The tab menu fills after login, so the Messages tab may not exist yet when the tabs
			// first show.
			Programa.Esperar(() => root.Menu.OfType<MsgPessoalPainelViewModel>().Any(), "the Messages tab");
			var painel = root.Menu.OfType<MsgPessoalPainelViewModel>().First();
			root.SelectedMenuCommand.Execute(painel);
			// Needs the loading flag off and at least one row. A panel with no conversations would
			// time out here after 30 s.
			Programa.Esperar(() => !painel.IsLoadingMsgPessoalPainel && painel.LstMsgPessoalPainel.Count > 0, "the panel");
			return painel;
		}

		/// <summary>
		/// Walks the current page's visual tree to the panel's list, whose row taps and long clicks
		/// stand for the user's gestures.
		/// </summary>
		static EduListView Lista() => Programa.Tela.Descendants().OfType<MsgPessoalPainelPage>().First().Descendants().OfType<EduListView>().First();

		static string T(string chave) => SyviRia.Lib.Xamarin.Localization.SOLRITRATranslator.Instance[chave];

		/// <summary>
		/// Returns null when no item has that name, which the deletion waits rely on.
		/// </summary>
		static IMsgPessoalPainelItem Item(MsgPessoalPainelViewModel painel, string nome) => painel.LstMsgPessoalPainel.FirstOrDefault(i => i.Nome == nome);

		/// <summary>Answers the next action sheet with its first (or last) button.</summary>
		static void Escolher(bool primeiro = true)
		{
			object d = null;
			// TryDequeue inside the condition both waits for the dialog and removes it. The lambda
			// writes the captured variable d.
			Programa.Esperar(() => Dialogs.Pending.TryDequeue(out d), "an action sheet");
			var folha = Assert.IsType<ActionSheetArguments>(d);
			// Answering with the first button or the last one chooses the branch the app takes
			// next, for example document versus gallery photo in Anexar.
			folha.SetResult(primeiro ? folha.Buttons.First() : folha.Buttons.Last());
		}

		/// <summary>Answers the next alert with yes/OK; returns its message.</summary>
		static string Alerta()
		{
			var alerta = Programa.Alerta();
			alerta.SetResult(true);
			return alerta.Message;
		}

		/// <summary>
		/// Waits for an exact count, so both more and fewer messages than expected end in a
		/// timeout; Conversa(0) fits a room with no history.
		/// </summary>
		static MsgPessoalConversaViewModel Conversa(int mensagens)
		{
			Programa.Esperar(() => Programa.Tela is MsgPessoalConversaPage, "the conversation");
			var conversa = (MsgPessoalConversaViewModel)Programa.Tela.BindingContext;
			Programa.Esperar(() => !conversa.IsLoadingMsgPessoal && conversa.LstItens.Count == mensagens, "the messages");
			return conversa;
		}

		/// <summary>Attaches a new file <paramref name="nome"/> (<paramref name="kb"/> KB more) as a document (media access allowed) or as a photo from the gallery.</summary>
		static void Anexar(MsgPessoalConversaViewModel conversa, string nome, bool documento = true, int kb = 0)
		{
			// The file is the text prefix plus kb × 1024 'x' characters, so it is always slightly
			// over kb KB. For example, kb 5121 exceeds the 5120 KB limit, and kb 40 is just over
			// 40 KB.
			var caminho = Path.Combine(Path.GetTempPath(), "dalberio-tests", nome);
			Directory.CreateDirectory(Path.GetDirectoryName(caminho));
			File.WriteAllText(caminho, "conteúdo de " + nome + new string('x', kb * 1024));
			// Marks the media permissions as granted so the attachment path does not stop at a
			// permission request.
			foreach (var p in new[] { Android.Manifest.Permission.ReadMediaImages, Android.Manifest.Permission.ReadMediaVideo, Android.Manifest.Permission.ReadMediaAudio })
				Permissions.Granted[p] = true;
			// Queued before the command runs, so the picker returns this path.
			FilePicker.ToPick.Enqueue(caminho);
			conversa.AttachmentConversaCommand.Execute(null);
			Escolher(documento);
		}

		/// <summary>"Falar com atendente" on the parent's panel: her children's rooms.</summary>
		static MsgPessoalFiltroSalaAtendimentoViewModel Salas(MsgPessoalPainelViewModel painel)
		{
			// The last button of the action sheet leads to the room filter; the wait expects
			// exactly one group of children.
			painel.EnviarMensagemCommand.Execute(null);
			Escolher(false);
			Programa.Esperar(() => Programa.Tela is MsgPessoalFiltroSalaAtendimentoPage, "the rooms");
			var salas = (MsgPessoalFiltroSalaAtendimentoViewModel)Programa.Tela.BindingContext;
			Programa.Esperar(() => !salas.LoadingPagina && salas.FiltroSalaAtendimentoResponsavel?.Count == 1, "the rooms");
			return salas;
		}

		// J15: the teacher's panel lists his conversations with their unread counts and his broadcast; opening one reads it; a selected broadcast is deleted.
		[Fact]
		public void TeacherPanelShowsConversationsAndBroadcastsOpensAndDeletes()
		{
			var painel = Painel("daniel.prof", "daniel123");
			Assert.Equal(new[] { "Ana Souza", "Carla Souza", "Prova de Matemática" }, painel.LstMsgPessoalPainel.Select(i => i.Nome));
			Assert.Equal(1, Item(painel, "Carla Souza").TotalMsgNaoLida);
			Assert.Equal(2, Item(painel, "Prova de Matemática").TotalDestinatario);

			// The second row opens a conversation that, on the seed data, has two messages.
			Lista().NotifyRowTapped(1);
			var conversa = Conversa(2);
			Assert.Equal("Carla Souza", Programa.Tela.Title);
			Assert.Equal("Claro, às 14h fica ótimo.", conversa.LstItens[1].Mensagem);
			// Going back makes the panel reload, and the unread count drops to zero once the
			// conversation was read.
			Application.Current.MainPage.Navigation.PopAsync().Wait();
			Programa.Esperar(() => Item(painel, "Carla Souza")?.TotalMsgNaoLida == 0, "the conversation read");

			// The long click selects the broadcast that ExcluirCommand deletes; the confirmation
			// alert is accepted by the next line.
			Lista().OnLongClicked(Item(painel, "Prova de Matemática"));
			painel.ExcluirCommand.Execute(null);
			Alerta();
			Programa.Esperar(() => painel.LstMsgPessoalPainel.Count == 2 && Item(painel, "Prova de Matemática") == null, "the broadcast deleted");
		}

		// J16: the teacher picks classes from the offline users DB (students and their academic guardian), gets the new broadcast, forgets and then gives its subject.
		[Fact]
		public void TeacherPicksRecipientsFromTheUsersDatabaseForABroadcast()
		{
			var painel = Painel("daniel.prof", "daniel123");
			painel.EnviarMensagemCommand.Execute(null);
			Programa.Esperar(() => Programa.Tela is MsgPessoalFiltroUsuarioPage, "the recipients filter");
			var filtro = (MsgPessoalFiltroUsuarioViewModel)Programa.Tela.BindingContext;
			Programa.Esperar(() => !filtro.IsLoadingMsgPessoalFiltroUsuario && filtro.LstItens.Count == 3, "the classes");
			Assert.Equal(new[] { "Língua Portuguesa", "Matemática", "Agenda Infantil" }, filtro.LstItens.Select(i => i.Disciplina));

			filtro.EnviarMensagemCommand.Execute(null);
			// With nothing checked, sending only raises an alert and the filter page stays.
			Assert.Equal(T("SEduValidNenhumUsuarioMarcado"), Alerta());
			// Checks every class except one, then the academic-guardian option. Together these add
			// up to the three people listed on the recipients page.
			foreach (var turma in filtro.LstItens.OfType<MsgPessoalFiltroUsuarioTurmaDiscItem>().Where(t => t.Disciplina != "Língua Portuguesa").ToList())
				turma.CheckedCommandTurmaDisc.Execute(null);
			filtro.CheckedRespAcademicoCommand.Execute(null);
			filtro.EnviarMensagemCommand.Execute(null);

			var conversa = Conversa(1);
			conversa.DestinatarioCommand.Execute(null);
			Programa.Esperar(() => Programa.Tela is MsgPessoalListaUsuarioPage, "the recipients list");
			Assert.Equal(new[] { "Ana Souza", "Carla Souza", "Bruno Souza" }, ((MsgPessoalListaUsuarioViewModel)Programa.Tela.BindingContext).LstItens.Select(d => d.Nome));
			Application.Current.MainPage.Navigation.PopAsync().Wait();
			conversa.NovaMensagem = "Reunião de pais na sexta.";
			conversa.EnviarMensagemCommand.Execute(null);
			// The text stays set after the refusal, so the second send only needs the subject.
			Assert.Equal(T("SEduValidComunicadoSemAssunto"), Alerta());
			conversa.Assunto = "Reunião";
			conversa.EnviarMensagemCommand.Execute(null);
			// The title change marks the send as done. The single item then counts the three
			// recipients chosen above.
			Programa.Esperar(() => conversa.Title == T("SEduLabelComunicadoEnviado"), "the broadcast sent");
			Assert.Equal(3, conversa.LstItens.Single().TotalDestinatario);
			Programa.Esperar(() => Item(painel, "Reunião") != null, "the broadcast on the panel");
		}

		// J16 + J17: the student picks her teacher, reads his unread message and its file, answers with a text, a photo (preview) and a document, deletes her text.
		[Fact]
		public void StudentWritesToHerTeacherWithFilesAndPhotos()
		{
			var painel = Painel("ana.aluna", "ana123");
			painel.EnviarMensagemCommand.Execute(null);
			// The first button of the student's sheet opens the teacher filter.
			Escolher();
			Programa.Esperar(() => Programa.Tela is MsgPessoalFiltroProfessorPage, "the teachers");
			var professores = (MsgPessoalFiltroProfessorViewModel)Programa.Tela.BindingContext;
			Programa.Esperar(() => professores.LstItens.Count == 1, "the teachers");
			Assert.Equal("Daniel Lima", professores.LstItens[0].NomeProfessor);
			professores.SelectedCommand.Execute(professores.LstItens[0]);
			professores.EnviarMensagemCommand.Execute(null);

			var conversa = Conversa(2);
			var recebida = conversa.LstItens.Single(i => i.Mensagem == "Ana, seguem os exercícios para a prova.");
			// Opening the conversation marks the unread message as read asynchronously.
			Programa.Esperar(() => recebida.MensagemLida, "the message read");
			var pdf = recebida.Arquivos.Single();
			// The first click downloads the file to LocalPath. The second one, with the file
			// present, starts a view intent instead.
			conversa.FileClickedCommand.Execute((pdf, recebida));
			Programa.Esperar(() => File.Exists(pdf.LocalPath ?? ""), "the download");
			Assert.StartsWith("%PDF", File.ReadAllText(pdf.LocalPath));
			conversa.FileClickedCommand.Execute((pdf, recebida));
			Assert.Contains(Android.Runtime.AndroidDevice.StartedIntents, i => i.Action == Android.Content.Intent.ActionView);

			conversa.NovaMensagem = "Obrigada, professor!";
			conversa.EnviarMensagemCommand.Execute(null);
			// The input field is cleared after a successful send, which confirms the text left.
			Programa.Esperar(() => conversa.LstItens.Count == 3 && conversa.NovaMensagem == "", "the text sent");

			// The last button picks a gallery photo, which opens a preview page instead of sending
			// at once.
			Anexar(conversa, "foto.png", false);
			Programa.Esperar(() => Programa.Tela is AttachmentImagePreviewPage, "the photo preview");
			var previa = (AttachmentImagePreviewViewModel)Programa.Tela.BindingContext;
			Assert.Equal("foto.png", previa.SelectedImage.NomeArquivo);
			previa.NovaMensagemPreview = "Minha resposta";
			previa.EnviarCommand.Execute(null);
			Programa.Esperar(() => conversa.LstItens.Count == 4, "the photo sent");
			Assert.Equal("Minha resposta", conversa.LstItens[3].Mensagem);
			// Sending from the preview returns to the conversation.
			Assert.True(Programa.Tela is MsgPessoalConversaPage);

			Anexar(conversa, "resumo.txt");
			Programa.Esperar(() => conversa.LstItens.Count == 5, "the document sent");
			Assert.Equal("resumo.txt", conversa.LstItens[4].Arquivos.Single().NomeArquivo);

			// Index 2 is the text sent above, after the two seed messages; deleting it leaves the
			// photo and the document.
			conversa.LongClickedItem(conversa.LstItens[2]);
			conversa.ExcluirCommand.Execute(null);
			Alerta();
			Programa.Esperar(() => conversa.LstItens.Count == 4 && conversa.LstItens.All(i => i.Mensagem != "Obrigada, professor!"), "the text deleted");
		}

		// J18: the parent picks a service room among her children's rooms; her message goes to the room, the staff's answer arrives through the hub; reopened, the room shows both.
		[Fact]
		public void ParentTalksToAServiceRoomInRealTime()
		{
			var painel = Painel("carla.resp", "carla123");
			var salas = Salas(painel);
			var grupo = salas.FiltroSalaAtendimentoResponsavel[0];
			Assert.Equal(new[] { "Ana Souza", "Bruno Souza" }, grupo.Alunos.Select(a => a.Nome));
			Assert.Equal(new[] { "Secretaria", "Financeiro" }, grupo.SalaAtendimento.Select(s => s.Nome));
			salas.SelecionarSalaAtendimentoCommand.Execute(grupo.SalaAtendimento[1]);

			var conversa = Conversa(0);
			Assert.Equal("Financeiro", Programa.Tela.Title);
			// The hub must be connected before the staff answer is pushed, otherwise the answer
			// could arrive unseen.
			Programa.Esperar(() => conversa.HubAtendimentoService.Connected, "the room's hub");
			conversa.NovaMensagem = "Qual o valor da mensalidade?";
			conversa.EnviarMensagemCommand.Execute(null);
			Programa.Esperar(() => conversa.LstItens.Count == 1, "the message sent");
			// The server stub sends a staff answer to the parent through the room hub; Wait makes
			// sure it was sent before polling.
			ServerStub.RoomsRoutes.Atendente(2, "carla.resp", "R$ 900,00.").Wait();
			Programa.Esperar(() => conversa.LstItens.Count == 2, "the staff's answer");
			Assert.True(conversa.LstItens[1].IsMensagemDeEntrada);
			Assert.Equal("R$ 900,00.", conversa.LstItens[1].Mensagem);
			Programa.Esperar(() => conversa.LstItens[1].MensagemLida, "the answer read");
			Application.Current.MainPage.Navigation.PopAsync().Wait();
			// Reopening the same room shows both messages, so the sent one and the answer were
			// kept.
			salas = Salas(painel);
			salas.SelecionarSalaAtendimentoCommand.Execute(salas.FiltroSalaAtendimentoResponsavel[0].SalaAtendimento[1]);
			Conversa(2);
		}

		// Rules: the panel searches with 5 characters or more; a conversation sends no empty text and no file of a type the institution refuses
		// nor one over its size limit (in KB); a 40 KB document goes.
		[Fact]
		public void SearchNeedsFiveCharactersAndConversationRefusesEmptyTextAndForbiddenFiles()
		{
			var painel = Painel("carla.resp", "carla123");
			// Three characters are under the five-character minimum, so the search only raises an
			// alert.
			painel.SearchParameter = "abc";
			painel.SearchCommand.Execute(null);
			Assert.Equal(T("SEduMinimumSearchPatternSize"), Alerta());

			Lista().NotifyRowTapped(0);
			var conversa = Conversa(3);
			// A blank text is refused without an alert. If one appeared, the next Alerta would
			// take it, and its message check would fail.
			conversa.NovaMensagem = "   ";
			conversa.EnviarMensagemCommand.Execute(null);

			Anexar(conversa, "programa.exe");
			Assert.Equal(T("SEduNaoEPermitidoEsseTipoDeArquivo"), Alerta());
			Anexar(conversa, "grande.pdf", kb: 5121);
			// A 5121 KB file is over the 5120 KB limit, which the message reports.
			Assert.Equal(string.Format(T("SEduNaoTamanhoNaoPermitido"), 5120), Alerta());
			// Neither refused file was added to the three seed messages.
			Assert.Equal(3, conversa.LstItens.Count);
			Anexar(conversa, "documento.pdf", kb: 40);
			Programa.Esperar(() => conversa.LstItens.Count == 4, "the 40 KB document sent");
		}
	}
}
