/*
 * Drives the example view model's commands against the stubs. Results are read from several
 * places: console output captured per test, the popup's IsOpen, PropertyChanged events,
 * SettingsHelper's stored permission, and SecondaryTile.Exists. Each test that turns pinning off
 * turns it back on before it ends, so the next test finds the permission as it started.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using SmallApplications.Example;
using SmallApplications.Shared.Helpers;
using Windows.UI.StartScreen;
using Windows.UI.Xaml.Controls.Primitives;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SmallApplications.Shared.Tests
{
    /// <summary>
    /// The stored setting, the pinned tiles and standard output are process-wide, so these tests
    /// run one at a time and leave tile pinning allowed, as it starts.
    /// </summary>
    public class JobTests
    {
        /// <summary>
        /// The stub launcher only echoes this URI, so any text works as long as the expected output
        /// uses the same value.
        /// </summary>
        private const string RateUri = "ms-windows-store:REVIEW?PFN=Contoso.Notes_8wekyb3d8bbwe";
        private readonly MainViewModel viewModel = new MainViewModel();
        /// <summary>
        /// xUnit builds a new class instance for each test, so each test captures its console
        /// output in a fresh, empty writer.
        /// </summary>
        private readonly StringWriter output = new StringWriter();

        public JobTests()
        {
            Console.SetOut(output);
        }

        [Fact]
        public void RateUsLaunchesTheGivenUri()
        {
            viewModel.RateUsCommand.Execute(RateUri);

            // Exactly one line is expected, which shows that the rate command wrote nothing
            // besides the launcher's echo.
            Assert.Equal("Launched " + RateUri + Environment.NewLine, output.ToString());
        }

        [Fact]
        public void SettingsPopupOpensStaysOpenAndCloses()
        {
            Popup settingsPopup = new Popup();

            viewModel.OpenSettingsCommand.Execute(settingsPopup);
            Assert.True(settingsPopup.IsOpen);
            // A second open leaves the popup open, so the open command sets IsOpen rather than
            // toggling it.
            viewModel.OpenSettingsCommand.Execute(settingsPopup);
            Assert.True(settingsPopup.IsOpen);
            viewModel.ClosePopupCommand.Execute(settingsPopup);
            Assert.False(settingsPopup.IsOpen);
        }

        [Fact]
        public void ChangeTilePinningSettingsSetsFlagAndStoredSetting()
        {
            List<string> changedProperties = new List<string>();
            viewModel.PropertyChanged += (sender, e) => changedProperties.Add(e.PropertyName);
            Assert.True(SettingsHelper.CheckForTilePiningPermission());

            viewModel.ChangeTilePinningSettingsCommand.Execute(false);
            Assert.False(viewModel.ShowTileReminder);
            // Turning pinning off raised a change event for ShowTileReminder and for no other
            // property.
            Assert.Equal(new[] { "ShowTileReminder" }, changedProperties);
            Assert.False(SettingsHelper.CheckForTilePiningPermission());

            // Turning pinning back on restores the starting permission that the other tests
            // expect.
            viewModel.ChangeTilePinningSettingsCommand.Execute(true);
            Assert.True(viewModel.ShowTileReminder);
            Assert.True(SettingsHelper.CheckForTilePiningPermission());
        }

        [Fact]
        public async Task PinTileToStartPinsOnlyWhenAllowedAndOnlyOnce()
        {
            SecondaryTileHelper tileHelper = new SecondaryTileHelper();

            // While pinning is forbidden, PinTileToStart creates no tile. This check relies on no
            // earlier pin in the process, because the stub's pinned set is static and never
            // cleared.
            viewModel.ChangeTilePinningSettingsCommand.Execute(false);
            await tileHelper.PinTileToStart("Notes", true);
            Assert.False(SecondaryTile.Exists("SecondaryTile.Logo"));

            viewModel.ChangeTilePinningSettingsCommand.Execute(true);
            await tileHelper.PinTileToStart("Notes", true);
            // The tile is found under a fixed id, even though the name passed was "Notes".
            Assert.True(SecondaryTile.Exists("SecondaryTile.Logo"));
            await tileHelper.PinTileToStart("Notes", true);
            // Only one "Pinned" line appears for the two allowed calls, so the second call did not
            // prompt again.
            Assert.Equal("Pinned Notes" + Environment.NewLine, output.ToString());
        }
    }
}
