/*
 * Tests of the app's Android side: push notifications, device registration, native renderers and
 * the media permission needed to attach files. Each test logs in as the parent, then delivers
 * Firebase messages through FirebaseMessagingService.Deliver and watches the result. Depending on
 * whether AndroidDevice.Home has sent the app to the background, a message ends up in the
 * timeline, a toast, an alert or a system notification. Permissions, FilePicker and Dialogs are
 * set up or answered by the tests, so every change to shared settings such as
 * Permissions.UserAnswer is restored in a finally block for the tests that follow.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using Acr.UserDialogs;
using Android.Runtime;
using Firebase.Iid;
using Firebase.Messaging;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Service.Interface;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.Views.Components;
using SyviRia.Dalberio.Views.Page;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Droid.Renderer;
using SyviRia.Lib.Xamarin.Forms.View.Controls;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace SyviRia.Dalberio.Tests
{
	public class AndroidTests : IDisposable
	{
		/// <summary>
		/// xUnit disposes each instance after its test, so the program is shut down even when an
		/// assertion fails.
		/// </summary>
		public void Dispose() => Programa.Encerrar();

		static RootTabViewModel Entrar()
		{
			Programa.Entrar("carla.resp", "carla123");
			var root = (RootTabViewModel)Programa.Tela.BindingContext;
			// The tests assume the timeline is the tab that opens first after login, and they wait
			// for it before pushing anything.
			Programa.Esperar(() => root.SelectedMenu is TimelineV2ViewModel, "the timeline tab");
			return root;
		}

		/// <summary>
		/// Resolved from the container on each access, so reads made after a wait see the current
		/// registration values.
		/// </summary>
		static IDalbeRioSettings Settings => SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>();

		/// <summary>A Firebase message reaching the device, as the push hub's template sends it.</summary>
		static void Push(object m) => FirebaseMessagingService.Deliver(new Dictionary<string, string>
			{ ["message"] = m as string ?? JsonConvert.SerializeObject(m), ["badge"] = "1" });

		/// <summary>
		/// Push serializes this object to JSON. CodUsuario decides whether the notice belongs to
		/// the logged family: one for outro.aluno gives no notification.
		/// </summary>
		static object Aviso(string id, string usuario, string assunto, string textoPush) => new
		{
			Id = id, CodInstituicao = Programa.Guid, CodUsuario = usuario, CodColigada = 1, CodFilial = 1, NivelEnsino = "1", IdCategoria = "1",
			Assunto = assunto, TextoPush = textoPush, DataEnvioMensagem = DateTimeOffset.Now
		};

		/// <summary>
		/// Every personal message comes from the same teacher to the parent, which is why
		/// background pushes group into a single notification.
		/// </summary>
		static object MsgPessoal(int id, string texto) => new
		{ IdMsgPessoal = id, CodUsrEnvio = "daniel.prof", NomeUsrEnvio = "Daniel Lima", CodUsrDestino = "carla.resp", Guid = Programa.Guid, Mensagem = texto };

		static MsgPessoalConversaViewModel Conversa()
		{
			// Waits for the conversation page first, then for its messages to load, so LstItens
			// can be counted safely.
			Programa.Esperar(() => Programa.Tela is MsgPessoalConversaPage, "the conversation");
			var conversa = (MsgPessoalConversaViewModel)Programa.Tela.BindingContext;
			Programa.Esperar(() => !conversa.IsLoadingMsgPessoal && conversa.LstItens.Count > 0, "its messages");
			return conversa;
		}

		// J34: logged in, the device is registered (cloud API, Azure push) and a new token registers again. A push with the app
		// open puts the notice on top of the timeline; in the background it becomes a notification whose tap opens the notice.
		[Fact]
		public void PushGoesToTheTimelineOrToANotificationThatOpensTheNotice()
		{
			var root = Entrar();
			// Registration ends in two separate results, the push registration id and the device
			// record; both are awaited before either is read.
			Programa.Esperar(() => !string.IsNullOrEmpty(Settings.ControleInterno.RegistrationID) && Settings.DispositivoUsuario != null, "the Azure push registration and the device's record");
			Assert.Equal(FirebaseInstanceId.Instance.Token, Settings.ControleInterno.RegistrationID);
			var servico = SOLRITRADependencyResolver.Container.GetService<IDispositivoUsuarioService>();
			// The service is given the configured API address before it is queried.
			servico.InitService(Settings.Config.APIAdrres);
			var usuario = ((LoginViewModel)SOLRITRADependencyResolver.Container.GetService<ViewModel.Interface.ILoginViewModel>()).GetUsuarioLogadoDTO();
			// Looks up the device record for the logged user and this device's Build.Serial.
			var dispositivo = servico.GetDispositivoUsuarioPorParametro(usuario, 1, 1, Android.OS.Build.Serial).Result;
			// The tuple comparison checks the user, the app version and that the record holds the
			// installation id the app stored.
			Assert.Equal(("carla.resp", "1.0.0.0", Settings.ControleInterno.InstallationId), (dispositivo.CodUsuario, dispositivo.VersaoAPP, dispositivo.CodInstalacaoAzure));
			Assert.NotEmpty(dispositivo.CodInstalacaoAzure);
			// Deleting the instance id makes Token return a new value, and the app must register
			// again with it.
			FirebaseInstanceId.Instance.DeleteInstanceId();
			var novo = FirebaseInstanceId.Instance.Token;
			Programa.Esperar(() => Settings.ControleInterno.RegistrationID == novo, "the new token registered");

			var timeline = root.Menu.OfType<TimelineV2ViewModel>().Single();
			Push(Aviso("push-1", "carla.resp", "Reunião de pais", "Sexta às 19h"));
			Programa.Esperar(() => timeline.Mensagens.FirstOrDefault()?.Assunto == "Reunião de pais", "the notice on top of the timeline");
			// While the app is in the foreground, the notice goes only to the timeline and raises
			// no system notification.
			Assert.Empty(AndroidDevice.Notifications);

			AndroidDevice.Home();
			// The notice is for ana.aluna, not the logged user, and still gives a notification,
			// unlike the notice for outro.aluno in the next test.
			Push(Aviso("msg-5", "ana.aluna", "Biblioteca: devolução", "Devolva o livro"));
			var n = Assert.Single(AndroidDevice.Notifications);
			Assert.Equal(("edu_notification_service", "Biblioteca: devolução", "Devolva o livro", "-999"),
				(n.ChannelId, n.Title, n.Text, n.ContentIntent.Intent.GetStringExtra("IDNOTIFY")));
			// Sending the content intent stands for tapping the notification, which should open
			// the notice page.
			n.ContentIntent.Send();
			Programa.Esperar(() => Programa.Tela is MessagePage, "the notice opened");
			Assert.Equal("Biblioteca: devolução", ((MessageViewModel)Programa.Tela.BindingContext).MsgIndividual.Mensagem.Assunto);
		}

		// J34 rules. App open: a personal message toasts and counts on the Messages tab, an agenda item toasts, a general message
		// shows only for its login status and a newer version. In the background: no notification for another family's notice,
		// one per sender, whose tap opens his conversation; a message pushed for the open conversation joins it.
		[Fact]
		public void PushRulesByKindStatusVersionOwnerAndSender()
		{
			var root = Entrar();
			Push(MsgPessoal(901, "Olá, Carla"));
			Push(new { CodigoAgenda = 5, CodInstituicao = Programa.Guid, CodUsrDestino = "carla.resp", Assunto = "Prova de matemática" });
			var toasts = ((UserDialogsImpl)UserDialogs.Instance).Toasts;
			Assert.Contains("Nova mensagem de Daniel Lima", toasts);
			Assert.Contains("Nova notificação na agenda: Prova de matemática", toasts);
			// Only the personal message raises the Messages badge; the agenda push produces just
			// its toast.
			Assert.Equal(1, root.Menu.OfType<MsgPessoalPainelViewModel>().Single().Badge);
			// Of the three general messages only the last may raise an alert: the first's
			// StatusNotificacao and the second's older NovaVersao hold them back, as the empty
			// Dialogs.Pending check then confirms.
			Push("{\"Texto\":\"Só sem login\",\"Chamada\":\"Aviso\",\"StatusNotificacao\":2}");
			Push("{\"Texto\":\"Versão antiga\",\"Chamada\":\"Aviso\",\"NovaVersao\":\"0.9\",\"StatusNotificacao\":0}");
			Push("{\"Texto\":\"Atualize o aplicativo\",\"Chamada\":\"Nova versão\",\"TextoAndroid\":\"Na Play Store\",\"NovaVersao\":\"2.0\",\"StatusNotificacao\":1}");
			var geral = Programa.Alerta();
			// The title comes from Chamada, and the message is Texto and TextoAndroid joined by a
			// new line.
			Assert.Equal(("Nova versão", "Atualize o aplicativo" + Environment.NewLine + "Na Play Store"), (geral.Title, geral.Message));
			Assert.Empty(Dialogs.Pending);

			AndroidDevice.Home();
			Push(Aviso("msg-x", "outro.aluno", "De outra família", "Não é seu"));
			Assert.Empty(AndroidDevice.Notifications);
			Push(MsgPessoal(902, "Amanhã tem prova"));
			Push(MsgPessoal(903, "Traga o livro"));
			// Two messages from one sender leave a single notification showing the later one.
			var n = Assert.Single(AndroidDevice.Notifications);
			Assert.Equal(("Daniel Lima", "Traga o livro"), (n.Title, n.Text));
			n.ContentIntent.Send();
			var conversa = Conversa();
			// Tapping that notification opens the conversation with its sender.
			Assert.Equal("daniel.prof", conversa.CodUsrConversa);

			// The teacher writes through the back end, which pushes the message.
			using var http = new HttpClient();
			// Basic authentication: the base64 of "user:password" logs the request in as the
			// teacher.
			http.DefaultRequestHeaders.Add("Authorization", "Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes("daniel.prof:daniel123")));
			var enviada = http.PostAsync(Programa.Servidor + "/Mensagens/SalvaMsg", new StringContent("{\"Mensagem\":\"Até amanhã\",\"CodUsrDestino\":\"carla.resp\"}", Encoding.UTF8, "application/json")).Result;
			// The push carries the IdMsgPessoal the server returned as the first entry of items,
			// so it names the message that was actually stored.
			Push(MsgPessoal((int)JObject.Parse(enviada.Content.ReadAsStringAsync().Result)["items"][0]["IdMsgPessoal"], "Até amanhã"));
			Programa.Esperar(() => conversa.LstItens.Any(i => i.Mensagem == "Até amanhã"), "the message in the open conversation");
		}

		// J37: the library's renderers are made for the controls of the pages shown and carry text and icon font to the native
		// views; attaching a document needs the device's media-read permission: refused, the user is told; granted, it is sent.
		[Fact]
		public void ShownPagesRenderNativelyAndAttachingNeedsTheMediaPermission()
		{
			var root = Entrar();
			// Only icons that have text are checked, and the list must not be empty, so Assert.All
			// cannot pass vacuously.
			var icones = Programa.Tela.Descendants().OfType<SOLRITRALabelIcon>().Where(l => !string.IsNullOrEmpty(l.Text)).ToList();
			Assert.NotEmpty(icones);
			Assert.All(icones, l =>
			{
				// IsType fails unless the renderer made for the control is the library's icon
				// renderer; the native view must then carry the same text and a typeface from the
				// FontFamily asset.
				var nativo = Assert.IsType<SOLRITRALabelIconRenderer>(Platform.GetRenderer(l)).Control;
				Assert.Equal((l.Text, l.FontFamily), (nativo.Text, nativo.Typeface?.Asset));
			});

			var painel = root.Menu.OfType<MsgPessoalPainelViewModel>().Single();
			root.SelectedMenuCommand.Execute(painel);
			Programa.Esperar(() => !painel.IsLoadingMsgPessoalPainel && painel.LstMsgPessoalPainel.Count > 0, "the panel");
			// Tapping row 0 of the panel's list opens the first conversation, the one whose count
			// is recorded before attaching.
			Programa.Tela.Descendants().OfType<MsgPessoalPainelPage>().Single().Descendants().OfType<EduListView>().First().NotifyRowTapped(0);
			var conversa = Conversa();
			int itens = conversa.LstItens.Count;
			var midia = new[] { "android.permission.READ_MEDIA_IMAGES", "android.permission.READ_MEDIA_VIDEO", "android.permission.READ_MEDIA_AUDIO" };
			// Removing the granted media permissions makes the app ask for them on the next
			// attach.
			foreach (var p in midia) Permissions.Granted.TryRemove(p, out _);
			var arquivo = System.IO.Path.Combine(System.IO.Path.GetTempPath(), "autorizacao.pdf");
			System.IO.File.WriteAllText(arquivo, "%PDF-1.4 autorização");
			// The temporary PDF is queued for FilePicker, which hands it over when the Documentos
			// option asks for a file.
			FilePicker.ToPick.Enqueue(arquivo);

			void Anexar()
			{
				// Anexar runs the attach command, waits for the action sheet and picks Documentos;
				// it is used twice, for the refused and the granted answer.
				conversa.AttachmentConversaCommand.Execute(null);
				object folha = null;
				Programa.Esperar(() => Dialogs.Pending.TryDequeue(out folha), "what to attach");
				((ActionSheetArguments)folha).SetResult("Documentos");
			}
			// The user refuses the request, and the finally block restores granting so that the
			// second attempt and later tests are allowed.
			Permissions.UserAnswer = p => false;
			try
			{
				Anexar();
				Assert.Equal("Permita o acesso a fotos, vídeos e áudios para anexar arquivos.", Programa.Alerta().Message);
			}
			finally { Permissions.UserAnswer = p => true; }
			Anexar(); // asked again, the user allows
			// Success shows as exactly one more item in the conversation.
			Programa.Esperar(() => conversa.LstItens.Count == itens + 1, "the document sent");
		}
	}
}
