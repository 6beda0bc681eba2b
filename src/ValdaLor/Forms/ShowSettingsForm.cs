using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ValdaLor.Classes;

namespace ValdaLor.Forms
{
    /// <summary>
    /// تنظیم فهرست یک فرم: ستون های نمایان (CustomShow) و ترتیب دو سطحی (CustomSort)، به کلید عنوان فرم
    /// </summary>
    public class ShowSettingsForm : LocalForm
    {
        private readonly string formName;
        private readonly List<string> columns;
        private CheckedListBox columnsListBox;
        private ComboBox level1ComboBox, level2ComboBox;
        private CheckBox level1DescCheckBox, level2DescCheckBox;
        private Button okButton, cancelButton;

        public ShowSettingsForm(string formName, List<string> columns)
        {
            this.formName = formName;
            this.columns = columns;
            InitializeComponent();
            List<CustomShow> hidden = CustomShow.GetList(formName);
            foreach (string column in columns)
                columnsListBox.Items.Add(column, hidden.FindIndex(h => h.ColumnNameFa == column && h.FieldShow == false) < 0);
            CustomSort sort = CustomSort.Get(formName);
            var sortNames = new List<string>(columns);
            if (sort != null)
                sortNames.AddRange(new[] { sort.Level1Name, sort.Level2Name }.Where(n => !sortNames.Contains(n)));
            level1ComboBox.Items.AddRange(sortNames.ToArray());
            level2ComboBox.Items.AddRange(sortNames.ToArray());
            if (sort != null)
            {
                level1ComboBox.SelectedItem = sort.Level1Name;
                level2ComboBox.SelectedItem = sort.Level2Name;
                level1DescCheckBox.Checked = !sort.Level1Asc;
                level2DescCheckBox.Checked = !sort.Level2Asc;
            }
        }

        private void OkButtonClick(object sender, EventArgs e)
        {
            if (level1ComboBox.SelectedIndex < 0 || level2ComboBox.SelectedIndex < 0)
            {
                ValdaLor.Controls.MessageBoxFa.Show("ستون های مرتب سازی را انتخاب کنید.", "توجه", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return;
            }
            var hidden = new List<CustomShow>();
            for (int i = 0; i < columnsListBox.Items.Count; i++)
                if (!columnsListBox.GetItemChecked(i))
                    hidden.Add(new CustomShow { FormName = formName, ColumnNameFa = columns[i], FieldShow = false });
            CustomShow.InsertGroup(formName, hidden);
            CustomSort sort = CustomSort.Get(formName) ?? new CustomSort(0, formName);
            sort.Level1Name = level1ComboBox.Text;
            sort.Level1Asc = !level1DescCheckBox.Checked;
            sort.Level2Name = level2ComboBox.Text;
            sort.Level2Asc = !level2DescCheckBox.Checked;
            if (sort.ID == 0)
                CustomSort.Insert(sort);
            else
                CustomSort.Update(sort);
            DialogResult = DialogResult.OK;
        }

        private void InitializeComponent()
        {
            Controls.Add(new Label { Text = "ستون های نمایش داده شده:", Bounds = new Rectangle(12, 9, 250, 20) });
            columnsListBox = new CheckedListBox { Name = "columnsListBox", Bounds = new Rectangle(12, 32, 250, 300), CheckOnClick = true };
            Controls.Add(new Label { Text = "مرتب سازی بر اساس:", Bounds = new Rectangle(275, 9, 200, 20) });
            level1ComboBox = new ComboBox { Name = "level1ComboBox", Bounds = new Rectangle(275, 32, 200, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            level1DescCheckBox = new CheckBox { Name = "level1DescCheckBox", Text = "نزولی", Bounds = new Rectangle(275, 58, 200, 22) };
            Controls.Add(new Label { Text = "سپس بر اساس:", Bounds = new Rectangle(275, 90, 200, 20) });
            level2ComboBox = new ComboBox { Name = "level2ComboBox", Bounds = new Rectangle(275, 113, 200, 23), DropDownStyle = ComboBoxStyle.DropDownList };
            level2DescCheckBox = new CheckBox { Name = "level2DescCheckBox", Text = "نزولی", Bounds = new Rectangle(275, 139, 200, 22) };
            okButton = new Button { Name = "okButton", Text = "تأیید", Bounds = new Rectangle(275, 304, 95, 28) };
            cancelButton = new Button { Name = "cancelButton", Text = "انصراف", Bounds = new Rectangle(380, 304, 95, 28), DialogResult = DialogResult.Cancel };
            okButton.Click += OkButtonClick;
            Controls.AddRange(new Control[] { columnsListBox, level1ComboBox, level1DescCheckBox, level2ComboBox, level2DescCheckBox, okButton, cancelButton });
            AcceptButton = okButton;
            CancelButton = cancelButton;
            ClientSize = new Size(487, 344);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximizeBox = false;
            MinimizeBox = false;
            StartPosition = FormStartPosition.CenterParent;
            Name = "ShowSettingsForm";
            Text = "تنظیمات نمایش";
        }
    }
}
