using System;
using System.IO;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.Views.Page;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using Xamarin.Forms;
using Xunit;

namespace SyviRia.Dalberio.Tests
{
	/// <summary>
	/// Every test ends the program in Dispose.
	/// </summary>
	public class LaunchTests : IDisposable
	{
		public void Dispose() => Programa.Encerrar();

		// J1: launcher → MainActivity → DI (app, customer and Android registers) → App → RootTabPage in the themed navigation page, login shown over it.
		[Fact]
		public void LaunchShowsTheRootTabsWithTheLoginOverThem()
		{
			Programa.Iniciar();

			// The navigation page holds the root tabs at the bottom, and the login is the current
			// page over them.
			var navigation = Assert.IsType<SOLRITRANavigationPage>(Application.Current.MainPage);
			Assert.IsType<RootTabPage>(navigation.Navigation.NavigationStack[0]);
			Assert.IsType<LoginPage>(Programa.Tela);
			// The device log must show the login screen.
			Assert.Contains(Android.Runtime.AndroidDevice.Screen, line => line.Contains(nameof(LoginPage)));
			// Resolves only once the Android registers have run.
			Assert.NotNull(SOLRITRADependencyResolver.Container.GetService<SyviRia.Lib.Xamarin.Bindings.FingerPrint.IFingerPrintSDK>());
		}

		// J36: the customer layer (001/003) is what runs: its menu colours before any theme, its database, default host and GUID.
		[Fact]
		public void TheCustomerLayerGivesItsColoursDatabaseHostAndGuid()
		{
			Programa.Iniciar();

			var navigation = (SOLRITRANavigationPage)Application.Current.MainPage;
			Assert.Equal(Color.FromHex("#1B3546"), navigation.BarBackgroundColor);
			Assert.Equal(Color.FromHex("#E2DED2"), navigation.BarTextColor);
			var pasta = SOLRITRADependencyResolver.Container.GetService<IRMSDevice>().GetSQLitePath();
			// The customer's database file must exist in the SQLite folder.
			Assert.True(File.Exists(Path.Combine(pasta, "EduIXVALOR_dalbeRio.db")));

			var login = (LoginViewModel)Programa.Tela.BindingContext;
			// The login and the config page share one GUID.
			Assert.Equal(Programa.Guid, login.GUID);
			login.ConfigCommand.Execute(null);
			Programa.Esperar(() => Programa.Tela is ConfigPage);
			var config = (ConfigViewModel)Programa.Tela.BindingContext;
			Assert.Equal("https://dalberio-customer.example", config.Host);
			Assert.Equal(Programa.Guid, config.GUID);
		}
	}
}
