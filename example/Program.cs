/*
 * Runs each of the view model's commands once from the command line and prints the state that
 * results. The rate URI in args[0] goes to the rate command, and a fresh popup is opened and then
 * closed. Next, args[2] is parsed to allow or forbid tile pinning, and a tile named by args[1] is
 * pinned. Fewer than three arguments throw IndexOutOfRangeException.
 */
using System;
using System.Threading.Tasks;
using SmallApplications.Shared.Helpers;
using Windows.UI.StartScreen;
using Windows.UI.Xaml.Controls.Primitives;

namespace SmallApplications.Example
{
    /// <summary>
    /// Does an app's part with the library. Arguments: the rate URI, the tile name and whether
    /// tile pinning is allowed.
    /// </summary>
    public static class Program
    {
        public static async Task Main(string[] args)
        {
            MainViewModel viewModel = new MainViewModel();
            viewModel.RateUsCommand.Execute(args[0]);

            Popup settingsPopup = new Popup();
            viewModel.OpenSettingsCommand.Execute(settingsPopup);
            Console.WriteLine("Settings popup open: " + settingsPopup.IsOpen);
            viewModel.ClosePopupCommand.Execute(settingsPopup);
            Console.WriteLine("Settings popup open: " + settingsPopup.IsOpen);

            // bool.Parse accepts "true" or "false" in any letter case, with surrounding spaces
            // allowed. Any other text throws FormatException.
            viewModel.ChangeTilePinningSettingsCommand.Execute(bool.Parse(args[2]));
            Console.WriteLine("ShowTileReminder: " + viewModel.ShowTileReminder);
            Console.WriteLine("Tile pinning allowed: " + SettingsHelper.CheckForTilePiningPermission());

            // The permission set above has to come before this call. The tests show that when
            // pinning is forbidden, no tile is created and the next line prints False.
            await new SecondaryTileHelper().PinTileToStart(args[1], true);
            // The tile is looked up by a fixed id, not by the name in args[1].
            Console.WriteLine("Tile exists: " + SecondaryTile.Exists("SecondaryTile.Logo"));
        }
    }
}
