namespace _1TSeries.Properties {
    /// <summary>
    ///   用於查詢當地語系化字串等的強類型資源類別。
    /// </summary>
    // 這個類別是自動利用 StronglyTypedResourceBuilder
    // 類別透過類似 ResGen 或 Visual Studio 的工具自動產生。
    // 若要加入或移除member，請編輯您的 .ResX 檔，然後重新執行 ResGen
    // (以 /str 作為命令選項)，或重建 VS 專案。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   傳回這個類別使用的快取 ResourceManager 執行個體。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("_1TSeries.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   使用這個強類型資源類別，為所有資源查閱
        ///   覆寫目前執行緒的 CurrentUICulture 屬性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap _01_bg_studentlogin {
            get {
                object obj = ResourceManager.GetObject("_01_bg_studentlogin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap _01_bg_studentlogin_off {
            get {
                object obj = ResourceManager.GetObject("_01_bg_studentlogin_off", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap _01_bg_testmode {
            get {
                object obj = ResourceManager.GetObject("_01_bg_testmode", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap _01_bg_testmode_LaborC {
            get {
                object obj = ResourceManager.GetObject("_01_bg_testmode_LaborC", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap _01_btn_mutlitab_hover {
            get {
                object obj = ResourceManager.GetObject("_01_btn_mutlitab_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap _01_btn_mutlitab_nor {
            get {
                object obj = ResourceManager.GetObject("_01_btn_mutlitab_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap _01_btn_singletab_hover {
            get {
                object obj = ResourceManager.GetObject("_01_btn_singletab_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap _01_btn_singletab_nor {
            get {
                object obj = ResourceManager.GetObject("_01_btn_singletab_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap _02_btn_loadfile_hover {
            get {
                object obj = ResourceManager.GetObject("_02_btn_loadfile_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap _02_btn_loadfile_nor {
            get {
                object obj = ResourceManager.GetObject("_02_btn_loadfile_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap _02_btn_slogin_hover {
            get {
                object obj = ResourceManager.GetObject("_02_btn_slogin_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap _02_btn_slogin_nor {
            get {
                object obj = ResourceManager.GetObject("_02_btn_slogin_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap _03_btn_newversion {
            get {
                object obj = ResourceManager.GetObject("_03_btn_newversion", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap _03_btn_rclose {
            get {
                object obj = ResourceManager.GetObject("_03_btn_rclose", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap _03_btn_sclose {
            get {
                object obj = ResourceManager.GetObject("_03_btn_sclose", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap _03_btn_startexam_hover {
            get {
                object obj = ResourceManager.GetObject("_03_btn_startexam_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap _03_btn_startexam_nor {
            get {
                object obj = ResourceManager.GetObject("_03_btn_startexam_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap _04_btn_close {
            get {
                object obj = ResourceManager.GetObject("_04_btn_close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap _05_bt_close {
            get {
                object obj = ResourceManager.GetObject("_05_bt_close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   類似 (圖示) 的 查詢圖示。
        /// </summary>
        internal static System.Drawing.Icon _1T_Labor {
            get {
                object obj = ResourceManager.GetObject("_1T_Labor", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap _21_bg {
            get {
                object obj = ResourceManager.GetObject("_21_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap _21_btn_close {
            get {
                object obj = ResourceManager.GetObject("_21_btn_close", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap btn_login_fb {
            get {
                object obj = ResourceManager.GetObject("btn_login_fb", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap btn_login_fb_hover {
            get {
                object obj = ResourceManager.GetObject("btn_login_fb_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap btn_login_gg {
            get {
                object obj = ResourceManager.GetObject("btn_login_gg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap btn_login_gg_hover {
            get {
                object obj = ResourceManager.GetObject("btn_login_gg_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap offline_02_btn_slogin_hover {
            get {
                object obj = ResourceManager.GetObject("offline_02_btn_slogin_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap offline_02_btn_slogin_nor {
            get {
                object obj = ResourceManager.GetObject("offline_02_btn_slogin_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap offline_a04_btn_enter {
            get {
                object obj = ResourceManager.GetObject("offline_a04_btn_enter", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap offline_a04_btn_enter_hover {
            get {
                object obj = ResourceManager.GetObject("offline_a04_btn_enter_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap offline_c00_bg {
            get {
                object obj = ResourceManager.GetObject("offline_c00_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   尋找類似 (Bitmap) 的 System.Drawing.Bitmap 類型當地語系化資源。
        /// </summary>
        internal static System.Drawing.Bitmap offline_m00_bg {
            get {
                object obj = ResourceManager.GetObject("offline_m00_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
