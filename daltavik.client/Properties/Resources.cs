/*
 * Gives typed access to the application's embedded images, each fetched from the resource table by
 * its property's name whenever it is read.
 */
namespace daltavik.client.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// The images of Resources.resx: the option buttons, the converter window's frame, and the
    /// grab list's state icons.
    /// </summary>
    internal static class Resources
    {
        /// <summary>
        /// The base name must be the full name of the embedded resource table; a mismatch makes
        /// lookups throw.
        /// </summary>
        private static readonly ResourceManager resourceMan =
            new ResourceManager("daltavik.client.Properties.Resources", typeof(Resources).Assembly);

        /// <summary>
        /// Each getter casts the stored object to Bitmap; a name absent from the table reads as
        /// null.
        /// </summary>
        internal static Bitmap OptionBtn_01 { get { return (Bitmap)resourceMan.GetObject("OptionBtn_01"); } }
        internal static Bitmap OptionBtn_02 { get { return (Bitmap)resourceMan.GetObject("OptionBtn_02"); } }
        internal static Bitmap OptionBtn_03 { get { return (Bitmap)resourceMan.GetObject("OptionBtn_03"); } }
        internal static Bitmap OptionBtn_04 { get { return (Bitmap)resourceMan.GetObject("OptionBtn_04"); } }
        internal static Bitmap m { get { return (Bitmap)resourceMan.GetObject("m"); } }
        internal static Bitmap leftTop { get { return (Bitmap)resourceMan.GetObject("leftTop"); } }
        internal static Bitmap rightTop { get { return (Bitmap)resourceMan.GetObject("rightTop"); } }
        internal static Bitmap top { get { return (Bitmap)resourceMan.GetObject("top"); } }
        /// <summary>
        /// The string passed to GetObject, not the property name, decides the lookup, so keys such
        /// as leftButtom and buttom must keep their spelling.
        /// </summary>
        internal static Bitmap leftButtom { get { return (Bitmap)resourceMan.GetObject("leftButtom"); } }
        internal static Bitmap rightButtom { get { return (Bitmap)resourceMan.GetObject("rightButtom"); } }
        internal static Bitmap buttom { get { return (Bitmap)resourceMan.GetObject("buttom"); } }
        internal static Bitmap left { get { return (Bitmap)resourceMan.GetObject("left"); } }
        internal static Bitmap right { get { return (Bitmap)resourceMan.GetObject("right"); } }
        internal static Bitmap loadin { get { return (Bitmap)resourceMan.GetObject("loadin"); } }
        internal static Bitmap Correct { get { return (Bitmap)resourceMan.GetObject("Correct"); } }
        internal static Bitmap error_39 { get { return (Bitmap)resourceMan.GetObject("error_39"); } }
    }
}
