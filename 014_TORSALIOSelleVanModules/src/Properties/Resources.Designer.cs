namespace TORSALIO.SelleVan.Modules.Properties
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class Resources
    {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        internal Resources()
        {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (object.ReferenceEquals(resourceMan, null))
                {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TORSALIO.SelleVan.Modules.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
        {
            get
            {
                return resourceCulture;
            }
            set
            {
                resourceCulture = value;
            }
        }

        internal static global::System.Drawing.Bitmap _01_ANone_BG
        {
            get
            {
                object obj = ResourceManager.GetObject("_01_ANone_BG", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _01_bg
        {
            get
            {
                object obj = ResourceManager.GetObject("01_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _01_bg_cn
        {
            get
            {
                object obj = ResourceManager.GetObject("01_bg_cn", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _01_SYDEDEX_1C_TW_BG
        {
            get
            {
                object obj = ResourceManager.GetObject("_01_SYDEDEX_1C_TW_BG", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _01_GS1_1C_TW_BG
        {
            get
            {
                object obj = ResourceManager.GetObject("_01_GS1_1C_TW_BG", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _01_QUALEFEN_BG
        {
            get
            {
                object obj = ResourceManager.GetObject("_01_QUALEFEN_BG", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _01_calronex_bg
        {
            get
            {
                object obj = ResourceManager.GetObject("_01_calronex_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
