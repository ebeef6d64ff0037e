namespace Setup.Properties
{
    /// <summary>
    /// A strongly-typed resource class for Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    resourceMan = new global::System.Resources.ResourceManager("Setup.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap closeBtn
        {
            get
            {
                return ((System.Drawing.Bitmap)(ResourceManager.GetObject("closeBtn")));
            }
        }
    }
}
