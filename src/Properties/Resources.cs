using System.Drawing;

namespace ra.ce.fin.cbUtilities.Properties
{
    /// <summary>
    /// The buttons' images. The original images are not part of the project: each is a blank
    /// 16x16 placeholder.
    /// </summary>
    internal static class Resources
    {
        internal static Bitmap checks { get { return Blank(); } }
        internal static Bitmap document_view { get { return Blank(); } }
        internal static Bitmap error { get { return Blank(); } }
        internal static Bitmap exit24x24x { get { return Blank(); } }
        internal static Bitmap document_out { get { return Blank(); } }
        internal static Bitmap disk_blue { get { return Blank(); } }

        private static Bitmap Blank()
        {
            return new Bitmap(16, 16);
        }
    }
}
