namespace TaldaRio.Properties
{
    /// <summary>
    /// A strongly-typed resource class, for looking up the pictures of Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new global::System.Resources.ResourceManager(
                        "TaldaRio.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static global::System.Drawing.Bitmap fensalix1_header
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("fensalix1_header"); }
        }

        internal static global::System.Drawing.Bitmap fensalix1_footer
        {
            get { return (global::System.Drawing.Bitmap)ResourceManager.GetObject("fensalix1_footer"); }
        }
    }
}
