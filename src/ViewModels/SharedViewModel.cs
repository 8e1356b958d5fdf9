/*
 * Base view model for rating the app, a settings popup and the tile-pinning reminder. The command
 * properties have protected setters and are not assigned here; the protected methods are the
 * actions they can wrap. ShowTileReminder and CurrentUri raise change notifications so bound views
 * refresh.
 */
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Command;
using SmallApplications.Shared.Helpers;
using Windows.System;
using Windows.UI.Xaml.Controls.Primitives;

namespace SmallApplications.Shared.ViewModels
{
    public class SharedViewModel : ViewModelBase
    {
        private bool showTileReminder = false;
        private Uri currentUri;

        public ICommand RateUsCommand { get; protected set; }
        public ICommand OpenSettingsCommand { get; protected set; }
        public ICommand ClosePopupCommand { get; protected set; }
        public ICommand ChangeTilePinningSettingsCommand { get; protected set; }

        public bool ShowTileReminder
        {
            get => showTileReminder;

            set
            {
                showTileReminder = value;
                RaisePropertyChanged("ShowTileReminder");
            }
        }

        public Uri CurrentUri
        {
            get => currentUri;

            set
            {
                currentUri = value;
                RaisePropertyChanged("CurrentUri");
            }
        }

        /// <summary>
        /// Parses the string as a Uri and hands it to the system launcher; the launch result is not
        /// used.
        /// </summary>
        protected async Task RateApplication(string ratePackageUri)
        {
            await Launcher.LaunchUriAsync(new Uri(ratePackageUri));
        }

        /// <summary>
        /// The sender is used as the Popup, and the popup is opened only if it is closed.
        /// </summary>
        protected void OpenSettings(object sender)
        {
            Popup popupWindow = sender as Popup;

            if (!popupWindow.IsOpen)
            {
                popupWindow.IsOpen = true;
            }
        }

        protected void ClosePopup(object sender)
        {
            Popup popupWindow = sender as Popup;

            popupWindow.IsOpen = false;
        }

        /// <summary>
        /// Keeps the bound reminder flag and the stored permission in step, since PinTileToStart
        /// reads the stored value.
        /// </summary>
        protected void ChangeTilePinningSettings(bool pinningAllowed)
        {
            ShowTileReminder = pinningAllowed;
            SettingsHelper.SetTilePiningPermission(pinningAllowed);
        }

    }
}
