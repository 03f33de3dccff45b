using System;
using System.Collections.Generic;
using System.Linq;
using Android.Runtime;
using Firebase.Messaging;
using Newtonsoft.Json;
using SyviRia.Dalberio.Model;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using Xamarin.Forms;
using Xunit;
using Xunit.Abstractions;

namespace SyviRia.Dalberio.Tests
{
	public class AndroidTests
	{
		readonly ITestOutputHelper o;
		public AndroidTests(ITestOutputHelper o) { this.o = o; }

		[Fact]
		public void Explore()
		{
			try {
			Programa.Entrar("carla.resp", "carla123");
			var root = (IRootTabViewModel)Programa.Tela.BindingContext;
			Programa.Esperar(() => root.SelectedMenu != null, "tab");
			o.WriteLine("selected " + root.SelectedMenu?.GetType());
			var settings = SOLRITRADependencyResolver.Container.GetService<IDalbeRioSettings>();
			var msg = new MensagemIndividual { Id = "msg-1", CodInstituicao = settings.Usuario.CodInstituicao, CodUsuario = "carla.resp", CodColigada = 1, CodFilial = 1, NivelEnsino = "1", IdCategoria = "1", Assunto = "Início do semestre", TextoPush = "As aulas começam", DataEnvioMensagem = DateTimeOffset.Now };
			AndroidDevice.Home();
			FirebaseMessagingService.Deliver(new Dictionary<string, string> { ["message"] = JsonConvert.SerializeObject(msg), ["badge"] = "1" });
			var n = AndroidDevice.Notifications.Single();
			o.WriteLine($"notif {n.Id} {n.ChannelId} {n.Title} {n.Text} {n.Number} {n.ContentIntent.Intent.GetStringExtra("IDNOTIFY")}");
			n.ContentIntent.Send();
			Programa.Esperar(() => Programa.Tela.GetType().Name == "MessagePage", "message page");
			o.WriteLine("tela " + Programa.Tela.GetType() + " " + Programa.Tela.BindingContext?.GetType());
			} finally {
			foreach (var d in Xamarin.Forms.Internals.Dialogs.Pending) o.WriteLine("dialog " + (d as Xamarin.Forms.Internals.AlertArguments)?.Message + d);
			foreach (var l in AndroidDevice.Screen) o.WriteLine(l);
			o.WriteLine("tela " + Programa.Tela.GetType() + " " + Programa.Tela.BindingContext?.GetType());
			}
		}
	}
}
