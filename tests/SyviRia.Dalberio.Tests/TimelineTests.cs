using System;
using System.Linq;
using System.Windows.Input;
using SyviRia.Dalberio.ViewModel;
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Dalberio.Views.Page;
using Xamarin.Forms;
using Xunit;
using Xunit.Abstractions;

namespace SyviRia.Dalberio.Tests
{
	public class TimelineTests
	{
		readonly ITestOutputHelper o;
		public TimelineTests(ITestOutputHelper o) { this.o = o; }

		static TimelineV2Page Timeline() => Programa.Tela.Descendants().OfType<TimelineV2Page>().FirstOrDefault();

		static TimelineV2ViewModel Entrar(string u, string s)
		{
			Programa.Entrar(u, s);
			Programa.Esperar(() => Timeline() != null, "the timeline tab");
			var vm = (TimelineV2ViewModel)Timeline().BindingContext;
			Programa.Esperar(() => !vm.IsRefreshing && vm.Mensagens.Count > 0, "the notices");
			return vm;
		}

		static MessageViewModel Abrir(TimelineV2ViewModel vm, string assunto)
		{
			var lista = Timeline().FindByName<ListView>("listViewItem");
			lista.NotifyRowTapped(vm.Mensagens.ToList().FindIndex(m => m.Assunto == assunto));
			Programa.Esperar(() => Programa.Tela is MessagePage, "the notice");
			return (MessageViewModel)Programa.Tela.BindingContext;
		}

		static void Tocar(Element tela, ICommand comando) =>
			tela.Descendants().OfType<View>().First(v => v.GestureRecognizers.OfType<TapGestureRecognizer>().Any(t => t.Command == comando))
				.GestureRecognizers.OfType<TapGestureRecognizer>().First().SendTapped(null);

		[Fact]
		public void Explore()
		{
			var vm = Entrar("carla.resp", "carla123");
			var msg = Abrir(vm, "Festa junina");
			Programa.Esperar(() => !msg.LoadingImage, "loaded");
			foreach (var l in Programa.Tela.Descendants().OfType<Label>()) o.WriteLine($"label: {l.Text} visible={l.IsVisible}");
			o.WriteLine("img " + (msg.Imagem?.Imagem?.Length));
			Tocar(Programa.Tela, msg.AnexoCommand);
			Programa.Esperar(() => msg.LstAttachments?.Count > 0, "attachments");
			foreach (var a in msg.LstAttachments) o.WriteLine($"anexo {a.Nome} {a.MimeType} {a.IsImage} saved={a.IsSaved}");
			foreach (var l in Android.Runtime.AndroidDevice.Screen) o.WriteLine(l);
		}
	}
}
