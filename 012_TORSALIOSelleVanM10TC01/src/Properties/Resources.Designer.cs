namespace TORSALIO.SelleVan.M10TC01.Properties {
    /// <summary>
    ///   用於查詢當地語系化字串等的強類型資源類別。
    /// </summary>
    // 這個類別是自動被 StronglyTypedResourceBuilder
    // 類別透過像是 ResGen 或 Visual Studio 之類的工具來建立。
    // 若要加入或移除成員，請編輯您的 .ResX 檔，然後重新執行 ResGen
    // (以 /str 選項)，或重建您的 VS 專案。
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TORSALIO.SelleVan.M10TC01.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   覆寫目前執行緒的 CurrentUICulture 屬性，對
        ///   這個強類型資源類別的所有資源查閱執行
        ///   「資源查閱」。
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
        
        internal static System.Drawing.Bitmap _00_bg {
            get {
                object obj = ResourceManager.GetObject("_00_bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _00_bg_menu {
            get {
                object obj = ResourceManager.GetObject("_00_bg_menu", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _00_btn_close_hover {
            get {
                object obj = ResourceManager.GetObject("_00_btn_close_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _00_btn_close_nor {
            get {
                object obj = ResourceManager.GetObject("_00_btn_close_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _00_btn_exam_hover {
            get {
                object obj = ResourceManager.GetObject("_00_btn_exam_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _00_btn_exam_nor {
            get {
                object obj = ResourceManager.GetObject("_00_btn_exam_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _00_btn_report_hover {
            get {
                object obj = ResourceManager.GetObject("_00_btn_report_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _00_btn_report_nor {
            get {
                object obj = ResourceManager.GetObject("_00_btn_report_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _00_btn_view_hover {
            get {
                object obj = ResourceManager.GetObject("_00_btn_view_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _00_btn_view_nor {
            get {
                object obj = ResourceManager.GetObject("_00_btn_view_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _01_btn_GLAD {
            get {
                object obj = ResourceManager.GetObject("_01_btn_GLAD", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _01_btn_GLAD_hover {
            get {
                object obj = ResourceManager.GetObject("_01_btn_GLAD_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _01_btn_GLAD_nor {
            get {
                object obj = ResourceManager.GetObject("_01_btn_GLAD_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _02_btn_start_hover {
            get {
                object obj = ResourceManager.GetObject("_02_btn_start_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _02_btn_start_nor {
            get {
                object obj = ResourceManager.GetObject("_02_btn_start_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _03_bg_ranking {
            get {
                object obj = ResourceManager.GetObject("_03_bg_ranking", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _03_bg_rankingNew {
            get {
                object obj = ResourceManager.GetObject("_03_bg_rankingNew", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _03_bg_report {
            get {
                object obj = ResourceManager.GetObject("_03_bg_report", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _03_btn_ranking_hover {
            get {
                object obj = ResourceManager.GetObject("_03_btn_ranking_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _03_btn_ranking_nor {
            get {
                object obj = ResourceManager.GetObject("_03_btn_ranking_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _03_btn_reset_hover {
            get {
                object obj = ResourceManager.GetObject("_03_btn_reset_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _03_btn_reset_nor {
            get {
                object obj = ResourceManager.GetObject("_03_btn_reset_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _03_picture_login {
            get {
                object obj = ResourceManager.GetObject("_03_picture_login", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _04_btn_check_hover {
            get {
                object obj = ResourceManager.GetObject("_04_btn_check_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _04_btn_check_nor {
            get {
                object obj = ResourceManager.GetObject("_04_btn_check_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _04_btn_show_hover {
            get {
                object obj = ResourceManager.GetObject("_04_btn_show_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _04_btn_show_nor {
            get {
                object obj = ResourceManager.GetObject("_04_btn_show_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _04_btn_upload_hover {
            get {
                object obj = ResourceManager.GetObject("_04_btn_upload_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _04_btn_upload_nor {
            get {
                object obj = ResourceManager.GetObject("_04_btn_upload_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _05_btn_hide_hover {
            get {
                object obj = ResourceManager.GetObject("_05_btn_hide_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _05_btn_hide_nor {
            get {
                object obj = ResourceManager.GetObject("_05_btn_hide_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _06_bg_finish {
            get {
                object obj = ResourceManager.GetObject("_06_bg_finish", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _06_bg_timeup {
            get {
                object obj = ResourceManager.GetObject("_06_bg_timeup", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _06_btn_close_hover {
            get {
                object obj = ResourceManager.GetObject("_06_btn_close_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _06_btn_close_nor {
            get {
                object obj = ResourceManager.GetObject("_06_btn_close_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _06_btn_view_hover {
            get {
                object obj = ResourceManager.GetObject("_06_btn_view_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _06_btn_view_nor {
            get {
                object obj = ResourceManager.GetObject("_06_btn_view_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _07_btn_report_hover {
            get {
                object obj = ResourceManager.GetObject("_07_btn_report_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _07_btn_report_nor {
            get {
                object obj = ResourceManager.GetObject("_07_btn_report_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _07_btn_viewrp_hover {
            get {
                object obj = ResourceManager.GetObject("_07_btn_viewrp_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _07_btn_viewrp_nor {
            get {
                object obj = ResourceManager.GetObject("_07_btn_viewrp_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _08_btn_calronex_hover {
            get {
                object obj = ResourceManager.GetObject("_08_btn_calronex_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _08_btn_calronex_nor {
            get {
                object obj = ResourceManager.GetObject("_08_btn_calronex_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _09_bg_exam_Bug_Bg {
            get {
                object obj = ResourceManager.GetObject("_09_bg_exam_Bug_Bg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _09_bg_namemsg {
            get {
                object obj = ResourceManager.GetObject("_09_bg_namemsg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _09_bg_namemsg_pic {
            get {
                object obj = ResourceManager.GetObject("_09_bg_namemsg_pic", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _10_btn_upload_hover {
            get {
                object obj = ResourceManager.GetObject("_10_btn_upload_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _10_btn_upload_nor {
            get {
                object obj = ResourceManager.GetObject("_10_btn_upload_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _11_btn_cancel_hover {
            get {
                object obj = ResourceManager.GetObject("_11_btn_cancel_hover", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap _11_btn_cancel_nor {
            get {
                object obj = ResourceManager.GetObject("_11_btn_cancel_nor", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap BG_Review {
            get {
                object obj = ResourceManager.GetObject("BG_Review", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Icon Keyboard {
            get {
                object obj = ResourceManager.GetObject("Keyboard", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Icon TC_logo {
            get {
                object obj = ResourceManager.GetObject("TC_logo", resourceCulture);
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap TypeLogo {
            get {
                object obj = ResourceManager.GetObject("TypeLogo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        internal static System.Drawing.Bitmap wait_logo {
            get {
                object obj = ResourceManager.GetObject("wait_logo", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
