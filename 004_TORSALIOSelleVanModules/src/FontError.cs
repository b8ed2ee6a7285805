/*
 * Holds one font check result: three flags that start as true and a list of position and message
 * pairs, one per reported error.
 */
using System.Collections.Generic;

namespace TORSALIO.SelleVan.Modules
{
    public class FontError
    {
        public List<ErrorPair> lsEP = new List<ErrorPair>();
        public bool IsChineseFontCorrect = true;
        public bool IsEnglishFontCorrect = true;
        public bool IsFontSizeCorrent = true;


    }

    public class ErrorPair
    {
        public string ErrorPosition = "";
        public string ErrorMsg = "";

    }
}
