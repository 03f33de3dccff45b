using SyviRia.Dalberio.Views.Page;
using Xunit;

namespace SyviRia.Dalberio.Tests
{
	public class LoginTests
	{
		// J2: user and password against the back end; the login closes over the tabs.
		[Fact]
		public void ParentLogsInAndSeesTheTabs()
		{
			Programa.Entrar("carla.resp", "carla123");

			Assert.IsType<RootTabPage>(Programa.Tela);
		}
	}
}
