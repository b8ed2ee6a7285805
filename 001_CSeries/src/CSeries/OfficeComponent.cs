/*
 * Enumerates four Office applications: Word, Excel, PowerPoint and Outlook.
 */
namespace CSeries {

   public enum OfficeComponent { Word, Excel, PowerPoint, Outlook }
}
