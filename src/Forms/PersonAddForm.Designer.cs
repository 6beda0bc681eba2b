namespace EasyFactor.Framework
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.OleDb;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;
    using EasyFactor.Properties;
    using ValdaLor;
    using ValdaLor.Code;
    using ValdaLor.Controls;

    public partial class PersonAddForm
    {
        private readonly int groupId;
        private TextBox FieldBox02, FieldBox04, FieldBox05, FieldBox06, FieldBox07, FieldBox08, FieldBox10, FieldBox11, FieldBox12, FieldBox13,
            FieldBox14, FieldBox16, FieldBox19, FieldBox20, FieldBox21, FieldBox22, FieldBox23, FieldBox24, FieldBox25, FieldBox26, FieldBox27,
            FieldBox28, FieldBox29, FieldBox30, FieldBox31, FieldBox32, FieldBox33, FieldBox34, FieldBox35, FieldBox36, FieldBox37, FieldBox38,
            FieldBox39, FieldBox40, FieldBox41, FieldBox42, FieldBox43, FieldBox45, FieldBox46, FieldBox47;
        private EasyDateTime DatePicker01, DatePicker02, DatePicker03;
        private ComboBox nameComboBox;
        private ValidatorExtender FormValidator;
        private List<PersonItem> PersonGroups;
        private TabPage mainTab, familyTab;
        private Button saveButton, cancelButton, browseButton, deletePhotoButton;
        private readonly List<KeyValuePair<Control, string>> fieldColumns = new List<KeyValuePair<Control, string>>();

        /// <summary>
        /// personId صفر برای شخص جدید؛ groupId گروهی که شخص جدید در آن قرار می گیرد (1- برای گروه نخست)
        /// </summary>
        public PersonAddForm(int personId, int groupId)
        {
            this.personId = personId;
            this.groupId = groupId;
            InitializeComponent();
        }

        private void PersonAddFormLoad(object sender, EventArgs e)
        {
            personTypes = new List<PersonItem> { new PersonItem { Id = 1, Name = "مشتری", Number = 1 }, new PersonItem { Id = 2, Name = "کارمند", Number = 2 } };
            personTypes.ForEach(t => personTypeComboBox.Items.Add(t));
            personTypeComboBox.SelectedIndex = 0;
            KindComboBox.SelectedIndex = 0;
            PersonGroups = new List<PersonItem>();
            persons = new List<PersonItem>();
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT ID, title FROM groups WHERE type = 1 ORDER BY ID", DataAccess.DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
                PersonGroups.Add(new PersonItem { Id = (int)reader["ID"], Name = reader["title"].ToString() });
            reader.Close();
            PersonGroups.ForEach(g => categoryComboBox.Items.Add(g));
            categoryComboBox.SelectedIndex = Math.Max(0, PersonGroups.FindIndex(g => g.Id == groupId));
            reader = new OleDbCommand("SELECT py_id, py_esname FROM tblPersons WHERE py_id <> " + personId + " ORDER BY py_esname", DataAccess.DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
                persons.Add(new PersonItem { Id = (int)reader["py_id"], Name = reader["py_esname"].ToString() });
            reader.Close();
            persons.ForEach(p => nameComboBox.Items.Add(p));
            string photo = Setup.AppConfiguration.AppDirectory + StringResources.StringDecoder.Get2(564218) + personId + StringResources.StringDecoder.Get2(255586);
            photoBox.Image = Resources.Emp;
            if (personId > 0)
            {
                reader = new OleDbCommand("SELECT * FROM tblPersons WHERE py_id = " + personId, DataAccess.DatabaseHelper.MainConnection).ExecuteReader();
                if (reader.Read())
                {
                    foreach (var field in fieldColumns)
                        field.Key.Text = reader[field.Value].ToString();
                    DatePicker01.Value = ReadDate(reader, "py_birthdate");
                    DatePicker02.Value = ReadDate(reader, "py_printdt");
                    DatePicker03.Value = ReadDate(reader, "py_certexpire");
                    QuantityTextBox.Text = reader["py_quantity"].ToString();
                    KindComboBox.SelectedIndex = Math.Max(0, KindComboBox.FindStringExact(reader["py_kind"].ToString()));
                    categoryComboBox.SelectedIndex = Math.Max(0, PersonGroups.FindIndex(new IdRowMatcher { Reader = reader }.MatchesId));
                }
                reader.Close();
                if (File.Exists(photo))
                    photoBox.ImageLocation = photo;
            }
            DataAccess.DatabaseHelper.MainConnection.Close();
        }

        private static DateTime? ReadDate(OleDbDataReader reader, string column)
        {
            var date = (DateTime)reader[column];
            return date > new DateTime(1900, 1, 2) ? date : (DateTime?)null;
        }

        private void AddField(TabPage page, Label label, string caption, Control box, string column)
        {
            int index = page.Controls.Count / 2;
            int x = index % 2 == 0 ? 12 : 372, y = 12 + index / 2 * 30;
            label.Text = caption;
            label.Bounds = new Rectangle(x, y + 3, 130, 20);
            box.Bounds = new Rectangle(x + 135, y, 200, 23);
            page.Controls.Add(label);
            page.Controls.Add(box);
            if (column != null)
                fieldColumns.Add(new KeyValuePair<Control, string>(box, column));
        }

        private void AddField(TabPage page, string caption, Control box, string column = null)
        {
            AddField(page, new Label(), caption, box, column);
        }

        private void InitializeComponent()
        {
            components = new Container();
            FormValidator = new ValidatorExtender(components);
            detailTabs = new TabControl { Bounds = new Rectangle(8, 8, 734, 420) };
            mainTab = new TabPage("مشخصات");
            familyTab = new TabPage("خانواده و سمت ها");
            extraInfoTab = new TabPage("اطلاعات تکمیلی");
            contactTab = new TabPage("حساب و اعتبار");
            detailTabs.TabPages.AddRange(new[] { mainTab, familyTab, extraInfoTab, contactTab });
            typeLabel = new Label();
            surnameLabel = new Label();
            hintLabel = new Label();
            codeTextBox = new TextBox { Name = "textBox1" };
            surnameTextBox = new TextBox { Name = "surnameTextBox" };
            firstNameTextBox = new TextBox { Name = "firstNameTextBox" };
            referenceTextBox = new TextBox { Name = "referenceTextBox" };
            memberCodeTextBox = new TextBox { Name = "memberCodeTextBox" };
            postalCodeTextBox = new TextBox { Name = "postalCodeTextBox", MaxLength = 6 };
            QuantityTextBox = new NumericTextBox { Name = "QuantityTextBox", Text = "0" };
            extraNumberBox = new NumericTextBox();
            FieldBox02 = new TextBox(); FieldBox04 = new TextBox(); FieldBox05 = new TextBox(); FieldBox06 = new TextBox(); FieldBox07 = new TextBox(); FieldBox08 = new TextBox(); FieldBox10 = new TextBox(); FieldBox11 = new TextBox();
            FieldBox12 = new TextBox(); FieldBox13 = new TextBox(); FieldBox14 = new TextBox(); FieldBox16 = new TextBox(); FieldBox19 = new TextBox(); FieldBox20 = new TextBox(); FieldBox21 = new TextBox(); FieldBox22 = new TextBox();
            FieldBox23 = new TextBox(); FieldBox24 = new TextBox(); FieldBox25 = new TextBox(); FieldBox26 = new TextBox(); FieldBox27 = new TextBox(); FieldBox28 = new TextBox(); FieldBox29 = new TextBox(); FieldBox30 = new TextBox();
            FieldBox31 = new TextBox(); FieldBox32 = new TextBox(); FieldBox33 = new TextBox(); FieldBox34 = new TextBox(); FieldBox35 = new TextBox(); FieldBox36 = new TextBox(); FieldBox37 = new TextBox(); FieldBox38 = new TextBox();
            FieldBox39 = new TextBox(); FieldBox40 = new TextBox(); FieldBox41 = new TextBox(); FieldBox42 = new TextBox(); FieldBox43 = new TextBox(); FieldBox45 = new TextBox(); FieldBox46 = new TextBox(); FieldBox47 = new TextBox();
            DatePicker01 = new EasyDateTime();
            DatePicker02 = new EasyDateTime();
            DatePicker03 = new EasyDateTime();
            categoryComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            KindComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            KindComboBox.Items.AddRange(new object[] { "حقیقی", "حقوقی" });
            personTypeComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            nameComboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
            generateButton = new Button { Text = "ایجاد کد", Bounds = new Rectangle(622, 41, 85, 25) };
            photoBox = new PictureBox { Bounds = new Rectangle(12, 282, 120, 100), BorderStyle = BorderStyle.FixedSingle, SizeMode = PictureBoxSizeMode.Zoom };
            photoDialog = new OpenFileDialog { Filter = "تصویر|*.jpg;*.jpeg;*.png;*.bmp" };
            browseButton = new Button { Text = "انتخاب تصویر", Bounds = new Rectangle(140, 322, 100, 25) };
            deletePhotoButton = new Button { Text = "حذف تصویر", Bounds = new Rectangle(140, 354, 100, 25) };

            AddField(mainTab, "گروه:", categoryComboBox);
            AddField(mainTab, "نوع:", personTypeComboBox);
            AddField(mainTab, "شخصیت:", KindComboBox);
            AddField(mainTab, "کد فرد:", memberCodeTextBox, "py_code");
            memberCodeTextBox.Width = 110;
            AddField(mainTab, typeLabel, "نام:", codeTextBox, "py_name");
            AddField(mainTab, surnameLabel, "نام خانوادگی:", surnameTextBox, "py_family");
            AddField(mainTab, hintLabel, "نام پدر:", firstNameTextBox, "py_father");
            AddField(mainTab, "کد ملی:", referenceTextBox, "py_nationalcode");
            AddField(mainTab, "شماره شناسنامه:", FieldBox10, "py_shsh");
            AddField(mainTab, "تاریخ تولد:", DatePicker01);
            AddField(mainTab, "محل صدور:", FieldBox41, "py_printplace");
            AddField(mainTab, "تاریخ صدور:", DatePicker02);
            AddField(mainTab, "شماره جواز:", FieldBox04, "py_license");
            AddField(mainTab, "شماره همراه:", FieldBox08, "py_mobile");
            AddField(mainTab, "کد خانواده:", postalCodeTextBox, "py_familycode");
            AddField(mainTab, "سرپرست خانواده:", nameComboBox);
            mainTab.Controls.AddRange(new Control[] { generateButton, photoBox, browseButton, deletePhotoButton });

            AddField(familyTab, "نام خانواده:", FieldBox02, "py_familyname");
            AddField(familyTab, "شماره حساب:", FieldBox11, "py_accountno");
            AddField(familyTab, "شماره همراه خانواده:", FieldBox12, "py_familymobile");
            AddField(familyTab, "شماره تماس خانواده:", FieldBox13, "py_tel");
            AddField(familyTab, "تاریخ انقضاء:", DatePicker03);
            AddField(familyTab, "عنوان پست:", FieldBox07, "py_post");
            AddField(familyTab, "عنوان بند:", FieldBox36, "py_band");
            AddField(familyTab, "عنوان اداره:", FieldBox21, "py_office");
            AddField(familyTab, "شماره همکاری:", FieldBox14, "py_coopno");
            AddField(familyTab, "نام مدیر خانواده:", FieldBox16, "py_headname");
            AddField(familyTab, "سمت مدیر خانواده:", FieldBox19, "py_headpost");
            AddField(familyTab, "نام جایگزین مدیر:", FieldBox20, "py_altname");
            AddField(familyTab, "سمت جایگزین مدیر:", FieldBox22, "py_altpost");
            AddField(familyTab, "نام جانشین مدیر:", FieldBox23, "py_subname");
            AddField(familyTab, "سمت جانشین مدیر:", FieldBox24, "py_subpost");

            AddField(extraInfoTab, "تعداد:", QuantityTextBox);
            AddField(extraInfoTab, "شماره نفرات خانواده:", extraNumberBox, "py_familycount");
            AddField(extraInfoTab, "مبلغ بستانکاری اسمی:", FieldBox25, "py_creditnominal");
            AddField(extraInfoTab, "بستانکاری جبران شده:", FieldBox26, "py_creditpaid");
            AddField(extraInfoTab, "بستانکاری موجودی:", FieldBox27, "py_creditbalance");
            AddField(extraInfoTab, "مبلغ موجودی خانواده:", FieldBox35, "py_familybalance");
            AddField(extraInfoTab, "بدهی های وام:", FieldBox32, "py_loandebt");
            AddField(extraInfoTab, "تعداد اقساط:", FieldBox31, "py_installments");
            AddField(extraInfoTab, "درصد سهم:", FieldBox33, "py_sharepercent");
            AddField(extraInfoTab, "کارمزد:", FieldBox34, "py_fee");
            AddField(extraInfoTab, "آدرس:", FieldBox30, "py_address");
            AddField(extraInfoTab, "توضیحات مالی:", FieldBox06, "py_financedesc");

            AddField(contactTab, "بانک:", FieldBox05, "py_bank");
            AddField(contactTab, "ش حساب:", FieldBox29, "py_bankaccount");
            AddField(contactTab, "نام حساب:", FieldBox28, "py_accountname");
            AddField(contactTab, "جزئیات حساب:", FieldBox47, "py_accountdetail");
            AddField(contactTab, "سقف اعتبار:", FieldBox37, "py_creditlimit");
            AddField(contactTab, "سقف اعتبار خانواده:", FieldBox43, "py_familycreditlimit");
            AddField(contactTab, "امتیاز مدار:", FieldBox38, "py_score1");
            AddField(contactTab, "امتیاز اعتبار:", FieldBox39, "py_score2");
            AddField(contactTab, "امتیاز ماندگاری:", FieldBox40, "py_score3");
            AddField(contactTab, "امتیاز اعتماد:", FieldBox42, "py_score4");
            AddField(contactTab, "امتیاز خانواده:", FieldBox46, "py_score5");
            AddField(contactTab, "امتیاز مالی:", FieldBox45, "py_score6");

            foreach (Control box in new Control[] { codeTextBox, surnameTextBox, firstNameTextBox, memberCodeTextBox, QuantityTextBox, referenceTextBox, postalCodeTextBox })
                FormValidator.SetRequired(box, true);
            FormValidator.ValidatePro += ValidateInput;
            personTypeComboBox.SelectedIndexChanged += OnPersonTypeChanged;
            KindComboBox.SelectedIndexChanged += UpdateFieldStates;
            nameComboBox.SelectedIndexChanged += LoadPersonDetails;
            generateButton.Click += GenerateMemberCode;
            browseButton.Click += BrowsePhoto;
            deletePhotoButton.Click += DeletePhoto;

            saveButton = new Button { Text = "ذخیره", Bounds = new Rectangle(8, 436, 100, 28) };
            cancelButton = new Button { Text = "انصراف", Bounds = new Rectangle(116, 436, 100, 28), DialogResult = DialogResult.Cancel };
            saveButton.Click += SaveButtonClick;
            Controls.AddRange(new Control[] { detailTabs, saveButton, cancelButton });
            AcceptButton = saveButton;
            CancelButton = cancelButton;
            ClientSize = new Size(750, 472);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterScreen;
            Name = "PersonAddForm";
            Text = "اطلاعات شخص";
            Load += PersonAddFormLoad;
        }
    }
}
