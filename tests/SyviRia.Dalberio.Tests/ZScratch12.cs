using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;
namespace SyviRia.Dalberio.Tests
{
	public class ZScratch12
	{
		[Fact] public void B2() { System.IO.File.AppendAllText("/tmp/art-12/order", "A1\n"); new MensagensTests().ParentTalksToAServiceRoomInRealTime(); }
		[Fact] public void B1()
		{
			System.IO.File.AppendAllText("/tmp/art-12/order", "A2\n");
			SyviRia.Dalberio.ViewModel.TimelineV2ViewModel timeline = null;
			try {
			Programa.Entrar("carla.resp", "carla123");
			var root = (SyviRia.Dalberio.ViewModel.RootTabViewModel)Programa.Tela.BindingContext;
			Programa.Esperar(() => root.SelectedMenu is SyviRia.Dalberio.ViewModel.TimelineV2ViewModel, "the timeline tab");
			var Settings = SyviRia.Lib.Xamarin.Common.DependencyService.SOLRITRADependencyResolver.Container.GetService<SyviRia.Dalberio.Model.IDalbeRioSettings>();
			Programa.Esperar(() => !string.IsNullOrEmpty(Settings.ControleInterno.RegistrationID), "the Azure push registration");
			var servico = SyviRia.Lib.Xamarin.Common.DependencyService.SOLRITRADependencyResolver.Container.GetService<SyviRia.Dalberio.Service.Interface.IDispositivoUsuarioService>();
			servico.InitService(Settings.Config.APIAdrres);
			var usuario = ((SyviRia.Dalberio.ViewModel.LoginViewModel)SyviRia.Lib.Xamarin.Common.DependencyService.SOLRITRADependencyResolver.Container.GetService<SyviRia.Dalberio.ViewModel.Interface.ILoginViewModel>()).GetUsuarioLogadoDTO();
			var dispositivo = servico.GetDispositivoUsuarioPorParametro(usuario, 1, 1, Android.OS.Build.Serial).Result;
			Firebase.Iid.FirebaseInstanceId.Instance.DeleteInstanceId();
			var novo = Firebase.Iid.FirebaseInstanceId.Instance.Token;
			Programa.Esperar(() => Settings.ControleInterno.RegistrationID == novo, "the new token registered");
			timeline = root.Menu.OfType<SyviRia.Dalberio.ViewModel.TimelineV2ViewModel>().Single();
			var m = Newtonsoft.Json.JsonConvert.SerializeObject(new { Id = "push-1", CodInstituicao = Programa.Guid, CodUsuario = "carla.resp", CodColigada = 1, CodFilial = 1, NivelEnsino = "1", IdCategoria = "1",
			Assunto = "Reunião de pais", TextoPush = "Sexta", DataEnvioMensagem = System.DateTimeOffset.Now });
			Firebase.Messaging.FirebaseMessagingService.Deliver(new System.Collections.Generic.Dictionary<string, string> { ["message"] = m, ["badge"] = "1" });
			Programa.Esperar(() => timeline.Mensagens.FirstOrDefault()?.Assunto == "Reunião de pais", "the notice on top of the timeline");
			}
			catch (System.Exception e)
			{
				var x = e.Message + " list=" + string.Join(",", timeline?.Mensagens.Select(q => q.Assunto) ?? new string[0]) + " sleep=" + SyviRia.Dalberio.App.IsSleep + " inst=" + (SyviRia.Lib.Xamarin.Droid.MainActivity.instance != null) + " notif=" + Android.Runtime.AndroidDevice.Notifications.Count + " screen=" + string.Join(";", Android.Runtime.AndroidDevice.Screen.TakeLast(4));
				object d; while (Dialogs.Pending.TryDequeue(out d)) x += " D:" + d + (d as AlertArguments)?.Message;
				Assert.Fail(x);
			}
		}
	}
}
