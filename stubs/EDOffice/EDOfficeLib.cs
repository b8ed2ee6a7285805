// Stand-in for the EDOffice ActiveX control's type library (EDOfficeLib; no EDOffice here): the file commands it can
// switch off; the stand-in control keeps no menus, so switching them does nothing.
namespace EDOfficeLib
{
    public enum WdUIType
    {
        wdUIDisableOfficeButton,
        wdUIDisableOpen,
        wdUIDisableClose,
        wdUIDisableSaveAs,
        wdUIDisableSaveAsMenu
    }
}
