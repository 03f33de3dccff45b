using System;
using System.Linq;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.Views.Components;
using SyviRia.Dalberio.Views.Page;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;
using Xunit.Abstractions;

namespace SyviRia.Dalberio.Tests
{
	public class MensagensTests
	{
		readonly ITestOutputHelper o;
		public MensagensTests(ITestOutputHelper o) { this.o = o; }

		/// <summary>Logs in and opens the Messages tab; waits for the panel to list <paramref name="itens"/> items.</summary>
		static MsgPessoalPainelViewModel Painel(string usuario, string senha, int itens)
		{
			Programa.Entrar(usuario, senha);
			var root = (RootTabViewModel)Programa.Tela.BindingContext;
			Programa.Esperar(() => root.Menu.OfType<MsgPessoalPainelViewModel>().Any(), "the Messages tab");
			var painel = root.Menu.OfType<MsgPessoalPainelViewModel>().First();
			root.SelectedMenuCommand.Execute(painel);
			Programa.Esperar(() => !painel.IsLoadingMsgPessoalPainel && painel.LstMsgPessoalPainel.Count == itens, "the panel");
			return painel;
		}

		static EduListView Lista(Element tela) => tela.Descendants().OfType<EduListView>().First();
		static string[] Textos(Element e) => e.Descendants().OfType<Label>().Select(l => l.Text).Where(t => !string.IsNullOrEmpty(t)).ToArray();

		// J15: the teacher's panel lists his conversations (unread count) and his broadcast; tapping one opens the conversation.
		[Fact]
		public void TeacherSeesConversationsAndBroadcastsAndOpensOne()
		{
			var painel = Painel("daniel.prof", "daniel123", 3);
			var tela = Programa.Tela.Descendants().OfType<MsgPessoalPainelPage>().First();
			var textos = Textos(tela);
			o.WriteLine(string.Join(" | ", textos));
			Assert.Equal(new[] { "Ana Souza", "Carla Souza", "Prova de Matemática" }, painel.LstMsgPessoalPainel.Select(i => i.Nome));
			Assert.Equal(1, painel.LstMsgPessoalPainel[1].TotalMsgNaoLida);

			Lista(tela).NotifyRowTapped(1);
			Programa.Esperar(() => Programa.Tela is MsgPessoalConversaPage, "the conversation");
			var conversa = (MsgPessoalConversaViewModel)Programa.Tela.BindingContext;
			Programa.Esperar(() => !conversa.IsLoadingMsgPessoal && conversa.LstItens.Count == 2, "the messages");
			o.WriteLine(string.Join(" | ", Textos(Programa.Tela)));
			foreach (var a in Android.Runtime.AndroidDevice.Screen) o.WriteLine("S " + a);
			while (Dialogs.Pending.TryDequeue(out var d)) o.WriteLine("D " + (d as AlertArguments)?.Message);
		}
	}
}
