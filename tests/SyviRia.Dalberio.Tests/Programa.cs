using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Runtime.ExceptionServices;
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
		/// <summary>
		/// Shared by every test class; the collection-wide setting above turns off parallel runs
		/// because this server, the device state and the main thread are all static.
		/// </summary>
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

		/// <summary>The device's main thread of the test's app.</summary>
		static LinhaPrincipal linha;

		public static void Iniciar()
		{
			_ = Servidor;
			// The server outlives the test, so its flag is reset here.
			Server.PagamentoAutorizado = false;
			// A new directory for each test, so the device starts empty and no file from an
			// earlier test is read.
			AndroidDevice.BaseDirectory = Path.Combine(Path.GetTempPath(), "dalberio-tests", System.Guid.NewGuid().ToString("N"));
			AndroidDevice.Screen.Clear();
			AndroidDevice.Notifications.Clear();
			AndroidDevice.StartedIntents.Clear();
			AndroidDevice.Activities.Clear();
			Dialogs.Pending.Clear();
			Xamarin.Essentials.FilePicker.ToPick.Clear();
			// No activity from the previous test stays referenced.
			SyviRia.Lib.Xamarin.Droid.MainActivity.instance = null;
			// Set before MainApplication is created, so the work that OnCreate and the first
			// activity start is counted and its errors are kept.
			SynchronizationContext.SetSynchronizationContext(linha = new LinhaPrincipal());

			var application = new MainApplication(IntPtr.Zero, JniHandleOwnership.DoNotTransfer);
			application.OnCreate();
			application.StartActivity(application.PackageManager.GetLaunchIntentForPackage(application.PackageName));
		}

		/// <summary>
		/// Ends what the test opened, whatever its outcome (each test class calls it from Dispose): answers the dialogs on
		/// screen (Cancel) until the app's asynchronous work has been quiet for half a second (30 s at most, then the test fails
		/// instead of the run waiting), so that none of it acts on the next test's app; then fails the test with what it threw.
		/// </summary>
		public static void Encerrar()
		{
			// Nothing to end when the test failed before Iniciar ran.
			if (linha == null)
				return;
			int quieta = 0;
			for (int i = 0; i < 600 && quieta < 10; i++)
			{
				while (Dialogs.Pending.TryDequeue(out object dialog))
				{
					if (dialog is ActionSheetArguments folha)
						folha.SetResult(folha.Cancel);
					else
						(dialog as AlertArguments)?.SetResult(false);
				}
				Thread.Sleep(50);
				// Any busy poll or open dialog restarts the count: 10 quiet polls of 50 ms make
				// the half second, and 600 polls cap the wait at 30 s.
				quieta = linha.Quieta && Dialogs.Pending.IsEmpty ? quieta + 1 : 0;
			}
			// Only the first error is rethrown, and before the quiet check, so the app's own
			// exception is what the test reports.
			if (linha.Erros.TryDequeue(out var erro))
				ExceptionDispatchInfo.Throw(erro);
			Assert.True(quieta >= 10, "the app's work did not end");
		}

		/// <summary>Waits (30 s at most: a loaded machine is slow) until <paramref name="condicao"/> holds: the app's commands run asynchronously.</summary>
		public static void Esperar(Func<bool> condicao, string oQue = "the expected screen")
		{
			Exception erro = null;
			bool feito = Vale(condicao, ref erro);
			for (int i = 0; i < 600 && !feito; i++)
			{
				Thread.Sleep(50);
				feito = Vale(condicao, ref erro);
			}
			Assert.True(feito, "waited in vain for " + oQue + (erro == null ? "" : " (" + erro.Message + ")") + "; on screen " + Tela?.GetType().Name
				+ ", dialogs: " + string.Join(" | ", Dialogs.Pending.Select(d => (d as AlertArguments)?.Message ?? d.GetType().Name)));
		}

		/// <summary>The condition, read again later if it failed while the app was changing what it reads (a list being refilled).</summary>
		static bool Vale(Func<bool> condicao, ref Exception erro)
		{
			try { return condicao(); }
			catch (Exception e) { erro = e; return false; }
		}

		/// <summary>Waits for the next alert on screen and takes it; the caller answers it (SetResult).</summary>
		public static AlertArguments Alerta()
		{
			object dialog = null;
			// The condition itself takes the alert, so it is dequeued once and handed out through
			// the captured variable.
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
			Alerta().SetResult(true);
			Esperar(() => Tela.BindingContext is ILoginViewModel);
			var login = (LoginViewModel)Tela.BindingContext;
			login.UsuarioLogin.CodUsuario = usuario;
			login.UsuarioLogin.Senha = senha;
			login.LoginCommand.Execute(null);
			Esperar(() => Tela.BindingContext is IRootTabViewModel root && root.SelectedMenu?.AlreadyBind == true, "the login to close and the first tab to show");
			
		}

		/// <summary>
		/// The device's main thread for one test's app: the app's continuations and async void work run on the thread pool;
		/// it counts the work still open or waiting and keeps what that work throws, for <see cref="Encerrar"/>.
		/// </summary>
		sealed class LinhaPrincipal : SynchronizationContext
		{
			public readonly ConcurrentQueue<Exception> Erros = new ConcurrentQueue<Exception>();
			int abertas, emCurso;

			/// <summary>No async void work open and no continuation waiting or running.</summary>
			public bool Quieta => Volatile.Read(ref abertas) == 0 && Volatile.Read(ref emCurso) == 0;

			public override void OperationStarted() => Interlocked.Increment(ref abertas);

			public override void OperationCompleted() => Interlocked.Decrement(ref abertas);

			public override void Post(SendOrPostCallback d, object state)
			{
				// Counted before queuing, so Quieta never reads zero between the post and the
				// start of the callback.
				Interlocked.Increment(ref emCurso);
				ThreadPool.QueueUserWorkItem(_ =>
				{
					// Runs the callback through Send so that awaits inside it post back here, and
					// what it throws goes to Erros instead of ending the process on a pool thread.
					try { Send(d, state); }
					finally { Interlocked.Decrement(ref emCurso); }
				});
			}

			public override void Send(SendOrPostCallback d, object state)
			{
				var anterior = Current;
				SetSynchronizationContext(this);
				try { d(state); }
				catch (Exception e) { Erros.Enqueue(e); }
				finally { SetSynchronizationContext(anterior); }
			}

			/// <summary>
			/// Returns this, not a copy, so every captured context shares the counters and Erros; a
			/// real copy would count its work apart and Quieta would miss it.
			/// </summary>
			public override SynchronizationContext CreateCopy() => this;
		}

		/// <summary>The page the user sees: the top of the modal stack, else the current page of the navigation.</summary>
		public static Page Tela
		{
			get
			{
				var main = Application.Current.MainPage;
				// A modal page covers the main page, so it wins.
				var modal = main.Navigation.ModalStack.LastOrDefault();
				var page = modal ?? main;
				return page is NavigationPage nav ? nav.CurrentPage : page;
			}
		}
	}
}
