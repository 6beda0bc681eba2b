using System.Collections.Generic;
using System.Data.OleDb;
using DataAccess;

namespace ValdaLor.Classes
{
    /// <summary>
    /// ستونی که کاربر در فهرست یک فرم پنهان کرده است (جدول CustomShow، کلید: عنوان فرم)
    /// </summary>
    public class CustomShow
    {
        public string FormName;
        public string ColumnNameFa;
        public bool FieldShow;

        public static List<CustomShow> GetList(string formName)
        {
            var list = new List<CustomShow>();
            bool opened = DatabaseHelper.OpenIfClosed();
            var cmd = new OleDbCommand("SELECT * FROM CustomShow WHERE FormName = ? ORDER BY ID", DatabaseHelper.MainConnection);
            cmd.Parameters.AddWithValue("@FormName", formName);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                list.Add(new CustomShow
                {
                    FormName = dr["FormName"].ToString(),
                    ColumnNameFa = dr["ColumnNameFa"].ToString(),
                    FieldShow = (bool)dr["FieldShow"],
                });
            }
            dr.Close();
            DatabaseHelper.CloseIfOpened(opened);
            return list;
        }

        /// <summary>
        /// ستون های پنهان فرم را با این فهرست جایگزین می کند
        /// </summary>
        public static void InsertGroup(string formName, List<CustomShow> list)
        {
            bool opened = DatabaseHelper.OpenIfClosed();
            var delete = new OleDbCommand("DELETE FROM CustomShow WHERE FormName = ?", DatabaseHelper.MainConnection);
            delete.Parameters.AddWithValue("@FormName", formName);
            delete.ExecuteNonQuery();
            foreach (CustomShow show in list)
            {
                var cmd = new OleDbCommand("INSERT INTO CustomShow (ID, FormName, ColumnNameFa, FieldShow) VALUES (?, ?, ?, ?)", DatabaseHelper.MainConnection);
                cmd.Parameters.AddWithValue("@ID", DatabaseHelper.GetNextId("CustomShow", "ID"));
                cmd.Parameters.AddWithValue("@FormName", formName);
                cmd.Parameters.AddWithValue("@ColumnNameFa", show.ColumnNameFa);
                cmd.Parameters.AddWithValue("@FieldShow", show.FieldShow);
                cmd.ExecuteNonQuery();
            }
            DatabaseHelper.CloseIfOpened(opened);
        }
    }
}
