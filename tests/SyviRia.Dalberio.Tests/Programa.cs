using System;
using System.IO;
using System.Linq;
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
			SyviRia.Lib.Xamarin.Droid.MainActivity.instance = null;

			var application = new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
			application.OnCreate();
			application.StartActivity(application.PackageManager.GetLaunchIntentForPackage(application.PackageName));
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
