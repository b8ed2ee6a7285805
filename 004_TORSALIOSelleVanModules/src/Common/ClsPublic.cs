/*
 * Holds process-wide static settings: the login name and password, the tester's name and ID, the
 * question-bank decryption password, and which of two Company values is active, starting as JYIC.
 */
namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// M01WP002 的共用設定：登入者、考生與題庫密碼
    /// </summary>
    internal class ClsPublic
    {
        public static string UserName = "";
        public static string UserPassWord = "";
        public static string TesterName = "";
        public static string TesterID = "";
        /// <summary>
        /// 題庫檔 QOOS\T000x.1dtx 的解密密碼
        /// </summary>
        public static string EncryptedPassword = @"ENCRYPTED_DEFAULT_PASSWORD_PLACEHOLDER";

        public enum Company
        {
            JYIC,
            MOSME
        }
        public static Company system_type = Company.JYIC;
    }
}
