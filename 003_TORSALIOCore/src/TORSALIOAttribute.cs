using System;

namespace TORSALIO.Core
{
    [Serializable()]
    public class TORSALIOAttribute
    {
        public string name = "";
        public string value = "";

        // string name is attribute name such like "name","value"
        // string value is its value such like "1","2"
        // such like <item value="1" name="foo">          
        public TORSALIOAttribute(string name,string value)
        {
            // Values are stored as given. A null value makes SearchNodeByAttrVal throw when it
            // compares values.
            this.name = name;
            this.value = value;
        }
    }
}
