/*
 * Plain serializable data holders with no logic: one holds code and id strings for a user,
 * merchant, purchase and lecture; the other holds PlayList entries under a day number.
 */
using System;
using System.Collections.Generic;

namespace BelnoTor.LivePlayer.Model
{
    [Serializable]
    public class UserProductBatch
    {
        public string Code { get; set; }
        public string MerchantCode { get; set; }
        public string UserId { get; set; }
        public string PurchaseId { get; set; }
        public string LectureCode { get; set; }
    }

    [Serializable]
    public class VideoDays
    {
        public int DayNumber { get; set; }
        public List<PlayList> lectureList { get; set; }
        public string daynValue { get; set; }
        public int count { get; set; }

    }
}
