using System;
using System.Data.OleDb;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Code;

namespace EasyFactor.Factor
{
    /// <summary>
    /// چاپ پستی یک فاکتور: برچسب بسته با نشانی فرستنده (فروشگاه) و گیرنده (طرف حساب فاکتور)
    /// </summary>
    public class PostPrintForm : ValdaLor.Forms.LocalForm
    {
        private readonly TextBox labelTextBox = new TextBox { Dock = DockStyle.Fill, Multiline = true, ReadOnly = true, TabStop = false, ScrollBars = ScrollBars.Vertical };
        private readonly Button printButton = new Button { Text = "چاپ", Dock = DockStyle.Bottom, Height = 32 };

        public PostPrintForm(int factorId)
        {
            Controls.Add(labelTextBox);
            Controls.Add(printButton);
            printButton.Click += PrintButton_Click;
            ClientSize = new Size(420, 320);
            Name = "PostPrintForm";
            Text = "چاپ پستی";
            ValdaLor.Classes.ControlTools.SetFormFont(this);

            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT Factor.FactorCode, Factor.MoshtariName, tblPersons.py_address, tblPersons.py_postalcode, tblPersons.py_mobile, tblPersons.py_tel FROM Factor LEFT JOIN tblPersons ON Factor.MoshtariId = tblPersons.py_id WHERE Factor.Id = " + factorId, DatabaseHelper.MainConnection).ExecuteReader();
            reader.Read();
            labelTextBox.Text = "فرستنده: " + Utils.DisplayData.NameText + Environment.NewLine
                + "نشانی: " + Utils.DisplayData.AddressText + Environment.NewLine
                + "کد پستی: " + Utils.DisplayData.PostalCodeText + "   تلفن: " + Utils.DisplayData.TelText + Environment.NewLine + Environment.NewLine
                + "گیرنده: " + reader["MoshtariName"] + Environment.NewLine
                + "نشانی: " + reader["py_address"] + Environment.NewLine
                + "کد پستی: " + reader["py_postalcode"] + "   تلفن: " + reader["py_mobile"] + " " + reader["py_tel"] + Environment.NewLine + Environment.NewLine
                + "فاکتور شماره " + reader["FactorCode"];
            reader.Close();
            DatabaseHelper.MainConnection.Close();
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            var document = new PrintDocument();
            document.PrintPage += (s, pe) => pe.Graphics.DrawString(labelTextBox.Text, Font, Brushes.Black, pe.MarginBounds, new StringFormat(StringFormatFlags.DirectionRightToLeft));
            if (new PrintDialog { Document = document }.ShowDialog() == DialogResult.OK)
                document.Print();
        }
    }
}
