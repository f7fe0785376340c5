namespace HomePatrol_Sentinel.Properties {
    /// <summary>
    /// The images of Resources.resx (blank placeholders), read on first use.
    /// </summary>
    internal class Resources {
        private static global::System.Resources.ResourceManager resourceMan;

        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (resourceMan == null) {
                    resourceMan = new global::System.Resources.ResourceManager("HomePatrol_Sentinel.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        private static global::System.Drawing.Bitmap Image(string name) {
            return (global::System.Drawing.Bitmap)ResourceManager.GetObject(name);
        }

        internal static global::System.Drawing.Bitmap GreenPlus { get { return Image("GreenPlus"); } }
        internal static global::System.Drawing.Bitmap delete { get { return Image("delete"); } }
        internal static global::System.Drawing.Bitmap ArrowUpGreen { get { return Image("ArrowUpGreen"); } }
        internal static global::System.Drawing.Bitmap ArrowDownGreen { get { return Image("ArrowDownGreen"); } }
        internal static global::System.Drawing.Bitmap SortHS { get { return Image("SortHS"); } }
        internal static global::System.Drawing.Bitmap HOMEPATROL_SCREEN_640X480_24b { get { return Image("HOMEPATROL_SCREEN_640X480_24b"); } }
    }
}
