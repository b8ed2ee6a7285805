/*
 * Pairs a freshly created node with two integer positions, both starting at -1.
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
