/*
 * Turns an incoming push payload into an in-app update or an Android system notification.
 * ProcessaNotificacao resolves the settings services, booting the dependency container when no
 * activity is alive, and then hands off to SyncOrAlert. SyncOrAlert picks a route from markers in
 * the text: general messages, agenda items, personal messages or timeline messages. When the app
 * is asleep, or any step throws, ShowAlert posts a tray notification instead. Agenda and personal
 * messages are recorded in the ListNotifyReceived setting, keyed by the notification id that
 * ShowNotification posts with.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Android.App;
using Android.Content;
using Android.Graphics;
using Android.Media;
using Android.OS;
using Android.Preferences;
using AndroidX.Core.App;
using Android.Util;

using Java.Lang;

using SyviRia.Dalberio.AzureSync;
using SyviRia.Dalberio.Droid.Implementations.Helpers;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.DTO;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Lib.Xamarin;
using DependencyService = SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Droid;
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using SyviRia.Lib.Xamarin.Localization;
using SyviRia.Lib.Xamarin.Service;

using Application = Xamarin.Forms.Application;
using Device = Xamarin.Forms.Device;
using Environment = System.Environment;

namespace SyviRia.Dalberio.Droid.Implementations
{
	public class EduProcessNotification : IDisposable
	{
		/// <summary>
		/// Prefix for every Log.Info tag written by this class.
		/// </summary>
		private readonly string TAG = "EDULOG_EduProcessNotification";

		/// <summary>
		/// Set on each ProcessaNotificacao call and used later by ShowNotification and
		/// CreateNotifcationServiceChannel for the package manager, the system services and as the
		/// PendingIntent context, so ProcessaNotificacao must run first.
		/// </summary>
		private Android.App.Service _service;
		private IDalbeRioSettings _eduSettings;
		private IDalbeRioSettings_Android _eduAndroidSettings;

		public EduProcessNotification()
		{
		}

		public void Dispose()
		{
		}

		/// <summary>
		/// Empty or null messageData is ignored entirely. A badgeData that is not an integer leaves
		/// unreadCount at 0, for example "abc" becomes 0 and "5" becomes 5.
		/// </summary>
		public void ProcessaNotificacao(string messageData, string badgeData, Android.App.Service service)
		{
			_service = service;

			if (!string.IsNullOrEmpty(messageData))
			{
				// With no MainActivity instance, the process was likely started only to handle the
				// push, so the dependency registrations run before the settings services are
				// resolved.
				if (MainActivity.instance == null)
				{
					new Cst.CustomEduDependencyRegister().Initialize();
					new EduDependencyRegistrer_Android().Register();

					_eduSettings = DependencyService.SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>();
					_eduAndroidSettings = DependencyService.SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings_Android>();
				}
				else
				{
					_eduSettings = DependencyService.SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>();
					_eduAndroidSettings = DependencyService.SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings_Android>();
				}

				var unreadCount = 0;
				int.TryParse(badgeData, out unreadCount);

				// The localized "new message" text is the title used for every fallback
				// notification further down.
				ProcessaNotificacaoInternal(SOLRITRATranslator.Instance["SEduNotificationNovaMensagem"],
												   messageData,
												   unreadCount);
			}
		}

		private void ProcessaNotificacaoInternal(string title,
													  string messageData,
													  int unreadCount)
		{
			// Any exception from the live-update path, including a JSON that does not parse or a
			// cast that yields null, falls back to a system notification.
			try
			{
				SyncOrAlert(title, messageData, unreadCount);
			}
			catch (ArgumentException arg)
			{
				Log.Info(TAG + "_ProcessaNotificacaoInternal: ", arg.Message);

				// A title containing "unknown", in any case, suppresses the fallback notification.
				if (!string.IsNullOrWhiteSpace(title) && title.ToLower().Contains("unknown"))
				{
					return;
				}

				ShowAlert(title, messageData, unreadCount);
			}
			catch (System.Exception e)
			{
				Log.Info(TAG + "_ProcessaNotificacaoInternal: ", e.Message);

				if (!string.IsNullOrWhiteSpace(title) && title.ToLower().Contains("unknown"))
				{
					return;
				}

				ShowAlert(title, messageData, unreadCount);
			}
		}

		void SyncOrAlert(string title, string messageData, int unreadCount)
		{
			// A payload that begins exactly with {"Texto":" is treated as a general broadcast and
			// handled whether or not a user is logged in. Every other kind is handled only for a
			// logged-in user.
			if (messageData.StartsWith("{\"Texto\":\""))
			{
				var messageGeneral = SOLRITRAJsonHelper<NotificationModel>.JsonToObject(messageData);

				ShowAlertMensagemGeral(messageGeneral, _eduSettings.UsuarioLogado);
			}
			else
			{
				if (_eduSettings.UsuarioLogado)
				{
					// While the app is asleep, the screens cannot be refreshed, so a tray
					// notification is shown instead.
					if (App.IsSleep)
					{
						ShowAlert(title, messageData, unreadCount);

						return;
					}

					var IsMsgPessoal = messageData.ToUpper().Contains("IDMSGPESSOAL");

					// The agenda marker is tested before the personal-message marker, the same
					// order ShowAlert uses, so a payload with both is treated as agenda.
					if (messageData.ToUpper().Contains("CODIGOAGENDA"))
					{
						SyncOrShowToastAgenda(messageData);
					}
					else if (IsMsgPessoal)
					{
						//depende da tela atual apresentada

						if (App.PermissoesMsg.IsMensagensPessoais)
						{
							var telaMsgPessoalConversa = false;  //tela aberta

							IMsgPessoalConversaViewModel msgPessoalConversaVM = null;

							// If MainPage is not a SOLRITRANavigationPage, or its current page is
							// not a SOLRITRAContentPage, the member access throws.
							// ProcessaNotificacaoInternal catches that and falls back to
							// ShowAlert.
							if (Application.Current != null &&
									   Application.Current.MainPage != null)
							{
								var navegacao = Application.Current.MainPage as SOLRITRANavigationPage;

								msgPessoalConversaVM = (navegacao.CurrentPage as SOLRITRAContentPage).BindingContext as IMsgPessoalConversaViewModel;

								var rootTabViewModel = DependencyService.SOLRITRADependencyResolver.Container.GetService<IRootTabViewModel>();

								if (rootTabViewModel != null)
								{
									telaMsgPessoalConversa = rootTabViewModel.SelectedMenu is IMsgPessoalPainelViewModel;
								}
							}

							// Three outcomes. With an open conversation, the message is inserted
							// into it. When the personal-message panel is not the selected tab,
							// the panel is told the sender's name. Otherwise the panel is
							// refreshed with null.
							if (msgPessoalConversaVM != null)
							{
								var msgData = SOLRITRAJsonHelper<NotificationMsgPessoalDTO>.JsonToObject(messageData);

								Device.BeginInvokeOnMainThread(async () =>
								{
									await msgPessoalConversaVM.InsertConversaViaNotificationAsync(msgData);
								});
							}
							else if (!telaMsgPessoalConversa)
							{
								var msgData = SOLRITRAJsonHelper<NotificationMsgPessoalDTO>.JsonToObject(messageData);

								Device.BeginInvokeOnMainThread(() =>
								{
									DependencyService.SOLRITRADependencyResolver.Container.GetService<IRootTabViewModel>().UpdatePainelMsgPessoal(msgData.NomeUsrEnvio);
								});
							}
							else
							{
								Device.BeginInvokeOnMainThread(() =>
								{
									DependencyService.SOLRITRADependencyResolver.Container.GetService<IRootTabViewModel>().UpdatePainelMsgPessoal(null);
								});
							}
						}
					}
					else
					{
						// Timeline messages are parsed inside the main-thread callback, so a parse
						// error there is not caught by ProcessaNotificacaoInternal.
						Device.BeginInvokeOnMainThread(() =>
						{
							var mensagemIndividual = SOLRITRAJsonHelper<MensagemIndividual>.JsonToObject(messageData);

							DependencyService.SOLRITRADependencyResolver.Container.GetService<ITimelineV2ViewModel>()
									  .AtualizaMensagensAsync(mensagemIndividual);
						});
					}
				}
			}
		}

		private void ShowAlertMensagemGeral(NotificationModel messageGeneral, bool usuarioLogado)
		{
			var visibleMsg = false;

			switch (messageGeneral.StatusNotificacao)
			{
				case ENotificationStatus.Todos:
					visibleMsg = true;
					break;
				case ENotificationStatus.Logado:
					if (usuarioLogado)
					{
						visibleMsg = true;
					}
					break;
				case ENotificationStatus.Deslogado:
					if (!usuarioLogado)
					{
						visibleMsg = true;
					}

					break;
			}

			// A message tied to a version is shown only when that version is newer than the
			// installed app. For example, NovaVersao "2.2" against 2.1.0 shows it, while "2.1.0"
			// against 2.1.0 returns. A string that is not a valid version throws, and the caller
			// falls back to ShowAlert.
			if (!string.IsNullOrWhiteSpace(messageGeneral.NovaVersao))
			{
				var nova = new Version(messageGeneral.NovaVersao);

				var current = new Version(new SOLRITRADevice_Android().VersionApp);

				if (nova <= current)
				{
					return;
				}
			}

			if (visibleMsg)
			{
				if (App.IsSleep)
				{
					//Neste caso o aplicativo está morto

					_eduAndroidSettings.MensagemGeralReceived = messageGeneral;

					ShowNotification(messageGeneral.Chamada, messageGeneral.Texto, 1, 0);
				}
				else
				{
					// On screen, the dialog text is Texto, then a line break, then TextoAndroid,
					// or an empty line when TextoAndroid is null.
					var texto = messageGeneral.TextoAndroid ?? string.Empty;

					texto = messageGeneral.Texto + Environment.NewLine + texto;

					MainActivity.CurrentActivity?.RunOnUiThread(() => CreateAndShowDialog(texto, messageGeneral.Chamada));
				}
			}
		}

		/// <summary>
		/// Does nothing when no MainActivity instance exists, so no dialog is shown in that case.
		/// </summary>
		private void CreateAndShowDialog(string message, string title)
		{
			if (MainActivity.instance != null)
			{
				new SOLRITRAAlertDialog_Android(MainActivity.instance).Show(title, message);
			}
		}

		/// <summary>
		/// The payload type is picked by marker in the order agenda, CODINSTITUICAO, then
		/// IDMSGPESSOAL. A payload with none of them shows nothing. Any exception posts a plain
		/// notification with the title, a single space as text and id 0.
		/// </summary>
		private void ShowAlert(string title,
									string messageData,
									int unreadCount)
		{
			try
			{
				if (messageData.ToUpper().Contains("CODIGOAGENDA"))
				{
					ShowAlertAgenda(messageData, unreadCount);
				}
				else if (messageData.ToUpper().Contains("CODINSTITUICAO"))
				{
					var msgData = SOLRITRAJsonHelper<MensagemIndividual>.JsonToObject(messageData);

					//Verifica se o usuario logado é dono da mensagem, caso contrario aborta operação
					if (!_eduSettings.Usuario.CodInstituicao.Equals(msgData.CodInstituicao))
					{
						return;
					}

					var isDonoMensagem = _eduSettings.Usuario.CodUsuario.Equals(msgData.CodUsuario);

					var isDependente = _eduSettings.Dependentes?.Count(f => f.CodUsuario == msgData.CodUsuario) > 0;

					if (!isDonoMensagem && !isDependente)
					{
						return;
					}

					var listNotifyReceived = _eduSettings.ListNotifyReceived;

					// Institution messages always use the fixed key and notification id -999. Each
					// new one overwrites the stored entry and replaces the previous tray
					// notification.
					if (listNotifyReceived.ContainsKey(-999))
					{
						listNotifyReceived[-999] = msgData;
						_eduSettings.ListNotifyReceived = listNotifyReceived;
					}
					else
					{
						listNotifyReceived.Add(-999, msgData);
						_eduSettings.ListNotifyReceived = listNotifyReceived;
					}

					// Falls back to the generic title when Assunto or TextoPush is blank.
					ShowNotification(string.IsNullOrWhiteSpace(msgData?.Assunto) ? title : msgData?.Assunto,
										  string.IsNullOrWhiteSpace(msgData?.TextoPush) ? title : msgData?.TextoPush, unreadCount, -999);
				}
				else if (messageData.ToUpper().Contains("IDMSGPESSOAL"))
				{
					var msgData = SOLRITRAJsonHelper<NotificationMsgPessoalDTO>.JsonToObject(messageData);

					//Verifica se o usuario logado é dono da mensagem, caso contrario aborta operação
					if (!_eduSettings.Usuario.CodUsuario.Equals(msgData.CodUsrDestino))
					{
						return;
					}

					// The message's Guid must equal the user's CodInstituicao, or the message is
					// dropped.
					if (!_eduSettings.Usuario.CodInstituicao.Equals(msgData.Guid))
					{
						return;
					}

					var indice = 0;

					var listNotifyReceived = _eduSettings.ListNotifyReceived;

					//verifica se a msg recebida é de algum remetente existente na lista
					if (listNotifyReceived != null && listNotifyReceived.Count > 0)
					{
						foreach (KeyValuePair<int, object> notifyDataMsg in listNotifyReceived)
						{
							// Stored entries can be the DTO itself or its JSON text, so both forms
							// are checked and the text is parsed back when needed.
							if (notifyDataMsg.Value is NotificationMsgPessoalDTO
								|| notifyDataMsg.Value.ToString().ToUpper().Contains("IDMSGPESSOAL"))
							{
								var notifyJson = notifyDataMsg.Value is NotificationMsgPessoalDTO
										? notifyDataMsg.Value as NotificationMsgPessoalDTO
										: SOLRITRAJsonHelper<NotificationMsgPessoalDTO>.JsonToObject(notifyDataMsg.Value.ToString());

								// Reusing the key of an earlier message from the same sender name
								// makes Notify replace that sender's notification instead of
								// adding a new one.
								if (notifyJson != null && notifyJson.NomeUsrEnvio == msgData.NomeUsrEnvio)
								{
									indice = notifyDataMsg.Key;
									break;
								}
							}
						}
					}

					//caso a mensagem do mesmo usuario não esteja nessa lista cria um registro novo
					if (indice == 0)
					{
						indice = _eduSettings.IdNotify;

						listNotifyReceived.Add(indice, msgData);

						_eduSettings.ListNotifyReceived = listNotifyReceived;

						_eduSettings.IdNotify = indice + 1;
					}
					else
					{
						listNotifyReceived[indice] = msgData;

						_eduSettings.ListNotifyReceived = listNotifyReceived;
					}

					var msgText = msgData.Mensagem;

					// A message that holds only an attachment shows the localized attachment label
					// in place of empty text.
					if (string.IsNullOrWhiteSpace(msgText) && msgData.Anexo)
					{
						msgText = SOLRITRATranslator.Instance["SEduLabelAnexo"];
					}

					ShowNotification(msgData.NomeUsrEnvio, msgText, unreadCount, indice);
				}
			}
			catch (System.Exception ex)
			{
				Log.Info(TAG + "_ShowAlert: ", ex.Message);

				ShowNotification(title, " ", unreadCount, 0);
			}
		}

		/// <summary>
		/// Processa a notificação
		/// </summary>
		private void ShowNotification(string title, string text, int unreadCount, int idNotify)
		{
			var prefManager = PreferenceManager.GetDefaultSharedPreferences(Android.App.Application.Context);

			// Without a launch intent, nothing is posted.
			var resultIntent = _service.PackageManager?.GetLaunchIntentForPackage(Android.App.Application.Context.PackageName);

			if (resultIntent != null)
			{
				resultIntent.AddFlags(ActivityFlags.ClearTop);
				resultIntent.AddFlags(ActivityFlags.NewTask);
				// The id is passed as a string extra so the launched activity can find the
				// matching ListNotifyReceived entry.
				resultIntent.PutExtra("IDNOTIFY", idNotify.ToString());

				var mNotificationManager = _service.GetSystemService(Context.NotificationService) as NotificationManager;

				// API 26 and later need a notification channel. Older versions use the compat
				// builder, which sets the sound itself.
				if ((int)Build.VERSION.SdkInt >= 26)
				{
					var bigText = new Notification.BigTextStyle();
					bigText.BigText(text);

					// Android 12 (API 31) and later require an explicit mutability flag on a
					// PendingIntent.
					var pendingIntentFlag = (int)Build.VERSION.SdkInt >= 31
											? PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Mutable
											: PendingIntentFlags.UpdateCurrent;

					// idNotify is also the request code, so each id keeps its own PendingIntent,
					// and UpdateCurrent refreshes the extras when an id is reused.
					var resultPendingIntent = PendingIntent.GetActivity(_service, idNotify, resultIntent, pendingIntentFlag);

					var service_channel = CreateNotifcationServiceChannel();

					if (!string.IsNullOrEmpty(service_channel))
					{
						//Nova implementação
						var builder = new Notification.Builder(_service, service_channel);

						builder
							.SetAutoCancel(true)
							.SetSmallIcon(Resource.Drawable.ic_stat_onesignal_default)
							.SetContentTitle(title)
							.SetContentText(text)
							.SetWhen(JavaSystem.CurrentTimeMillis() + 500)
							.SetChannelId(service_channel)
							.SetContentIntent(resultPendingIntent)
							.SetNumber(unreadCount)
							.SetStyle(bigText);

						// Posting with an existing id replaces that notification.
						mNotificationManager.Notify(idNotify, builder.Build());
					}
				}
				else
				{
					var notificationBigText = new NotificationCompat.BigTextStyle();

					notificationBigText.BigText(text);

					var intentFlag = (int)Build.VERSION.SdkInt >= 31
											  ? PendingIntentFlags.UpdateCurrent | PendingIntentFlags.Mutable
											  : PendingIntentFlags.UpdateCurrent;

					var resultPendingIntent = PendingIntent.GetActivity(_service, idNotify, resultIntent, intentFlag);

					var builder = new NotificationCompat.Builder(_service)
										  .SetContentIntent(resultPendingIntent)
										  .SetTicker(title)
										  .SetContentTitle(title)
										  .SetContentText(text)
										  .SetSmallIcon(Resource.Drawable.ic_stat_onesignal_default)
										  .SetSound(RingtoneManager.GetDefaultUri(RingtoneType.Notification))
										  .SetNumber(unreadCount)
										  .SetStyle(notificationBigText)
										  .SetAutoCancel(true);

					mNotificationManager.Notify(idNotify, builder.Build());
				}
			}
		}

		/// <summary>
		/// Reached only when the app is awake. It does nothing unless responsible access is granted
		/// and the agenda item is for this user and institution. Errors are written to the console
		/// and not passed on, so they never trigger the ShowAlert fallback.
		/// </summary>
		private void SyncOrShowToastAgenda(string messageData)
		{
			try
			{
				var notificacaoAgenda = SOLRITRAJsonHelper<NotificacaoAgenda>.JsonToObject(messageData);

				// Se o aluno tem acesso
				if (App.PermissoesAgenda == null ||
					!App.PermissoesAgenda.IsAcessoResponsavel ||
					notificacaoAgenda == null ||
					!_eduSettings.Usuario.CodInstituicao.Equals(notificacaoAgenda.CodInstituicao) ||
					!_eduSettings.Usuario.CodUsuario.Equals(notificacaoAgenda.CodUsrDestino))
				{
					return;
				}

				var mainRootPage = DependencyService.SOLRITRADependencyResolver.Container.GetService<IRootTabViewModel>();

				// With the agenda tab open in responsible mode, the student agenda is reloaded
				// through OnAppearing. On any other tab, only a toast with the subject is shown.
				if (mainRootPage != null &&
					mainRootPage.SelectedMenu is AgendaBaseViewModel)
				{
					var agendaVM = mainRootPage.SelectedMenu as AgendaBaseViewModel;

					if (agendaVM.TipoRegistro == ViewModel.Item.Interface.TypeItem.Responsavel &&
						agendaVM.AgendaAlunoViewModel != null)
					{
						Device.BeginInvokeOnMainThread(() =>
						{
							agendaVM.AgendaAlunoViewModel.OnAppearing();
						});
					}
				}
				else
				{
					Device.BeginInvokeOnMainThread(() =>
					{
						var agendaAlunoVM = DependencyService.SOLRITRADependencyResolver.Container.GetService<IAgendaAlunoViewModel>();

						if (agendaAlunoVM != null &&
							notificacaoAgenda != null &&
							!string.IsNullOrEmpty(notificacaoAgenda.Assunto))
						{
							agendaAlunoVM.ShowToast(notificacaoAgenda.Assunto);
						}
					});
				}
			}
			catch (System.Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}

		/// <summary>
		/// Uses the same access and ownership gate as SyncOrShowToastAgenda. Each agenda item takes
		/// a new id from IdNotify, so agenda notifications pile up rather than replace one another.
		/// </summary>
		private void ShowAlertAgenda(string messageData, int unreadCount)
		{
			try
			{
				var notificacaoAgenda = SOLRITRAJsonHelper<NotificacaoAgenda>.JsonToObject(messageData);

				// Se o aluno tem acesso
				if (App.PermissoesAgenda == null ||
					!App.PermissoesAgenda.IsAcessoResponsavel ||
					notificacaoAgenda == null ||
					!_eduSettings.Usuario.CodInstituicao.Equals(notificacaoAgenda.CodInstituicao) ||
					!_eduSettings.Usuario.CodUsuario.Equals(notificacaoAgenda.CodUsrDestino))
				{
					return;
				}

				//Gere uma nova posição no resultado de notificações
				var numa = _eduSettings.IdNotify;

				var listAux = _eduSettings.ListNotifyReceived;

				listAux.Add(numa, notificacaoAgenda);

				_eduSettings.ListNotifyReceived = listAux;

				_eduSettings.IdNotify = numa + 1;

				ShowNotification(notificacaoAgenda.Assunto,
					notificacaoAgenda.Mensagem,
					unreadCount,
					numa);
			}
			catch (System.Exception e)
			{
				Console.WriteLine(e.Message);
			}
		}

		/// <summary>
		/// Creates or refreshes the channel with a fixed id, high importance, badges and private
		/// lockscreen visibility, and returns that id. Android allows the call again for an
		/// existing id and keeps the user's own settings for the channel.
		/// </summary>
		private string CreateNotifcationServiceChannel()
		{
			var title = string.Empty;

			var service_channel = string.Empty;

			var mNotificationManager = _service.GetSystemService(Context.NotificationService) as NotificationManager;

			service_channel = "edu_notification_service";

			title = SOLRITRATranslator.Instance["SEduNotificationService"];

			var notificationChannel = new NotificationChannel(service_channel, title, NotificationImportance.High)
			{
				LightColor = (int)Color.Blue
			};

			notificationChannel.SetShowBadge(true);

			notificationChannel.LockscreenVisibility = NotificationVisibility.Private;

			mNotificationManager.CreateNotificationChannel(notificationChannel);
			return service_channel;
		}
	}
}
