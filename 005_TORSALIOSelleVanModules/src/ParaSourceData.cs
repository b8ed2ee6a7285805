/*
 * Holds a paragraph node plus start and end indexes that stay -1 until assigned.
 */
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules
{
    public class ParaSourceData
    {
        public TORSALIONode ParaNode = new TORSALIONode();
        public int wtStart = -1;
        public int wtEnd = -1;
    }
}
