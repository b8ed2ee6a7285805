namespace TORSALIO.SelleVan.M04WP160.Properties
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
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("TORSALIO.SelleVan.M04WP160.Properties.Resources", typeof(Resources).Assembly);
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

        internal static global::System.Drawing.Bitmap CALRONEX_DF_wait_logo
        {
            get
            {
                object obj = ResourceManager.GetObject("CALRONEX_DF_wait_logo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap DF_wait_logo
        {
            get
            {
                object obj = ResourceManager.GetObject("DF_wait_logo", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Icon Ico_Model_CALRONEX
        {
            get
            {
                object obj = ResourceManager.GetObject("Ico_Model_CALRONEX", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Ico_Model_GLAD
        {
            get
            {
                object obj = ResourceManager.GetObject("Ico_Model_GLAD", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Icon Ico_Model_ZENDETRO
        {
            get
            {
                object obj = ResourceManager.GetObject("Ico_Model_ZENDETRO", resourceCulture);
                return ((global::System.Drawing.Icon)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap ZENDETRO_1L_DOC
        {
            get
            {
                object obj = ResourceManager.GetObject("ZENDETRO_1L_DOC", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _00_bg_menu
        {
            get
            {
                object obj = ResourceManager.GetObject("_00_bg_menu", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _00_btn_close_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("_00_btn_close_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _00_btn_close_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("_00_btn_close_nor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _00_btn_exam_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("_00_btn_exam_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _00_btn_exam_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("_00_btn_exam_nor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _00_btn_report_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("_00_btn_report_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _00_btn_report_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("_00_btn_report_nor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _00_btn_view_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("_00_btn_view_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _00_btn_view_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("_00_btn_view_nor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _01_btn_CALRONEX
        {
            get
            {
                object obj = ResourceManager.GetObject("_01_btn_CALRONEX", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _01_btn_CALRONEX_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("_01_btn_CALRONEX_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _01_btn_CALRONEX_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("_01_btn_CALRONEX_nor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _01_btn_GLAD
        {
            get
            {
                object obj = ResourceManager.GetObject("_01_btn_GLAD", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _01_btn_GLAD_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("_01_btn_GLAD_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _01_btn_GLAD_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("_01_btn_GLAD_nor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _01_btn_ITM_bg
        {
            get
            {
                object obj = ResourceManager.GetObject("_01_btn_ITM_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _01_btn_QUALEFEN_bg
        {
            get
            {
                object obj = ResourceManager.GetObject("_01_btn_QUALEFEN_bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _01_btn_ZENDETRO
        {
            get
            {
                object obj = ResourceManager.GetObject("_01_btn_ZENDETRO", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _01_btn_ZENDETRO_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("_01_btn_ZENDETRO_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _01_btn_ZENDETRO_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("_01_btn_ZENDETRO_nor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _03_picture_login
        {
            get
            {
                object obj = ResourceManager.GetObject("_03_picture_login", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _04_bt_retry
        {
            get
            {
                object obj = ResourceManager.GetObject("_04_bt_retry", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _04_bt_retry_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("_04_bt_retry_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _05_bt_nextunit_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("_05_bt_nextunit_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _05_bt_nextunit_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("_05_bt_nextunit_nor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _06_bt_影音教學
        {
            get
            {
                object obj = ResourceManager.GetObject("_06_bt_影音教學", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _06_bt_影音教學_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("_06_bt_影音教學_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _06_btn_close_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("_06_btn_close_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _06_btn_close_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("_06_btn_close_nor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _07_bt_CHECK唷
        {
            get
            {
                object obj = ResourceManager.GetObject("_07_bt_CHECK唷", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _07_bt_CHECK唷_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("_07_bt_CHECK唷_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _08_bt_重設
        {
            get
            {
                object obj = ResourceManager.GetObject("_08_bt_重設", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _08_bt_重設_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("_08_bt_重設_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _09_bg_exam
        {
            get
            {
                object obj = ResourceManager.GetObject("_09_bg_exam", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _09_bg_exam_Bug_Bg
        {
            get
            {
                object obj = ResourceManager.GetObject("_09_bg_exam_Bug_Bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _09_icon_good
        {
            get
            {
                object obj = ResourceManager.GetObject("_09_icon_good", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _09_icon_nogood
        {
            get
            {
                object obj = ResourceManager.GetObject("_09_icon_nogood", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _10_bt_sample_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("_10_bt_sample_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _10_bt_sample_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("_10_bt_sample_nor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _10_btn_skilled_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("_10_btn_skilled_nor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _10_btn_unskilled_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("_10_btn_unskilled_nor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _11_btn_exam_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("_11_btn_exam_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _11_btn_exam_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("_11_btn_exam_nor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _16_btn_up_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("_16_btn_up_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _16_btn_up_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("_16_btn_up_nor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _17_btn_down_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("_17_btn_down_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap _17_btn_down_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("_17_btn_down_nor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap bg
        {
            get
            {
                object obj = ResourceManager.GetObject("bg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap bg_showmovie
        {
            get
            {
                object obj = ResourceManager.GetObject("bg_showmovie", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap bg_viewQuest
        {
            get
            {
                object obj = ResourceManager.GetObject("bg_viewQuest", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap bt_close
        {
            get
            {
                object obj = ResourceManager.GetObject("bt_close", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_NextPage
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_NextPage", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_PrePage
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_PrePage", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_errorview
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_errorview", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_finish_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_finish_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_finish_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_finish_nor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_play_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_play_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_play_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_play_nor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_viewmovie_close_hover
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_viewmovie_close_hover", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap btn_viewmovie_close_nor
        {
            get
            {
                object obj = ResourceManager.GetObject("btn_viewmovie_close_nor", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap fullbg
        {
            get
            {
                object obj = ResourceManager.GetObject("fullbg", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap message_Right
        {
            get
            {
                object obj = ResourceManager.GetObject("message_Right", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }

        internal static global::System.Drawing.Bitmap message_wrong
        {
            get
            {
                object obj = ResourceManager.GetObject("message_wrong", resourceCulture);
                return ((global::System.Drawing.Bitmap)(obj));
            }
        }
    }
}
