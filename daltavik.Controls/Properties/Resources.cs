/*
 * Exposes images from the assembly's embedded resource table as typed Bitmap properties, each
 * looked up by its own name every time it is read.
 */
namespace daltavik.Controls.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The images of Resources.resx: TrackBarPic's default thumb and track pictures.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must equal the full name of the embedded resource table, or every lookup
        /// throws.
        /// </summary>
        private static readonly ResourceManager resourceMan =
            new ResourceManager("daltavik.Controls.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// Each getter casts whatever is stored under its property's name; a name missing from the
        /// table reads as null.
        /// </summary>
        internal static Bitmap pd11 { get { return (Bitmap)resourceMan.GetObject("pd11"); } }
        internal static Bitmap pd22 { get { return (Bitmap)resourceMan.GetObject("pd22"); } }
        internal static Bitmap pd33 { get { return (Bitmap)resourceMan.GetObject("pd33"); } }
        internal static Bitmap trackL { get { return (Bitmap)resourceMan.GetObject("trackL"); } }
        internal static Bitmap trackR { get { return (Bitmap)resourceMan.GetObject("trackR"); } }
        internal static Bitmap trackMidRight { get { return (Bitmap)resourceMan.GetObject("trackMidRight"); } }
        internal static Bitmap trackMidLeft { get { return (Bitmap)resourceMan.GetObject("trackMidLeft"); } }
    }
}
