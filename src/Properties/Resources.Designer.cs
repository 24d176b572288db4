namespace serviceVehicle.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources
    {
        private static global::System.Resources.ResourceManager resourceMan;

        internal Resources() { }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                    resourceMan = new global::System.Resources.ResourceManager("serviceVehicle.Properties.Resources", typeof(Resources).Assembly);
                return resourceMan;
            }
        }

        internal static System.Drawing.Bitmap bottom => (System.Drawing.Bitmap)ResourceManager.GetObject("bottom");
        internal static System.Drawing.Bitmap error => (System.Drawing.Bitmap)ResourceManager.GetObject("error");
        internal static System.Drawing.Bitmap icons8_search_48 => (System.Drawing.Bitmap)ResourceManager.GetObject("icons8_search_48");
        internal static System.Drawing.Bitmap logos => (System.Drawing.Bitmap)ResourceManager.GetObject("logos");
        internal static System.Drawing.Bitmap logos_black => (System.Drawing.Bitmap)ResourceManager.GetObject("logos_black");
        internal static System.Drawing.Bitmap logos_black1 => (System.Drawing.Bitmap)ResourceManager.GetObject("logos_black1");
    }
}
