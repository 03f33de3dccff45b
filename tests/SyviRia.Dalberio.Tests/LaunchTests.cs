using SyviRia.Dalberio.Views.Page;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.View.Pages;
using Xamarin.Forms;
using Xunit;

namespace SyviRia.Dalberio.Tests
{
	public class LaunchTests
	{
		// J1: launcher → MainActivity → DI (app, customer and Android registers) → App → RootTabPage in the themed navigation page, login shown over it.
		[Fact]
		public void LaunchShowsTheRootTabsWithTheLoginOverThem()
		{
			Programa.Iniciar();

			var navigation = Assert.IsType<SOLRITRANavigationPage>(Application.Current.MainPage);
			Assert.IsType<RootTabPage>(navigation.Navigation.NavigationStack[0]);
			Assert.IsType<LoginPage>(Programa.Tela);
			Assert.Contains(Android.Runtime.AndroidDevice.Screen, line => line.Contains(nameof(LoginPage)));
			Assert.NotNull(SOLRITRADependencyResolver.Container.GetService<SyviRia.Lib.Xamarin.Bindings.FingerPrint.IFingerPrintSDK>());
		}
	}
}
