using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;
using ValdaLor.Classes;

namespace DatabaseMaintenance
{
    partial class AccessSetup : DataAccess.DatabaseHelper
    {
       
        private static void UpdatePlaqueNumbers(int vrSaal)
        {
            List<LocationItem> L_Ostan = new List<LocationItem>();
            OleDbDataReader Reader0 = new OleDbCommand("SELECT Shd, Pah, CdOstan FROM SubLoc Where Sath=22 and Pah<> 0 order by CdOstan",DataAccess.DatabaseHelper.MainConnection).ExecuteReader();
            while (Reader0.Read())
            {
                LocationItem o = new LocationItem();
                o.Id = Int32.Parse(Reader0["Pah"].ToString());
                o.GroupId = Int32.Parse(Reader0["CdOstan"].ToString());
                o.PageNumber = Int32.Parse(Reader0["Shd"].ToString());
                L_Ostan.Add(o);
            }
            Reader0.Close();
  
            foreach(LocationItem o in L_Ostan)
            {
                if (o.PageNumber < 100)
                {
                    o.FormattedNumber = o.PageNumber.ToString("00").Substring(0, 1) + " " + o.PageNumber.ToString("00").Substring(1, 1);
                }
                else if (Int32.Parse(o.PageNumber.ToString().Substring(0, 2)) > vrSaal)
                {
                    o.FormattedNumber = o.PageNumber.ToString().Substring(0, 1) + " " + o.PageNumber.ToString().Substring(1, 2);
                }
                else
                {
                    o.FormattedNumber = o.PageNumber.ToString().Substring(0, 2) + " " + o.PageNumber.ToString().Substring(2, 1);
                }

                using (OleDbCommand command = new OleDbCommand("Update SubLoc Set Plk=? Where Pah=?", DataAccess.DatabaseHelper.MainConnection))
                {
                    command.Parameters.AddWithValue("@Plk", o.FormattedNumber);
                    command.Parameters.AddWithValue("@Pah", o.Id);
                    command.ExecuteNonQuery();
                }
            }
        }

        class LocationItem
        {
            public Int32 Id;
            public Int32 GroupId;
            public Int32 PageNumber;
            public String FormattedNumber;
        }
    }
}
