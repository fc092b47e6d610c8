namespace TaldaRio
{
    /// <summary>
    /// A strongly-typed resource class, for looking up the status pictures of Bitmaps.resx.
    /// </summary>
    internal class Bitmaps
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager(
                        "TaldaRio.Bitmaps", typeof(Bitmaps).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap ArrowRight
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("ArrowRight"); }
        }

        internal static global::System.Drawing.Bitmap Cross
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Cross"); }
        }

        internal static global::System.Drawing.Bitmap Exclamation
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Exclamation"); }
        }

        internal static global::System.Drawing.Bitmap Tick
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("Tick"); }
        }
    }
}
