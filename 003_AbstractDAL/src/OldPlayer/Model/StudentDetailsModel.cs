/*
 * Carries a student's contact, invoice, activation and machine details as serializable properties
 * with no behavior.
 */
using System;

namespace AbstractDAL.OldPlayer.Model
{
    [Serializable]
    public class StudentDetailsModel
    {
        public int ID { get; set; }
        public string FullName { get; set; }
        public string EmailId { get; set; }
        public string MobileNo { get; set; }
        public string InvoiceNo { get; set; }
        public string FtpFolderName { get; set; }
        /// <summary>
        /// Dates are stored as strings; nothing here parses or checks their format.
        /// </summary>
        public string ActivtionDate { get; set; }
        public string SyncDate { get; set; }
        public int ActivationCount { get; set; }
        public string StudentMachineDetails { get; set; }

    }
}
