/*
 * Holds process-wide login and test values as static strings that all start empty; whatever one
 * caller assigns is seen by every other reader, and nothing here checks or resets them.
 */
namespace TORSALIO.SelleVan.Modules
{
    // 1TSeries 與 M01WP002/M02WP001 共用的登入與測驗資訊
    public static class ClsPublicTT
    {
        public static string IP_Port = "";
        public static string Username = "";
        public static string Userpwd = "";
        public static string Password = "";
        public static string TestTitle = "";
        public static string Eid = "";
        public static string Sid = "";
        public static string Tid = "";
        public static string StudentId = "";
        public static string GroupCode = "";
        public static string RoomId = "";
        public static string TeacherEmai = "";
    }
}
