/*
 * Pairs a node with two integer bounds that stay -1 until something assigns them.
 */
using TORSALIO.Core;

namespace TORSALIO.SelleVan.Modules
{
    public class ParaSourceData
    {
        public TORSALIONode ParaNode = new TORSALIONode();
        public int wtStart = -1;
        public int wtEnd = -1;

        public ParaSourceData()
        { 
        }
        
    }
}
