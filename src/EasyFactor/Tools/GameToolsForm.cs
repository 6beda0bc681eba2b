using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Code;

namespace EasyFactor.Tools
{
    /// <summary>باشگاه مشتریان: مشتریان به ترتیب خرید، با کد عضویت، تعداد و جمع فاکتورهای فروش آنها</summary>
    public class GameToolsForm : ValdaLor.Forms.LocalForm
    {
        private readonly ListView membersListView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, RightToLeftLayout = true };

        public GameToolsForm()
        {
            Name = "GameToolsForm";
            Text = "باشگاه مشتریان";
            ClientSize = new Size(640, 400);
            foreach (string column in new[] { "رتبه", "کد عضویت", "نام", "شماره همراه", "تعداد خرید", "جمع خرید" })
                membersListView.Columns.Add(column, 100);
            Controls.Add(membersListView);
            Load += (s, e) => LoadMembers();
        }

        private void LoadMembers()
        {
            membersListView.Items.Clear();
            Utils.OpenConnection();
            OleDbCommand cmd = new OleDbCommand(
                "SELECT py_code, py_esname, py_mobile, COUNT(Id) AS Cnt, SUM(Moshtari_Mali) AS Total FROM tblPersons " +
                "INNER JOIN Factor ON Factor.MoshtariId = tblPersons.py_id WHERE Factor.DocType = ? AND Factor.IsDelete = False " +
                "GROUP BY py_id, py_code, py_esname, py_mobile ORDER BY SUM(Moshtari_Mali) DESC", DatabaseHelper.MainConnection);
            cmd.Parameters.AddWithValue("@DocType", (int)DocTypes.SellFactor);
            OleDbDataReader dr = cmd.ExecuteReader();
            while (dr.Read())
            {
                membersListView.Items.Add(new ListViewItem(new[]
                {
                    (membersListView.Items.Count + 1).ToString(), dr["py_code"].ToString(), dr["py_esname"].ToString(), dr["py_mobile"].ToString(),
                    dr["Cnt"].ToString(), Utils.ToNumberString(System.Convert.ToDouble(dr["Total"]), true)
                }));
            }
            dr.Close();
            DatabaseHelper.MainConnection.Close();
        }
    }
}
