// Stand-in: the member-state service the exam modules M04EP160/M04EP00 (008/007), M04PP00 (009) and M04WP160 (011) post to
// (mainPanel.LoadState/UpdateState, ucQuestionBar1.ReadyExam): ClsPublic.getMemberStateUrl names three pages, one per
// company, all answered here alike, under the placeholder key of the module that asks.
// Learning records sent with "update" are kept in memory per member and subject; the points answer is "0" (none)
// unless a test sets Points.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Xml.Linq;

namespace StandIns
{
    public static class RoutesM04EP160
    {
        // the placeholder keys the clients pass (008 "STATE-KEY-PLACEHOLDER", 009 "<STATES_LEARN_KEY>", 011 "STATE_KEY_PLACEHOLDER")
        static readonly string[] StateKeys = { "STATE-KEY-PLACEHOLDER", "<STATES_LEARN_KEY>", "STATE_KEY_PLACEHOLDER" };

        /// <summary>Points answered to every "load": none unless a test sets them.</summary>
        public static string Points = "0";

        /// <summary>Learning records received with "update": "memberid|subject" -> the record line.</summary>
        public static readonly Dictionary<string, string> States = new Dictionary<string, string>();

        /// <summary>{"load", memberid, subject} -> {"OK", memberid, picture, record line or "", points};
        /// {"update", memberid, subject, record line} -> {"OK"}.</summary>
        [Route("1LMemberState.aspx")]
        [Route("1SLMemberState.aspx")]
        [Route("1LBAPMemberState.aspx")]
        static string MemberState(HttpListenerRequest req, string body)
        {
            List<string> args = null;
            string StateKey = null;
            foreach (string k in StateKeys)
            {
                try { args = Payload.Read(body, k); StateKey = k; break; } catch { }
            }
            string key = args[1] + "|" + args[2].ToUpper();
            switch (args[0])
            {
                case "load":
                    XElement acc = StandInData.Root.Element("accounts").Elements("account")
                        .FirstOrDefault(a => (string)a.Attribute("memberid") == args[1]);
                    string line;
                    lock (States)
                        States.TryGetValue(key, out line);
                    return Payload.Write(StateKey, "OK", args[1], acc == null ? "" : (string)acc.Attribute("picture"), line ?? "", Points);
                case "update":
                    lock (States)
                        States[key] = args[3];
                    StandInData.Keep("STATE-" + args[1] + ".txt", args[3]);
                    return Payload.Write(StateKey, "OK");
                default:
                    return Payload.Write(StateKey, "ERROR=不支援的指令");
            }
        }
    }
}
