using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using Licensing;
using ValdaLor.Controls;
using ValdaLor.EasyLock;

namespace ActivationUI
{
    /// <summary>Shows the machine code and takes the product code and licence key the seller gives for it; stores
    /// them in the licence table only when LicenseManager.ValidateLicenseKey accepts them.</summary>
    internal class ActivationForm : Form
    {
        private readonly LicenseManager license;
        private readonly OleDbConnection connection;
        private readonly TextBox machineCodeTextBox = new TextBox { ReadOnly = true };
        private readonly TextBox productCodeTextBox = new TextBox();
        private readonly TextBox keyTextBox = new TextBox();

        public ActivationForm(ActivationType type, LicenseManager license, OleDbConnection connection)
        {
            this.license = license;
            this.connection = connection;
            Name = "ActivationForm";
            Text = type == ActivationType.Activation ? "فعال سازی نرم افزار" : "تمدید نرم افزار";
            RightToLeft = RightToLeft.Yes;
            RightToLeftLayout = true;
            StartPosition = FormStartPosition.CenterScreen;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            ClientSize = new Size(480, 170);
            string[] captions = { "کد سیستم:", "کد محصول:", "کد فعال سازی:" };
            TextBox[] boxes = { machineCodeTextBox, productCodeTextBox, keyTextBox };
            for (int i = 0; i < boxes.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Bounds = new Rectangle(12, 15 + i * 35, 100, 23) });
                boxes[i].Bounds = new Rectangle(115, 12 + i * 35, 350, 23);
                Controls.Add(boxes[i]);
            }
            var okButton = new Button { Text = "ثبت", Bounds = new Rectangle(115, 125, 100, 30) };
            var cancelButton = new Button { Text = "انصراف", Bounds = new Rectangle(225, 125, 100, 30), DialogResult = DialogResult.Cancel };
            okButton.Click += OkButton_Click;
            Controls.Add(okButton);
            Controls.Add(cancelButton);
            AcceptButton = okButton;
            CancelButton = cancelButton;
            productCodeTextBox.Text = license.ProductCode;
            try
            {
                machineCodeTextBox.Text = LicenseManager.GetMachineCode();
            }
            catch (Exception)
            {
                machineCodeTextBox.Text = "";
            }
        }

        private void OkButton_Click(object sender, EventArgs e)
        {
            if (license.ValidateLicenseKey(keyTextBox.Text.Trim(), productCodeTextBox.Text.Trim()) != LicenseTypes.LicenseStatus.Valid)
            {
                MessageBoxFa.Show("کد فعال سازی برای این سیستم معتبر نیست.", "خطا", MessageBoxFaButtons.OK, MessageBoxFaIcon.Error);
                return;
            }
            StoreKey(productCodeTextBox.Text.Trim(), keyTextBox.Text.Trim());
            DialogResult = DialogResult.OK;
        }

        /// <summary>Rows 4 and 5 of the licence table hold the product code and the key, and rows 1 and 2 of Hashed_CPU
        /// hold them for SystemHash's re-activation check; the tables have no key column, so their rows are written
        /// back in their order.</summary>
        private void StoreKey(string productCode, string key)
        {
            connection.Open();
            var rows = new List<string>();
            OleDbDataReader reader = new OleDbCommand("SELECT * FROM GtBw39stk0RP", connection).ExecuteReader();
            while (reader.Read())
                rows.Add(reader["zV6wCwutRt"].ToString());
            reader.Close();
            while (rows.Count < 7)
                rows.Add("");
            rows[3] = productCode;
            rows[4] = key;
            new OleDbCommand("DELETE FROM GtBw39stk0RP", connection).ExecuteNonQuery();
            foreach (string row in rows)
            {
                var insert = new OleDbCommand("INSERT INTO GtBw39stk0RP (zV6wCwutRt) VALUES (?)", connection);
                insert.Parameters.AddWithValue("@zV6wCwutRt", row);
                insert.ExecuteNonQuery();
            }
            var hashes = new List<object[]>();
            reader = new OleDbCommand("SELECT * FROM Hashed_CPU", connection).ExecuteReader();
            while (reader.Read())
                hashes.Add(new[] { reader[0], reader[1] });
            reader.Close();
            while (hashes.Count < 3)
                hashes.Add(new object[] { "", false });
            hashes[0][0] = productCode;
            hashes[1][0] = key;
            new OleDbCommand("DELETE FROM Hashed_CPU", connection).ExecuteNonQuery();
            foreach (object[] row in hashes)
            {
                var insert = new OleDbCommand("INSERT INTO Hashed_CPU (MachineCodesHash, OnlineConfirmation) VALUES (?, ?)", connection);
                insert.Parameters.AddWithValue("@MachineCodesHash", row[0]);
                insert.Parameters.AddWithValue("@OnlineConfirmation", row[1]);
                insert.ExecuteNonQuery();
            }
            connection.Close();
        }
    }
}
