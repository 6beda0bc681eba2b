using System.Data.OleDb;
using DataAccess;

namespace ValdaLor.Classes
{
    /// <summary>
    /// ترتیب دو سطحی فهرست یک فرم (جدول CustomSort، کلید: عنوان فرم)
    /// </summary>
    public class CustomSort
    {
        public int ID;
        public string FormName;
        public string Level1Name = "";
        public bool Level1Asc = true;
        public string Level2Name = "";
        public bool Level2Asc = true;
        public bool UseCustomShow = true;

        public CustomSort(int id, string formName)
        {
            ID = id;
            FormName = formName;
        }

        /// <summary>
        /// ترتیب ذخیره شده فرم؛ null اگر نباشد
        /// </summary>
        public static CustomSort Get(string formName)
        {
            CustomSort sort = null;
            bool opened = DatabaseHelper.OpenIfClosed();
            var cmd = new OleDbCommand("SELECT * FROM CustomSort WHERE FormName = ?", DatabaseHelper.MainConnection);
            cmd.Parameters.AddWithValue("@FormName", formName);
            OleDbDataReader dr = cmd.ExecuteReader();
            if (dr.Read())
            {
                sort = new CustomSort((int)dr["ID"], dr["FormName"].ToString())
                {
                    Level1Name = dr["Level1Name"].ToString(),
                    Level1Asc = (bool)dr["Level1Asc"],
                    Level2Name = dr["Level2Name"].ToString(),
                    Level2Asc = (bool)dr["Level2Asc"],
                    UseCustomShow = (bool)dr["UseCustomShow"],
                };
            }
            dr.Close();
            DatabaseHelper.CloseIfOpened(opened);
            return sort;
        }

        public static int Insert(CustomSort sort)
        {
            bool opened = DatabaseHelper.OpenIfClosed();
            sort.ID = DatabaseHelper.GetNextId("CustomSort", "ID");
            var cmd = new OleDbCommand("INSERT INTO CustomSort (ID, FormName, Level1Name, Level1Asc, Level2Name, Level2Asc, UseCustomShow) VALUES (?, ?, ?, ?, ?, ?, ?)", DatabaseHelper.MainConnection);
            cmd.Parameters.AddWithValue("@ID", sort.ID);
            AddValues(cmd, sort);
            cmd.ExecuteNonQuery();
            DatabaseHelper.CloseIfOpened(opened);
            return sort.ID;
        }

        public static void Update(CustomSort sort)
        {
            bool opened = DatabaseHelper.OpenIfClosed();
            var cmd = new OleDbCommand("UPDATE CustomSort SET FormName = ?, Level1Name = ?, Level1Asc = ?, Level2Name = ?, Level2Asc = ?, UseCustomShow = ? WHERE ID = ?", DatabaseHelper.MainConnection);
            AddValues(cmd, sort);
            cmd.Parameters.AddWithValue("@ID", sort.ID);
            cmd.ExecuteNonQuery();
            DatabaseHelper.CloseIfOpened(opened);
        }

        private static void AddValues(OleDbCommand cmd, CustomSort sort)
        {
            cmd.Parameters.AddWithValue("@FormName", sort.FormName);
            cmd.Parameters.AddWithValue("@Level1Name", sort.Level1Name);
            cmd.Parameters.AddWithValue("@Level1Asc", sort.Level1Asc);
            cmd.Parameters.AddWithValue("@Level2Name", sort.Level2Name);
            cmd.Parameters.AddWithValue("@Level2Asc", sort.Level2Asc);
            cmd.Parameters.AddWithValue("@UseCustomShow", sort.UseCustomShow);
        }
    }
}
