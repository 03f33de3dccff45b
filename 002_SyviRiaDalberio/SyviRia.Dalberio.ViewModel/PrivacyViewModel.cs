/*
 * Sets the page title to the name of the configured theme.
 */
using SyviRia.Dalberio.ViewModel.Interface;

namespace SyviRia.Dalberio.ViewModel
{
    public class PrivacyViewModel : BaseViewModel, IPrivacyViewModel
    {
        public PrivacyViewModel()
        {
            Title = Settings.Theme.Nome;
        }
    }
}
