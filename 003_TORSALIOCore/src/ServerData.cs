/*
 * Serializable server endpoint, with both address and port kept as strings.
 */
using System;

namespace TORSALIO.Core
{
    [Serializable()]
    public class ServerData
    {
        public string IPAddress;
        public string Port;
    }
}
