using System;
using System.Collections.Generic;
using System.Linq;
namespace TORSALIO.SelleVan.Modules
{
    /// <summary>
    /// This class is used to hold question results after sent from quation module .
    /// Then scores click event handler get those from it .
    /// </summary>
    public class QuestionResult
    {
        /// <summary>
        /// unit id
        /// </summary>
        public string unitId = "";
        
        /// <summary>
        /// result information
        /// </summary>
        public List<ResultInfo> ri = new List<ResultInfo>();

        /// <summary>
        /// construct function ,with arguments.
        /// </summary>
        /// <param name="unitId">unit id</param>
        /// <param name="ri">result information</param>
        public QuestionResult(string unitId, List<ResultInfo> ri)
        {
            // Each entry is rebuilt as a new ResultInfo in a list owned by this object, so later
            // changes to the caller's list or its items do not reach the stored result. A null
            // list throws here.
            this.unitId = unitId;
            for (int i = 0; i < ri.Count; i++)
            {
                this.ri.Add(new ResultInfo(ri[i].ErrMsg, ri[i].TotalScores, ri[i].location));
            }
        }

        /// <summary>
        /// Get QuestionResult by {unitId}
        /// </summary>
        /// <param name="unitId"></param>
        /// <returns></returns>
        public static Predicate<QuestionResult> byUnitIt(string unitId)
        {
            // Returns a matcher for List<QuestionResult>.Find or FindAll. It matches on an exact,
            // case-sensitive unitId comparison, and Find gives only the first match when one unit
            // was stored twice.
            return delegate(QuestionResult qr)
            {
                return qr.unitId == unitId;
            };
        }
    }
}
