using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;

namespace ValdaLor.Forms
{
    /// <summary>
    /// کارتخوان ها: تعریف، ویرایش، حذف، پیش فرض، فعال و تست اتصال دستگاه های کارتخوان (جدول Pos)
    /// </summary>
    public class PosListForm : LocalForm
    {
        private static readonly string[] ConTypes = { "شبکه (LAN)", "پورت سریال (COM)", "شبکه - روش دوم", "پورت سریال - روش دوم" };

        private UserAccess MainAccess;
        private List<Pos> items = new List<Pos>();
        private int editId;

        private ListView posListView;
        private TextBox nameTextBox, ipTextBox, comTextBox, terminalTextBox;
        private ComboBox deviceComboBox, methodComboBox, conTypeComboBox, bankComboBox;
        private NumericUpDown pspNumericUpDown;
        private Button newButton, saveButton, deleteButton, defaultButton, statusButton, testButton;

        public PosListForm()
        {
            InitializeComponent();
            MainAccess = UserAccess.GetFromTag(Name);
            deviceComboBox.Items.AddRange(Pos.PosDeviceList);
            methodComboBox.Items.AddRange(Pos.MethodList);
            conTypeComboBox.Items.AddRange(ConTypes);
            bankComboBox.Items.Add(new KeyValuePair<int, string>(0, "-"));
            Utils.OpenConnection();
            OleDbDataReader dr = new OleDbCommand("SELECT ID, Name FROM Bank ORDER BY Name", DatabaseHelper.MainConnection).ExecuteReader();
            while (dr.Read())
                bankComboBox.Items.Add(new KeyValuePair<int, string>((int)dr["ID"], dr["Name"].ToString()));
            dr.Close();
            DatabaseHelper.MainConnection.Close();
            bankComboBox.DisplayMember = "Value";
            ClearFields();
            LoadList();
        }

        private void InitializeComponent()
        {
            Name = "PosListForm";
            Text = "کارتخوان ها";
            ClientSize = new Size(760, 460);
            string[] captions = { "نام:", "دستگاه:", "روش:", "نوع اتصال:", "IP:", "COM:", "ترمینال:", "کد PSP:", "بانک:" };
            nameTextBox = new TextBox { Name = "nameTextBox" };
            deviceComboBox = new ComboBox { Name = "deviceComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
            methodComboBox = new ComboBox { Name = "methodComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
            conTypeComboBox = new ComboBox { Name = "conTypeComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
            ipTextBox = new TextBox { Name = "ipTextBox" };
            comTextBox = new TextBox { Name = "comTextBox" };
            terminalTextBox = new TextBox { Name = "terminalTextBox" };
            pspNumericUpDown = new NumericUpDown { Name = "pspNumericUpDown", Maximum = 1000, RightToLeft = RightToLeft.No };
            bankComboBox = new ComboBox { Name = "bankComboBox", DropDownStyle = ComboBoxStyle.DropDownList };
            Control[] fields = { nameTextBox, deviceComboBox, methodComboBox, conTypeComboBox, ipTextBox, comTextBox, terminalTextBox, pspNumericUpDown, bankComboBox };
            for (int i = 0; i < fields.Length; i++)
            {
                Controls.Add(new Label { Text = captions[i], Bounds = new Rectangle(12 + i % 3 * 250, 15 + i / 3 * 32, 70, 23) });
                fields[i].Bounds = new Rectangle(85 + i % 3 * 250, 12 + i / 3 * 32, 160, 23);
                Controls.Add(fields[i]);
            }

            newButton = new Button { Name = "newButton", Text = "جدید" };
            saveButton = new Button { Name = "saveButton", Text = "ذخیره" };
            deleteButton = new Button { Name = "deleteButton", Text = "حذف" };
            defaultButton = new Button { Name = "defaultButton", Text = "پیش فرض" };
            statusButton = new Button { Name = "statusButton", Text = "فعال / غیرفعال" };
            testButton = new Button { Name = "testButton", Text = "تست اتصال" };
            Button[] buttons = { newButton, saveButton, deleteButton, defaultButton, statusButton, testButton };
            for (int i = 0; i < buttons.Length; i++)
            {
                buttons[i].Bounds = new Rectangle(12 + i * 122, 115, 115, 30);
                Controls.Add(buttons[i]);
            }
            newButton.Click += newButton_Click;
            saveButton.Click += saveButton_Click;
            deleteButton.Click += deleteButton_Click;
            defaultButton.Click += defaultButton_Click;
            statusButton.Click += statusButton_Click;
            testButton.Click += testButton_Click;

            posListView = new ListView { Name = "posListView", View = View.Details, FullRowSelect = true, GridLines = true, MultiSelect = false, HideSelection = false };
            posListView.Bounds = new Rectangle(12, 155, 736, 293);
            posListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            foreach (string c in new[] { "نام", "دستگاه", "روش", "نوع اتصال", "IP", "COM", "ترمینال", "پیش فرض", "فعال" })
                posListView.Columns.Add(c, 80);
            posListView.SelectedIndexChanged += posListView_SelectedIndexChanged;
            Controls.Add(posListView);
        }

        private void LoadList()
        {
            items = Pos.GetList(null, true);
            posListView.Items.Clear();
            foreach (Pos p in items)
            {
                PosDevice device = Array.Find(Pos.PosDeviceList, d => d.ID == p.DeviceID);
                posListView.Items.Add(new ListViewItem(new[]
                {
                    p.Name, device == null ? "" : device.Name, p.MethodID >= 1 && p.MethodID <= Pos.MethodList.Length ? Pos.MethodList[p.MethodID - 1] : "",
                    p.ConType >= 1 && p.ConType <= ConTypes.Length ? ConTypes[p.ConType - 1] : "", p.IP, p.Com, p.Terminal,
                    p.Default == 1 ? "بله" : "", p.Status ? "بله" : "خیر"
                }) { Tag = p });
            }
        }

        private Pos SelectedPos
        {
            get { return posListView.SelectedItems.Count == 0 ? null : (Pos)posListView.SelectedItems[0].Tag; }
        }

        private void ClearFields()
        {
            editId = 0;
            nameTextBox.Text = ipTextBox.Text = comTextBox.Text = terminalTextBox.Text = "";
            deviceComboBox.SelectedIndex = methodComboBox.SelectedIndex = conTypeComboBox.SelectedIndex = bankComboBox.SelectedIndex = 0;
            pspNumericUpDown.Value = 0;
        }

        private void posListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            Pos p = SelectedPos;
            if (p == null) return;
            editId = p.ID;
            nameTextBox.Text = p.Name;
            deviceComboBox.SelectedIndex = Math.Max(0, Array.FindIndex(Pos.PosDeviceList, d => d.ID == p.DeviceID));
            methodComboBox.SelectedIndex = Math.Max(0, Math.Min(p.MethodID, Pos.MethodList.Length) - 1);
            conTypeComboBox.SelectedIndex = Math.Max(0, Math.Min(p.ConType, ConTypes.Length) - 1);
            ipTextBox.Text = p.IP;
            comTextBox.Text = p.Com;
            terminalTextBox.Text = p.Terminal;
            pspNumericUpDown.Value = Math.Max(0, Math.Min(p.PSPID, 1000));
            bankComboBox.SelectedIndex = 0;
            for (int i = 0; i < bankComboBox.Items.Count; i++)
                if (((KeyValuePair<int, string>)bankComboBox.Items[i]).Key == p.BankID)
                    bankComboBox.SelectedIndex = i;
        }

        private void newButton_Click(object sender, EventArgs e)
        {
            posListView.SelectedItems.Clear();
            ClearFields();
        }

        private void saveButton_Click(object sender, EventArgs e)
        {
            if (!MainAccess.HasAccess(editId == 0 ? AccessRules.Add : AccessRules.Edit, true)) return;
            if (nameTextBox.Text.Trim() == "")
            {
                MessageBoxFa.Show("نام کارتخوان را وارد کنید.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            if (Pos.CheckDuplicate(editId, nameTextBox.Text))
            {
                MessageBoxFa.Show("کارتخوانی با این نام قبلا ثبت شده است.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
                return;
            }
            Pos p = new Pos(editId, nameTextBox.Text)
            {
                DeviceID = ((PosDevice)deviceComboBox.SelectedItem).ID,
                MethodID = methodComboBox.SelectedIndex + 1,
                ConType = conTypeComboBox.SelectedIndex + 1,
                IP = ipTextBox.Text,
                Com = comTextBox.Text,
                Terminal = terminalTextBox.Text,
                PSPID = (int)pspNumericUpDown.Value,
                BankID = ((KeyValuePair<int, string>)bankComboBox.SelectedItem).Key,
                Status = true
            };
            if (editId == 0)
                editId = Pos.Insert(p);
            else
                Pos.Update(p);
            Pos.CurrentPos = null;
            LoadList();
        }

        private void deleteButton_Click(object sender, EventArgs e)
        {
            Pos p = SelectedPos;
            if (p == null || !MainAccess.HasAccess(AccessRules.Delete, true)) return;
            if (MessageBoxFa.Show("آیا از حذف کارتخوان " + p.Name + " اطمینان دارید؟", "هشدار", MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) != MBFDialogResult.Yes) return;
            Pos.Delete(p.ID);
            Pos.CurrentPos = null;
            ClearFields();
            LoadList();
        }

        private void defaultButton_Click(object sender, EventArgs e)
        {
            Pos p = SelectedPos;
            if (p == null || !MainAccess.HasAccess(AccessRules.Edit, true)) return;
            Pos.SetDefault(p.ID);
            Pos.CurrentPos = null;
            LoadList();
        }

        private void statusButton_Click(object sender, EventArgs e)
        {
            Pos p = SelectedPos;
            if (p == null || !MainAccess.HasAccess(AccessRules.Edit, true)) return;
            Pos.SetStatus(p.ID, !p.Status);
            LoadList();
        }

        private void testButton_Click(object sender, EventArgs e)
        {
            if (SelectedPos == null) return;
            Pos p = Pos.CreateCopy(SelectedPos);
            p.ResultReceived += delegate(string res)
            {
                BeginInvoke(new Action(() => MessageBoxFa.Show(PosPriceForm.ResultText(res), "تست اتصال " + p.Name, MessageBoxFaButtons.OK, MessageBoxFaIcon.Information)));
            };
            p.PosSend(-1);
        }
    }
}
