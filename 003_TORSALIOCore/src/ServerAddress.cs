/*
 * Returns the appSettings value keyed by the address itself, or the address unchanged when no key
 * is set.
 */
using System.Configuration;

namespace TORSALIO.Core
{
    // 伺服器位址：程式 .config 的 appSettings 以程式碼中的位址為鍵，可改指其他主機；未設定時沿用原位址。
    public static class ServerAddress
    {
        public static string Of(string address)
        {
            return ConfigurationManager.AppSettings[address] ?? address;
        }
    }
}
