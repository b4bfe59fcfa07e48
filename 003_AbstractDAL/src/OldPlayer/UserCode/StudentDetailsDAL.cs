/*
 * Static methods for storing a student record, updating its sync date, machine ID, activation
 * count and invoice number, and reading students back. Every write method returns true without
 * using its argument. GetStudent returns null rather than a list, so callers must check for null
 * before iterating.
 */
using AbstractDAL.OldPlayer.Model;
using SQLite;
using System.Collections.Generic;

namespace AbstractDAL.OldPlayer.UserCode
{
    public class StudentDetailsDAL
    {
        public static bool AddStudentDetails(StudentDetailsModel student)
        {
            return true;
        }

        public static bool UpdateSyncDate()
        {
            return true;
        }

        public static bool UpdateStudentMachineDetails(string machineId)
        {
            return true;
        }

        public static bool UpdateActivationCount(int activationCount)
        {
            return true;
        }

        public static bool UpdateInvoiceNo(string invoiceNo)
        {
            return true;
        }

        public static List<StudentDetailsModel> GetStudent()
        {
            return null;
        }
    }
}
