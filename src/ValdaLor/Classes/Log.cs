using System;
using System.Data.OleDb;
using DataAccess;

namespace ValdaLor.Classes
{
    /// <summary>A row of the program's log (table Log): what happened, its kind (LOG_TYPE) and a description.</summary>
    public class Log
    {
        public string Name = "";
        public int Type;
        public string Desc = "";

        public static void Insert(Log log)
        {
            bool opened = DatabaseHelper.OpenIfClosed();
            int id = (int)DatabaseHelper.ExecuteScalarQuery("SELECT IIF(MAX(ID) IS NULL, 0, MAX(ID)) + 1 FROM Log");
            var cmd = new OleDbCommand("INSERT INTO Log (ID, Name, Type, [Desc], LogDate, UserID) VALUES (?, ?, ?, ?, Now(), ?)", DatabaseHelper.MainConnection);
            cmd.Parameters.AddWithValue("@ID", id);
            cmd.Parameters.AddWithValue("@Name", log.Name);
            cmd.Parameters.AddWithValue("@Type", log.Type);
            cmd.Parameters.AddWithValue("@Desc", log.Desc);
            cmd.Parameters.AddWithValue("@UserID", User.CurrentUser == null ? 0 : User.CurrentUser.ID);
            cmd.ExecuteNonQuery();
            DatabaseHelper.CloseIfOpened(opened);
        }
    }
}
