/*
 * Loads the page's view model data each time the page appears: it fills the digital wallet, then
 * selects the recurrence card, awaiting each step before the base appearance logic runs. The
 * IRMSPage binding context reads and writes the page's own.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using SyviRia.Dalberio.ViewModel.Interface.Financeiro;
using SyviRia.Dalberio.Views.Page.Interface.Financeiro;
namespace SyviRia.Dalberio.Views.Page.Financeiro
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class ListagemCartaoAlteracaoRecorrenciaPage : global::Xamarin.Forms.ContentPage, IListagemCartaoAlteracaoRecorrenciaPage, global::SyviRia.Lib.Xamarin.Forms.Cross.Interface.IRMSPage
	{
		public ListagemCartaoAlteracaoRecorrenciaPage ()
		{
			this.InitializeComponent ();
		}

		protected override async void OnAppearing()
		{
			await (BindingContext as IListagemCartaoAlteracaoRecorrenciaViewModel).PreencheCarteiraDigital();
			// Starts only after the wallet task completes, so the two calls never overlap.
			await (BindingContext as IListagemCartaoAlteracaoRecorrenciaViewModel).SelecionarCartaoRecorrencia();
			base.OnAppearing();
		}
		
		/// <summary>
		/// Explicit interface implementation, so code holding an IRMSPage sets the same context the
		/// view model calls above use.
		/// </summary>
		object SyviRia.Lib.Xamarin.Forms.Cross.Interface.IRMSPage.BindingContext
		{
			get {
				return base.BindingContext;
			}
			set {
				base.BindingContext = value;
			}
		}
	}
}
