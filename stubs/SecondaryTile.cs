// A stand-in for the Windows Runtime's Start screen tiles and the types their pin prompt takes. It
// plays the user who accepts every pin prompt, and keeps the pinned tiles in memory.
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Windows.Foundation;
using Windows.UI.Popups;

namespace Windows.Foundation
{
    public record struct Rect(double X, double Y, double Width, double Height);
}

namespace Windows.UI.Popups
{
    public enum Placement
    {
        Right
    }
}

namespace Windows.UI.StartScreen
{
    public enum TileSize
    {
        Wide310x150
    }

    public enum ForegroundText
    {
        Dark
    }

    public class SecondaryTileVisualElements
    {
        public Uri Wide310x150Logo { get; set; }
        public Uri Square310x310Logo { get; set; }
        public Uri Square30x30Logo { get; set; }
        public bool ShowNameOnSquare150x150Logo { get; set; }
        public bool ShowNameOnWide310x150Logo { get; set; }
        public bool ShowNameOnSquare310x310Logo { get; set; }
        public ForegroundText ForegroundText { get; set; }
    }

    public class SecondaryTile
    {
        private static readonly HashSet<string> pinnedTileIds = new HashSet<string>();
        private readonly string displayName;

        /// <summary>
        /// The arguments, logo and desired size are dropped here, and only the id and display name
        /// are kept. The Windows Runtime class keeps them and exposes them through its properties.
        /// </summary>
        public SecondaryTile(string tileId, string displayName, string arguments, Uri square150x150Logo, TileSize desiredSize)
        {
            TileId = tileId;
            this.displayName = displayName;
        }

        public string TileId { get; }
        public SecondaryTileVisualElements VisualElements { get; } = new SecondaryTileVisualElements();
        public bool RoamingEnabled { get; set; }

        public static bool Exists(string tileId)
        {
            return pinnedTileIds.Contains(tileId);
        }

        public Task<bool> RequestCreateForSelectionAsync(Rect selection, Placement preferredPlacement)
        {
            Console.WriteLine("Pinned " + displayName);
            return Task.FromResult(pinnedTileIds.Add(TileId));
        }
    }
}
