/*
 * Backs a screen that shows the signed-in user's picture, name and code above a menu list.
 * BeforeBinding copies the user fields from Settings.Usuario and resolves the menu list from the
 * dependency container. Picking an entry sets SelectedMenu, which starts Navigate. Navigate clears
 * the selection and then pushes the target page, either as a modal or as a normal page.
 */
using SyviRia.Dalberio.ViewModel.Interface;
using SyviRia.Dalberio.Views.ListData.Interface;
using SyviRia.Lib.Xamarin.Common.DependencyService;
using SyviRia.Lib.Xamarin.Localization;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace SyviRia.Dalberio.ViewModel
{
    public class MeusDadosViewModel : BaseViewModel, IMeusDadosVIewModel
    {
        #region Properties

        private byte[] _imagemUsuario;
        public byte[] ImagemUsuario
        {
            get => _imagemUsuario;
            set
            {
                _imagemUsuario = value;
                RaisePropertyChanged(() => ImagemUsuario);
            }
        }

        private string _nomeUsuario;
        public string NomeUsuario
        {
            get => _nomeUsuario;
            set
            {
                _nomeUsuario = value;
                RaisePropertyChanged(() => NomeUsuario);
            }
        }

        private string _codUsuario;
        public string CodUsuario
        {
            get => _codUsuario;
            set
            {
                _codUsuario = value;
                RaisePropertyChanged(() => CodUsuario);
            }
        }

        private IDalbeRioListItem _selectedMenu;
        public IDalbeRioListItem SelectedMenu
        {
            get => _selectedMenu;
            set
            {
                _selectedMenu = value;
                // Navigate is started without being awaited, so this setter returns before the
                // navigation ends. Navigate sets SelectedMenu back to null, which re-enters this
                // setter, and the null check stops a second navigation there. The change notice
                // below then reports the cleared value.
                if (value != null) Navigate(value);
                RaisePropertyChanged(() => SelectedMenu);
            }
        }

        private IMeusDadosListData _settingListdata;
        public IMeusDadosListData MenuList
        {
            get => _settingListdata;
            set
            {
                _settingListdata = value;
                RaisePropertyChanged(() => MenuList);
            }
        }

        #endregion

        public MeusDadosViewModel()
        {
            Title = SOLRITRATranslator.Instance["SEduLabelMeusDados"];
        }

        public override void BeforeBinding()
        {
            base.BeforeBinding();

            ImagemUsuario = Settings.Usuario.ImagemUsuario;
            NomeUsuario = Settings.Usuario.NomeUsuario;
            CodUsuario = Settings.Usuario.CodUsuario;

            // A fresh menu list instance is resolved on every BeforeBinding call and replaces the
            // previous one, raising a change notice.
            MenuList = SOLRITRADependencyResolver.Container.GetService<IMeusDadosListData>();
        }

        public virtual async Task Navigate(IDalbeRioListItem item)
        {
            // Clearing the selection before navigating leaves the menu with no highlighted entry
            // once the target page is pushed.
            SelectedMenu = null;

            if (item.IsModalPopup)
            {
                await PageContext.PushModalAsync(item.TargetType, item.TargetVMType);

                // Only when the target view model type is ILogoutViewModel is a PopAsync issued,
                // after the modal push completes.
                if (item.TargetVMType == typeof(ILogoutViewModel))
                    await PageContext.PopAsync();
            }
            else
            {
                await PageContext.PushAsync(item.TargetType, item.TargetVMType);
            }
        }

    }
}
