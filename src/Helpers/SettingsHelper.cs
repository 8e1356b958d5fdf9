/*
 * Stores app settings in a named container inside local settings. The static constructor creates
 * the container and sets the tile-pinning flag to true on first run. This lets the getter and
 * setter index both keys directly.
 */
using Windows.Storage;

namespace SmallApplications.Shared.Helpers
{
    public class SettingsHelper
    {
        protected const string ContainerKey = "settingsContainer";
        private const string TilePiningReminderKey = "tilePiningReminder";
        protected static readonly ApplicationDataContainer Settings;

        static SettingsHelper()
        {
            Settings = ApplicationData.Current.LocalSettings;

            if (!Settings.Containers.ContainsKey(ContainerKey))
            {
                Settings.CreateContainer(ContainerKey, ApplicationDataCreateDisposition.Always);
            }

            if (!Settings.Containers[ContainerKey].Values.ContainsKey(TilePiningReminderKey))
            {
                Settings.Containers[ContainerKey].Values.Add(TilePiningReminderKey, true);
            }
        }

        public static bool CheckForTilePiningPermission()
        {
            // The cast to bool matches what the constructor and SetTilePiningPermission write to
            // this key.
            return (bool)Settings.Containers[ContainerKey].Values[TilePiningReminderKey];
        }

        public static void SetTilePiningPermission(bool isAllowed)
        {
            Settings.Containers[ContainerKey].Values[TilePiningReminderKey] = isAllowed;
        }
    }
}
