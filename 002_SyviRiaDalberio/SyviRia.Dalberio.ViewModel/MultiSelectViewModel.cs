/*
 * Turns the message timeline into a multi-select list for deleting individual messages. Setting
 * SelectedMensagemIndividual flips the item's IsSelected flag and, on the main thread, adds the
 * item to SelectedMensagensIndividuais or removes it, matching by message Id. DeleteMessage asks
 * for confirmation showing the count, deletes each selected message through
 * MensagemIndividualManager and removes it from Mensagens. It then has the timeline view model
 * push messages again and navigates back. OnPop clears every item's selection flag and empties the
 * selected list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using SyviRia.Dalberio.Model.EntityModel;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Helpers;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Lib.Xamarin.Model;
using SyviRia.Lib.Xamarin.Forms.Cross;
using SyviRia.Dalberio.Model.AzureModel;

namespace SyviRia.Dalberio.ViewModel
{
    public class MultiSelectViewModel : TimeLineViewModel, IMultiSelectViewModel
    {
        /// <summary>
        /// Stays null until the first item is selected; OnPop and DeleteMessage both allow for
        /// that.
        /// </summary>
        private ObservableCollection<IMensagemIndividualViewModel> _selectedMensagensIndividuais;

        public ObservableCollection<IMensagemIndividualViewModel> SelectedMensagensIndividuais { get => _selectedMensagensIndividuais; set => _selectedMensagensIndividuais = value; }

        private Command _deleteMessageCommand;
        public virtual Command DeleteMessageCommand
        {
            get
            {
                return _deleteMessageCommand ?? (
                    _deleteMessageCommand = new Command
                    (
                        async () =>
                        {
                            await DeleteMessage();
                        }
                    ));
            }
        }

        public override IMensagemIndividualViewModel SelectedMensagemIndividual
        {
            get => base.SelectedMensagemIndividual;
            set
            {
                // A null value skips the toggle but still raises the change notice at the end of
                // the setter.
                if (value != null)
                {
                    value.IsSelected = !value.IsSelected;

                    if (SelectedMensagensIndividuais == null)
                        SelectedMensagensIndividuais = new ObservableCollection<IMensagemIndividualViewModel>();

                    // The list change is queued on the main thread, so it can land after the
                    // setter returns, while IsSelected has already flipped. Membership is tested
                    // by message Id: an item already in the list is removed, and otherwise it is
                    // added.
                    Device.BeginInvokeOnMainThread(() =>
                   {
                       if (SelectedMensagensIndividuais.Any(f => f.Mensagem.Id == value.Mensagem.Id))
                       {
                           SelectedMensagensIndividuais.Remove(value);
                       }
                       else
                       {
                           SelectedMensagensIndividuais.Add(value);
                       }

                       RaisePropertyChanged(nameof(SelectedMensagemIndividual));
                       RaisePropertyChanged(nameof(SelectedMensagensIndividuais));
                   });

                }

                RaisePropertyChanged(nameof(SelectedMensagemIndividual));
            }
        }

        public override bool IsMultipleSelect { get => base.IsMultipleSelect; set { } }

        public MultiSelectViewModel() : base()
        {
            Title = Translator["SEduTitleExluirNMensagens"];
        }

        /// <summary>
        /// Resets IsSelected on every message, not only the selected ones, so none stays marked
        /// when the page is left.
        /// </summary>
        public override void OnPop()
        {
            foreach (var item in Mensagens)
            {
                item.IsSelected = false;
            }

            SelectedMensagensIndividuais?.Clear();
            base.OnPop();
        }

        /// <summary>
        /// The empty body means the base BeforeBinding is not called, so the title set in the
        /// constructor is kept.
        /// </summary>
        public override void BeforeBinding()
        {
        }

        public override async Task CarregaNotificacoes()
        {
            await base.CarregaNotificacoes();
        }

        public override Task SyncMessages(bool carregaNotificacoes = true, bool isLogin = false)
        {
            return null;
        }

        public override Task NavigateToMultiSelect(IMensagemIndividualViewModel item)
        {
            return null;
        }

        /// <summary>
        /// Does nothing when no message is selected or the user answers no. The confirmation text
        /// is built with string.Format from the number of selected items.
        /// </summary>
        public async Task DeleteMessage()
        {

            if (SelectedMensagensIndividuais != null && SelectedMensagensIndividuais.Any())
            {
                if (await App.Current.MainPage.DisplayAlert(
                    Translator["SEduCaptionExcluir"],
                    string.Format(
                        Translator["SEduLabelDesejaExluirNMensagens"],
                        SelectedMensagensIndividuais.Count
                    ),
                    Translator["SEduCaptionSim"],
                    Translator["SEduCaptionNao"]
                ))
                {
                    BusyMessage = Translator["SEduCaptionExcluindo"];

                    // Each delete is awaited before the item is removed from Mensagens; if a
                    // delete throws, the remaining items and the selection are left as they are.
                    foreach (var item in SelectedMensagensIndividuais)
                    {
                        await MensagemIndividualManager.DeleteAsync((MensagemIndividual)item.Mensagem);
                        Mensagens.Remove(item);
                    }

                    SelectedMensagensIndividuais.Clear();

                    IsMultipleSelect = false;
                    // Resolves the timeline view model from the dependency container and has it
                    // push messages again after the deletions.
                    await SyviRia.Lib.Xamarin.Common.DependencyService.SOLRITRADependencyResolver.Container.GetService<ITimelineViewModel>().PushMensagenIndividual();

                    IsBusy = false;

                    // On iOS the pop goes through the page's own Navigation; other platforms use
                    // PageContext.PopAsync.
                    if (Device.RuntimePlatform == "iOS")
                        await ((Page)PageContext.Page).Navigation.PopAsync();
                    else
                        await PageContext.PopAsync();
                }
            }

        }
    }
}
