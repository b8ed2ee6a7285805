// Stand-in for Microsoft Office (Microsoft.Office.Core; no Office here): the document is the file on disk,
// and the ribbon commands (CommandBars.ExecuteMso) do nothing.
namespace Microsoft.Office.Core
{
    public enum MsoTriState
    {
        msoTrue = -1,
        msoFalse = 0,
        msoCTrue = 1,
        msoTriStateMixed = -2,
        msoTriStateToggle = -3
    }

    public class CommandBars
    {
        public void ExecuteMso(string idMso)
        {
        }
    }
}
