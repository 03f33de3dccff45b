/*
 * Holds the side-menu state: the logged user, dependents, menu data, selected item and the
 * presented and GPS flags. Setting SelectedMenu updates the IsSelected flag of every item in Menu.
 * IsPresented can only become true while Settings.UsuarioLogado is true. OnAppearing refreshes
 * Usuario from Settings before base.OnAppearing runs.
 */
using SyviRia.Dalberio.Common;
using SyviRia.Dalberio.Model.EntityModel.Interface;
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.ListData;
using SyviRia.Dalberio.Views.ListData.Interface;
using SyviRia.Lib.Xamarin.Forms.Cross.Interface;
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace SyviRia.Dalberio.ViewModel
{
    public class MenuPageViewModel : BaseViewModel, IMenuPageViewModel
    {
        private IUsuario _usuario = null;
        public IUsuario Usuario
        {
            get { return _usuario; }
            set
            {
                _usuario = value;
                RaisePropertyChanged(nameof(Usuario));
            }
        }

        private List<IUsuario> _dependente = null;
        public List<IUsuario> Dependentes
        {
            get { return _dependente; }
            set
            {
                _dependente = value;
                RaisePropertyChanged(nameof(Dependentes));
            }
        }

        private IMenuLateralListData _menuListData = null;
        public IMenuLateralListData Menu
        {
            get { return _menuListData; }
            set
            {
                _menuListData = value;
                RaisePropertyChanged(nameof(Menu));
            }
        }

        private DalbeRioListItem _menuItem = null;
        /// <summary>
        /// Items are matched by Title using Equals, so every item with the same title is marked.
        /// With titles A, B and C, selecting B sets B to true and A and C to false. A null value
        /// changes no flags. Menu must be non-null when a non-null value is set.
        /// </summary>
        public DalbeRioListItem SelectedMenu
        {
            get { return _menuItem; }
            set
            {
                _menuItem = value;
                RaisePropertyChanged(nameof(SelectedMenu));

                if (value != null)
                {
                    foreach (IDalbeRioListItem menu in Menu)
                    {
                        if (menu.Title.Equals(value.Title))
                        {
                            menu.IsSelected = true;
                        }
                        else
                        {
                            menu.IsSelected = false;
                        }
                    }
                }
            }
        }

        private bool _isPresented = false;
        public bool IsPresented
        {
            get { return _isPresented; }
            set
            {
                // When no user is logged in, setting true stores false, yet the notification is
                // still raised. Logout relies on this to close the menu.
                _isPresented = Settings.UsuarioLogado ? value : false;
                RaisePropertyChanged(nameof(IsPresented));
            }
        }

        private bool _isGpsRegistered = false;
        public bool IsGpsRegistered
        {
            get { return _isGpsRegistered; }
            set
            {
                _isGpsRegistered = value;
                RaisePropertyChanged(nameof(IsGpsRegistered));
            }
        }


        public MenuPageViewModel(IRMSPage page) : base(page)
        {
        }

        public MenuPageViewModel() : base()
        {
        }

        public override void OnAppearing()
        {
            // If Settings is null, Usuario becomes null. It is assigned before base.OnAppearing.
            Usuario = Settings?.Usuario;
            base.OnAppearing();
        }

        public async override void BeforeBinding()
        {
            base.BeforeBinding();            
        }
    }
}
