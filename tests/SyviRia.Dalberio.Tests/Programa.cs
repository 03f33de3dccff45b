using System;
using System.IO;
using System.Linq;
using System.Threading;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.ViewModel.Interface;
using Application = Xamarin.Forms.Application;
using Android.Runtime;
using Microsoft.AspNetCore.Builder;
using SyviRia.Dalberio.Droid;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SyviRia.Dalberio.Tests
{
	/// <summary>
	/// Starts the program as example/ does (the process's MainApplication, then the launcher activity) on a new,
	/// empty device, against stubs/Server started in-process on 127.0.0.1.
	/// </summary>
	public static class Programa
	{
		static WebApplication servidor;

		/// <summary>Address of the in-process server (the host a user types on the Config page).</summary>
		public static string Servidor => Server.Address(servidor ??= Server.Start(0));

		/// <summary>Replaces the shared server by a new one with the seed data (earlier tests may have changed it).</summary>
		public static void NovoServidor()
		{
			servidor?.StopAsync().Wait();
			servidor = Server.Start(0);
		}

		public const string Guid = "B81D1A1D-04E3-4B48-A9DD-C9ACF105E76D";

		public static void Iniciar()
		{
			_ = Servidor;
			Server.PagamentoAutorizado = false;
			AndroidDevice.BaseDirectory = Path.Combine(Path.GetTempPath(), "dalberio-tests", System.Guid.NewGuid().ToString("N"));
			AndroidDevice.Screen.Clear();
			AndroidDevice.Notifications.Clear();
			AndroidDevice.StartedIntents.Clear();
			AndroidDevice.Activities.Clear();
			Dialogs.Pending.Clear();
			Xamarin.Essentials.FilePicker.ToPick.Clear();
			SyviRia.Lib.Xamarin.Droid.MainActivity.instance = null;

			var application = new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
			application.OnCreate();
			application.StartActivity(application.PackageManager.GetLaunchIntentForPackage(application.PackageName));
		}

		/// <summary>Waits (30 s at most: a loaded machine is slow) until <paramref name="condicao"/> holds: the app's commands run asynchronously.</summary>
		public static void Esperar(Func<bool> condicao, string oQue = "the expected screen")
		{
			bool feito = condicao();
			for (int i = 0; i < 600 && !feito; i++)
			{
				Thread.Sleep(50);
				feito = condicao();
			}
			Assert.True(feito, "waited in vain for " + oQue);
		}

		/// <summary>Waits for the next alert on screen and takes it; the caller answers it (SetResult).</summary>
		public static AlertArguments Alerta()
		{
			object dialog = null;
			Esperar(() => Dialogs.Pending.TryDequeue(out dialog), "an alert");
			return Assert.IsType<AlertArguments>(dialog);
		}

		/// <summary>As a user: double-taps the logo, types the host and GUID of the in-process server, saves and accepts.</summary>
		public static void Configurar(string guid = Guid)
		{
			var login = (LoginViewModel)Tela.BindingContext;
			login.ConfigCommand.Execute(null);
			Esperar(() => Tela.BindingContext is ConfigViewModel);
			var config = (ConfigViewModel)Tela.BindingContext;
			config.Host = Servidor;
			config.GUID = guid;
			config.SaveCommand.Execute(null);
			Alerta().SetResult(true);
		}

		/// <summary>As a user on a new device: points the app at the server, then logs in; the tabs show.</summary>
		public static void Entrar(string usuario, string senha)
		{
			Iniciar();
			Configurar();
			var instituicao = Alerta();
			instituicao.SetResult(true);
			Esperar(() => Tela.BindingContext is ILoginViewModel);
			var login = (LoginViewModel)Tela.BindingContext;
			login.UsuarioLogin.CodUsuario = usuario;
			login.UsuarioLogin.Senha = senha;
			login.LoginCommand.Execute(null);
			Esperar(() => Tela.BindingContext is IRootTabViewModel root && root.SelectedMenu?.AlreadyBind == true, "the login to close and the first tab to show");
			
		}

		/// <summary>The page the user sees: the top of the modal stack, else the current page of the navigation.</summary>
		public static Page Tela
		{
			get
			{
				var main = Application.Current.MainPage;
				var modal = main.Navigation.ModalStack.LastOrDefault();
				var page = modal ?? main;
				return page is NavigationPage nav ? nav.CurrentPage : page;
			}
		}
	}
}
