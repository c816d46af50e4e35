namespace GuessThatSong.Properties
{
    using System.Drawing;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the Bitmaps in Properties/Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("GuessThatSong.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static Bitmap iTunes_logo => (Bitmap)ResourceManager.GetObject("iTunes_logo");
        internal static Bitmap PlayButton => (Bitmap)ResourceManager.GetObject("PlayButton");
        internal static Bitmap Plus => (Bitmap)ResourceManager.GetObject("Plus");
        internal static Bitmap SearchButton => (Bitmap)ResourceManager.GetObject("SearchButton");
        internal static Bitmap X_Button => (Bitmap)ResourceManager.GetObject("X_Button");
    }
}
