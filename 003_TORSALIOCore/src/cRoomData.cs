/*
 * Describes one exam room that does not change after construction: centre and room identifiers and
 * names plus a maximum user count, all set once by the constructor.
 */
using System;

namespace TORSALIO.Core
{
    [Serializable()]
    public class cRoomData
    {
        public readonly string CenterID;
        public readonly string CenterName;
        public readonly string RoomID;
        public readonly string RoomName;
        public readonly int MaxUsers;

        public cRoomData(string sCenterID, string sCenterName, string sRoomID, string sRoomName, int iMaxUsers)
        {
            CenterID = sCenterID;
            CenterName = sCenterName;
            RoomID = sRoomID;
            RoomName = sRoomName;
            MaxUsers = iMaxUsers;
        }

    }
}
