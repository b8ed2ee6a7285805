/*
 * Describes horizontal position checks. Each subclass carries its own fields, and vt tags which
 * kind the object is.
 */
namespace TORSALIO.SelleVan.Modules
{
    public class ValidPose
    {
        /// <summary>
        /// HAlign relies on this default because it sets no tag of its own. The other subclasses
        /// overwrite it in their constructors.
        /// </summary>
        public ValidType vt = ValidType.HAlign;
    }
    public class HAlign : ValidPose
    {
        public string relativeFrom = "";
        public string Value="";
    }
    public class HPosOffset : ValidPose
    {
        public string relativeFrom = "";
        public double MinValue = 0;
        public double MaxValue = 0;
        public HPosOffset()
        {
            vt = ValidType.HPosOffset;
        }
    }
    public class HPctPosHOffset : ValidPose
    {
        public string relativeFrom = "";
        public double MinValue = 0;
        public double MaxValue = 0;
        public HPctPosHOffset()
        {
            vt = ValidType.HPctPosHOffset;
        }
    }
}
