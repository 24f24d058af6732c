using System.Drawing;

namespace NORLANIA.Properties
{
    /// <summary>
    /// The program's background and navigation art. The original images are not in the sources:
    /// each is a blank placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap Background2 { get { return new Bitmap(1, 1); } }
        internal static Bitmap Home1 { get { return new Bitmap(1, 1); } }
        internal static Bitmap Next1 { get { return new Bitmap(1, 1); } }
        internal static Bitmap Previous1 { get { return new Bitmap(1, 1); } }
        internal static Bitmap new_back_slim { get { return new Bitmap(1, 1); } }
    }
}
