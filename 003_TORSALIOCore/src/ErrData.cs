/*
 * Holds one fixed pairing of a numeric error code with its message, both set only by the
 * constructor.
 */
namespace TORSALIO.Core
{
    public class ErrData
    {
        private int _sErrCode = 5000;
        private string _sErrMsg = "";
        public int ErrCode { get { return _sErrCode; } }
        public string ErrMsg { get { return _sErrMsg; } }
        public ErrData(int iErrCode, string sErrMsg)
        {
            _sErrCode = iErrCode;
            _sErrMsg = sErrMsg;
        }
    }
}
