using System.Drawing;

namespace BelnoTor.Properties
{
    /// <summary>
    /// The program's images: blank placeholders.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Minimize
        {
            // Each read creates a new 16×16 bitmap, so the caller owns and disposes what it gets.
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap delete_bookmark_vlc
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Icon AppIcon
        {
            get { return SystemIcons.Application; }
        }
    }
}

namespace BelnoTor.LivePlayer.Properties
{
    internal static class Resources
    {
        internal static Bitmap play_icon
        {
            get { return new Bitmap(16, 16); }
        }

        internal static Bitmap pause
        {
            get { return new Bitmap(16, 16); }
        }
    }
}
