/*
 * Lets the user pick, apply or delete one of the locally stored app themes. The list marks as
 * selected the theme whose Id matches the current config GUID, and tapping an item makes it the
 * only selected one. Apply and delete both act on that selected item. Applying copies the stored
 * theme into an AppTheme and hands it to the login view model. Deleting removes the theme and its
 * config records, reloads the list, and replaces the current theme if it was the one removed.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using SyviRia.Dalberio.Data;
using SyviRia.Dalberio.Data.Interface;
using SyviRia.Dalberio.Model.AzureModel;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.ViewModel.Item;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using SyviRia.Lib.Xamarin.Helpers;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using SOLRITRAForms = SyviRia.Lib.Xamarin.Forms.Cross;

namespace SyviRia.Dalberio.ViewModel
{
    /// <summary>
    /// The list is loaded in the constructor, so it reflects stored themes at creation time and
    /// after each deletion.
    /// </summary>
    public class TemaAppViewModel : BaseViewModel, ITemaAppViewModel
    {        
        private ObservableCollection<TemaAppItem> _listaTemaApp;
        /// <summary>
        /// Each reload replaces the whole collection and raises the change, so bound lists refresh.
        /// </summary>
        public ObservableCollection<TemaAppItem> ListaTemaApp
        {
            get
            {
                return _listaTemaApp;
            }
            set
            {
                _listaTemaApp = value;

                RaisePropertyChanged(nameof(ListaTemaApp));
            }
        }

        /// <summary>
        /// GUID of the active config. Matching theme Ids are marked as selected when loading, and
        /// it decides whether a deletion hits the current theme.
        /// </summary>
        string GuidConfig => this.Config?.GUID;

        private ICommand _itemSelecionadoCommand;
        public ICommand ItemSelecionadoCommand
        {
            get
            {
                // Every item is cleared before the tapped one is toggled. For an item from the
                // list, this always ends with that item selected and no other.
                return _itemSelecionadoCommand ?? (_itemSelecionadoCommand = new Xamarin.Forms.Command(
                    (item) =>
                    {
                        TemaAppItem itemSelecionado = item as TemaAppItem;

                        if (itemSelecionado != null)
                        {
                            ListaTemaApp.ForEach(x =>
                            {
                                x.Selecionado = false;
                            });

                            itemSelecionado.Selecionado = !itemSelecionado.Selecionado;

                        }                        
                    }));
            }
        }

        private ICommand _cancelarCommand;
        public ICommand CancelarCommand
        {
            get
            {
                return _cancelarCommand ?? (_cancelarCommand = new Xamarin.Forms.Command(
                    async () =>
                    {
                        // Cancel closes the modal. Apply and delete call it to close after
                        // success.
                        await PageContext.PopModalAsync();
                    }));
            }
        }

        private ICommand _excluirCommand;
        public ICommand ExcluirCommand
        {
            get
            {
                return _excluirCommand ?? (_excluirCommand = new Xamarin.Forms.Command(
                    async () =>
                    {
                        TemaAppItem itemSelecionado = GetItemSelected();
                        
                        if (itemSelecionado != null)
                        {
                            // Computed before deleting because the reload that follows rebuilds
                            // the list from storage.
                            bool itemTemaCurrent = (Convert.ToString(GuidConfig) == Convert.ToString(itemSelecionado.Guid));

                            bool confirmaExclusaoPage = await SOLRITRADialogUtils.ConfirmAsync(string.Format(Translator["SEduConfirmaExclusaoInstituicao"], itemSelecionado.Nome), Translator["SEduCaptionExcluir"]);
                            
                            if (confirmaExclusaoPage)
                            {

                                // Config records for the GUID are removed, and the list is
                                // reloaded, only when the theme record was actually deleted.
                                if (RemoveTemaAppDAO(itemSelecionado.Guid))
                                {
                                    RemoveConfigDAO(itemSelecionado.Guid);
                                    LoadTemaApp();
                                }

                                if (itemTemaCurrent)
                                {
                                    
                                    // After losing the current theme, the first remaining theme
                                    // becomes current and selected.
                                    if (ListaTemaApp.Count > 0)
                                    {
                                        TemaAppItem primeiroTemaApp = ListaTemaApp[0];

                                        primeiroTemaApp.Selecionado = true;

                                        this.SetThemeAppCurrent(primeiroTemaApp);
                                    }
                                    else
                                    {
                                        var configVM = SOLRITRADependencyResolver.Container.GetService<IConfigViewModel>();

                                        // With no themes left, the default config and theme are
                                        // restored, and the modal closes only if that restore
                                        // succeeds.
                                        if (configVM.RestoreConfigAndThemeAppDefault())
                                        {
                                            CancelarCommand.Execute(null);
                                        }
                                    }
                                }

                            }
                        }
                    }));
            }
        }

        private ICommand _aplicarCommand;
        public ICommand AplicarCommand
        {
            get
            {
                return _aplicarCommand ?? (_aplicarCommand = new Xamarin.Forms.Command(
                    () =>
                    {
                        TemaAppItem itemSelecionado = this.GetItemSelected();

                        if (itemSelecionado != null)
                        {
                            // The modal stays open when the theme cannot be found or set.
                            if (this.SetThemeAppCurrent(itemSelecionado))
                            {                                
                                CancelarCommand.Execute(null);
                            }
                            
                        }
                    }));
            }
        }
        
        /// <summary>
        /// Returns the first item flagged as selected, or null when none is.
        /// </summary>
        TemaAppItem GetItemSelected()
        {
            TemaAppItem itemSelecionado = ListaTemaApp.ToList().Find(x => x.Selecionado == true);

            if (itemSelecionado != null && (itemSelecionado.Selecionado == true))
            {
                return itemSelecionado;
            }

            return null;
        }

        void LoadTemaApp()
        {
            List<TemaAppItem> lista = new List<TemaAppItem>();

            // A null result from storage gives an empty list.
            IEnumerable<ITemaApp> data = SOLRITRADependencyResolver.Container.GetService<ITemaAppDataAccess>().GetAll();

            if (data != null)
            {
                foreach (var item in data)
                {
                    lista.Add(new TemaAppItem
                    {
                        Guid = item.Id,
                        Nome = item.Nome,
                        MenuBackGroundColor = item.MenuBackGroundColor,
                        MenuTextColor = item.MenuTextColor,
                        Logomarca = item.Logomarca,
                        Selecionado = (Convert.ToString(GuidConfig) == Convert.ToString(item.Id)),
                    });
                }
            }

            this.ListaTemaApp = new ObservableCollection<TemaAppItem>(lista);
        }

        /// <summary>
        /// Looks the theme up by its cloud id, then deletes it by its local _id. Returns true when
        /// at least one row was deleted.
        /// </summary>
        bool RemoveTemaAppDAO(string guid)
        {
            var temaAppDAO = SOLRITRADependencyResolver.Container.GetService<ITemaAppDataAccess>();

            var temaApp = temaAppDAO.GetByIdCloud(guid);

            return temaAppDAO.Delete(temaApp._id) > 0;
        }

        bool RemoveConfigDAO(string guid)
        {
            var configDAO = SOLRITRADependencyResolver.Container.GetService<IConfigDataAccess>();

            // Deletes every config row for the GUID. Returns true when any were removed.
            return configDAO.DeleteAll(guid) > 0;
        }

        /// <summary>
        /// Returns false when no stored theme has the given cloud id. Otherwise the result comes
        /// from the login view model, which receives the theme's colours, logo and social-login ids
        /// along with its cloud URL and Id.
        /// </summary>
        bool SetThemeAppCurrent(TemaAppItem itemSelecionado)
        {
            bool retorno = false;

            var temaApp = SOLRITRADependencyResolver.Container.GetService<ITemaAppDataAccess>().GetByIdCloud(itemSelecionado.Guid);

            if (temaApp != null)
            {
                var url = temaApp.UrlCloud;
                var id = temaApp.Id;
                var app = new AppTheme()
                {
                    Id = temaApp.Id,
                    Nome = temaApp.Nome,
                    Logomarca = temaApp.Logomarca,
                    DividerBottomColor = temaApp.DividerBottomColor,
                    MenuBackGroundColor = temaApp.MenuBackGroundColor,
                    MenuTextColor = temaApp.MenuTextColor,
                    TextColorPrimary = temaApp.TextColorPrimary,
                    PageBackgroundColor = temaApp.PageBackgroundColor,
                    FacebookAppId = temaApp.FacebookAppId,
                    GoogleAppId = temaApp.GoogleAppId,
                    Deleted = temaApp.Deleted,
                    CreatedAt = temaApp.CreatedAt,
                    UpdatedAt = temaApp.UpdatedAt,
                };

                retorno = SOLRITRADependencyResolver.Container.GetService<ILoginViewModel>().SetThemeAppCurrent(app, url, id);
            }

            return retorno;
        }

        public TemaAppViewModel()
        {
            LoadTemaApp();
        }
    }
}
