/*
 * Adds, updates and reads ClassNote rows, opening a new connection for each call. The insert runs
 * its own command inside a transaction. The update goes through AllSQLiteOperations.ExecuteWrite.
 * Both reads call CreateTable first, so a database without the table yields an empty list rather
 * than an error. Each method catches its exceptions and returns its default: 0 or an empty list.
 */
using System;
using System.Collections.Generic;
using AbstractDAL.NewLivePlayer.Model;
using SQLite;

namespace AbstractDAL.AdminUtility
{
    public class ClassNoteDAL
    {
        public static int AddClassNote(ClassNote classNote)
        {
            int isSuccess = 0;
            try
            {
                // Passing NULL for Id lets SQLite pick the key when Id is an integer primary key.
                // With OR IGNORE, a constraint conflict skips the row without raising an error.
                string statement = "INSERT OR IGNORE INTO ClassNote (Id, ClassId, NoteTitle,  NoteDescription,  NoteType) " +
                "VALUES (NULL, ?, ?, ?, ?);";
                using (SQLiteConnection connection = AllSQLiteOperations.InitializeConnection())
                    connection.RunInTransaction(
                                      () =>
                                  {
                                      SQLiteCommand s = connection.CreateCommand(statement, classNote.ClassId, classNote.NoteTitle, classNote.NoteDescription, classNote.NoteType);
                                      s.ExecuteNonQuery();
                                  }
                );

                // Reached whenever the transaction completes without throwing, including when OR
                // IGNORE skipped the insert.
                isSuccess = 1;
            }
            catch (Exception ex)
            { }


            return isSuccess;
        }



        public static int UpdateClassNote(ClassNote classNote)
        {
            int operationStatus = 0;
            try
            {

                string query = "Update ClassNote set ClassId=?, NoteTitle=?, NoteDescription=?, " +
                               "NoteType=? where Id = ?";

                // Values are passed as strings in placeholder order, with Id last for the WHERE
                // clause. SQLite's column affinity turns numeric text back into integers in
                // integer columns. The result is the affected row count, 0 if no note has that Id.
                List<string> args = new List<string> { Convert.ToString(classNote.ClassId), Convert.ToString(classNote.NoteTitle), Convert.ToString(classNote.NoteDescription), Convert.ToString(classNote.NoteType), Convert.ToString(classNote.Id) };
                operationStatus = AllSQLiteOperations.ExecuteWrite(query, args);
            }
            catch (Exception ex)
            {
            }
            return operationStatus;
        }


        public static List<ClassNote> GetAllClassNotes(int classId)
        {
            var classNoteList = new List<ClassNote>();
            try
            {
                string query = $"select * from ClassNote Where ClassId={classId}";


                using (SQLiteConnection connection = AllSQLiteOperations.InitializeConnection())
                {
                    // CreateTable creates the table if it is missing, so the query below does not
                    // fail on a new database.
                    connection.CreateTable<ClassNote>();
                    classNoteList = connection.Query<ClassNote>(query);
                }


            }
            catch (Exception ex)
            {

            }
            return classNoteList;
        }

        public static List<ClassNote> GetAllClassNote(string uniqueId)
        {
            var classNoteList = new List<ClassNote>();
            try
            {
                // This filter is on Id, not ClassId, and uniqueId is bound as a parameter.
                string query = "select * from ClassNote Where Id=?";


                using (SQLiteConnection connection = AllSQLiteOperations.InitializeConnection())
                {
                    connection.CreateTable<ClassNote>();
                    classNoteList = connection.Query<ClassNote>(query, uniqueId);
                }


            }
            catch (Exception ex)
            {

            }
            return classNoteList;
        }
    }
}
