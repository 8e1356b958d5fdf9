/*
 * Pins one secondary Start tile with a fixed id and packaged logo assets, but only while the
 * tile-pinning flag read through SettingsHelper is true. The tile gets all four logo sizes and
 * dark name text, and it does not roam. The pin prompt is shown only when no tile with that id is
 * pinned yet.
 */
using System;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Popups;
using Windows.UI.StartScreen;

namespace SmallApplications.Shared.Helpers
{
    public class SecondaryTileHelper
    {
        public async Task PinTileToStart(string tileName, bool nameOnSquareTile)
        {
            if(SettingsHelper.CheckForTilePiningPermission())
            {
                Uri square150x150Logo = new Uri("ms-appx:///Assets/Logo.scale-100.png");
                Uri wide310x150Logo = new Uri("ms-appx:///Assets/WideLogo.scale-100.png");
                Uri square310x310Logo = new Uri("ms-appx:///Assets/Square310x310Logo.scale-100.png");
                Uri square30x30Logo = new Uri("ms-appx:///Assets/SmallLogo.scale-100.png");
                // The arguments hold the local pin time, so they differ on each pin while the tile
                // id stays the same.
                string arguments = "SecondaryTile.Logo WasPinnedAt=" + DateTime.Now.ToLocalTime();

                SecondaryTile secondaryTile = new SecondaryTile("SecondaryTile.Logo", tileName, arguments, square150x150Logo, TileSize.Wide310x150);
                secondaryTile.VisualElements.Wide310x150Logo = wide310x150Logo;
                secondaryTile.VisualElements.Square310x310Logo = square310x310Logo;
                secondaryTile.VisualElements.Square30x30Logo = square30x30Logo;
                secondaryTile.VisualElements.ShowNameOnSquare150x150Logo = nameOnSquareTile;
                secondaryTile.VisualElements.ShowNameOnWide310x150Logo = true;
                secondaryTile.VisualElements.ShowNameOnSquare310x310Logo = true;
                secondaryTile.VisualElements.ForegroundText = ForegroundText.Dark;

                secondaryTile.RoamingEnabled = false;

                // The id is constant, so at most one such tile can exist; once it is pinned, later
                // calls return without a prompt.
                if (SecondaryTile.Exists(secondaryTile.TileId))
                {
                    return;
                }

                await Task.Delay(1000);
                // The system confirmation is anchored to a 400x400 rectangle at x 0, y 500, and
                // placed to its right.
                await secondaryTile.RequestCreateForSelectionAsync(new Rect(0, 500, 400, 400), Placement.Right);
            }
        }
    }
}
