/*
 * Wires each command that the base view model declares to the base method of the same purpose, so
 * that calling a command's Execute runs that method with the command's parameter.
 */
using GalaSoft.MvvmLight.Command;
using SmallApplications.Shared.ViewModels;

namespace SmallApplications.Example
{
    /// <summary>
    /// Assigns the shared commands, as an app's view model must.
    /// </summary>
    public class MainViewModel : SharedViewModel
    {
        public MainViewModel()
        {
            // The async lambda becomes an async void delegate, so Execute returns without awaiting
            // RateApplication and the caller cannot wait for it or catch its exceptions.
            RateUsCommand = new RelayCommand<string>(async ratePackageUri => await RateApplication(ratePackageUri));
            OpenSettingsCommand = new RelayCommand<object>(OpenSettings);
            ClosePopupCommand = new RelayCommand<object>(ClosePopup);
            // The parameter is typed bool, so callers must pass a real bool value.
            ChangeTilePinningSettingsCommand = new RelayCommand<bool>(ChangeTilePinningSettings);
        }
    }
}
