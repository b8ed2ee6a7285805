/*
 * Serializable state for a logged-in proctor: identity fields, key, image, the rooms the proctor
 * may enter and the currently selected room. findRoom resolves a room ID against that room list.
 */
using System;
using System.Collections.Generic;

namespace TORSALIO.Core
{
    [Serializable()]
    public class ProctorData
    {
      
        public string sAccessToken = "";          // 監考人員的Access_Token,目前尚未使用
        public string sPublicKey = "";      // 監考人員的Public_Key
        public string sPassword = "";// 檢查登入的密碼是否正確，目前未使用
        public string Base64Image = "";  // 监考人员个人图片
        public List<cRoomData> lsRooms = new List<cRoomData>();  // 監考人員可以進入的房間
        public string sName = "";     //監考人員名稱
        public string sEmail = "";    //監考人員Email Address
        public System.TimeSpan tsTimeDiff;  // Server時間與Client時間的誤差
        public cRoomData rdCurrentRoom;

        // 由RoomID取出對應的Room
        public cRoomData findRoom(string sRoomID)
        {
            cRoomData rdRN = null;
            for (int i = 0; i < lsRooms.Count; i++)
            {
                // The comparison is exact and case-sensitive. It returns the first matching room,
                // or null when none matches or the list is empty.
                if (lsRooms[i].RoomID == sRoomID)
                {
                    rdRN = lsRooms[i];
                    break;
                }
            }
            return rdRN;
        }

    }
}
