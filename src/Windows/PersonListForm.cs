/*
 * Shows the persons table in a filterable, sortable list and lets the user add, edit, delete,
 * activate or deactivate and import persons. The constructor first fixes which columns and toolbar
 * buttons exist for the configured software and the user's access rights. Load then fills the
 * person combo box, drops the columns the user chose to hide and calls LoadList. LoadList reads
 * every matching row into the master list itemList, and SearchList narrows the visible rows from
 * that copy without going back to the database. Each row's Tag holds its py_id, and a Silver
 * background marks an inactive person; the edit, delete and toggle handlers read both.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Code;
using System.Data.OleDb;
using System.Drawing;
using DataAccess;
using DatabaseMaintenance;
using FieldMapping;
using PersianCalendarUtilities;
using Setup;
using Constants = ValdaLor.Classes.Constants;
 
namespace EasyFactor.Framework
{
    public class PersonListForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Access rights for this form as a whole, looked up by the form's Name; Add, Edit and
        /// Delete checks go through it, while the financial and info buttons are checked against
        /// their own names.
        /// </summary>
        UserAccess MainAccess;

        public PersonListForm()
        {
            InitializeComponent();
            // Name is set inside InitializeComponent, so this lookup has to come after it.
            MainAccess = UserAccess.GetFromTag(Name);
            ControlTools.SetFormFont(this);
            if (Utils.DisplayData.ToolbarImageSize == 1)
                ControlTools.SetToolStripImage(mainToolStrip);
            // Without LoanPosting only the first 28 columns are kept (indexes 0 to 27), matching
            // the base set that LoadLocalColumns builds. Columns are removed from the end so the
            // lower indexes stay valid.
            if (!AppConfiguration.LookupTextTen.Contains("LoanPosting"))
                for (int i = personListView.Columns.Count - 1; i >= 28; i--)
                    personListView.Columns.RemoveAt(i);
            // TmpColumns is captured after the LoanPosting trim but before Load hides
            // user-deselected columns, so it lists every column the user could choose to show in
            // the settings dialog.
            for (int i = 0; i < personListView.Columns.Count; i++)
                TmpColumns.Add(personListView.Columns[i].Text);

            // These blocks run in order and each only changes the buttons it names, so a later
            // block can undo an earlier one for the same button.
            if (AppConfiguration.LookupTextTen == "TotalSoftware" || AppConfiguration.LookupTextTen == "SystemManager")
            {
                extraPrintButton.Enabled = printButton.Enabled = extraPrintButton.Visible = printButton.Visible = false;
            }
            if(AppConfiguration.SelectedSoftware==Constants.Softwares.Guard)
            {
                extraPrintButton.Enabled = extraPrintButton.Visible = false;
            }

            if (AppConfiguration.SelectedSoftware == Constants.Softwares.Accounting || AppConfiguration.SelectedSoftware == Constants.Softwares.AccountingPlus || AppConfiguration.SelectedSoftware == Constants.Softwares.AS)
            {
                infoButton.Visible = financialButton.Visible = true;
            }
            if (AppConfiguration.SelectedSoftware == Constants.Softwares.Loan || AppConfiguration.SelectedSoftware == Constants.Softwares.Finance)
            {
                financialButton.Visible = true;
            }

            // For AS the second import button is enabled and shown, and the first import button
            // gets a different tooltip.
            if (AppConfiguration.SelectedSoftware == Constants.Softwares.AS)
            {
                secondExcelButton.Enabled = secondExcelButton.Visible = true;
                excelButton.ToolTipText = "چاپ مدیریتی";
            }

            // The access checks come last so that a missing View right hides the financial and
            // info buttons even after a software check above has made them visible.
            if (!UserAccess.GetFromTag(financialButton.Name).HasAccess(AccessRules.View, false))
                financialButton.Enabled = financialButton.Visible = false;
            if (!UserAccess.GetFromTag(infoButton.Name).HasAccess(AccessRules.View, false))
                infoButton.Enabled = infoButton.Visible = false;
        }

        #region Classes

        /// <summary>
        /// Entry in the person combo box; ToString returns Name so the combo displays the person's
        /// name while the Id stays available for filtering.
        /// </summary>
        struct PersonRecord
        {
            public int Id;
            public string Name;

            public override string ToString()
            {
                return Name;
            }
        }

        #endregion

        /// <summary>
        /// Persons loaded into the combo box, in the same order as its entries after the leading
        /// "all" entry.
        /// </summary>
        List<PersonRecord> items = new List<PersonRecord>();
        /// <summary>
        /// Master copy of every row LoadList built; SearchList refills the list view from it, so
        /// removing a row must update both this list and the view.
        /// </summary>
        List<ListViewItem> itemList = new List<ListViewItem>();
        /// <summary>
        /// Header texts of all available columns, handed to the settings dialog.
        /// </summary>
        List<string> TmpColumns = new List<string>();
        
        /// <summary>
        /// The "all" entry goes in first at index 0, so LoadList treats any index above 0 as one
        /// chosen person. Only persons with py_account = true are offered, sorted by py_esname.
        /// </summary>
        private void PersonListFormLoad(object sender, EventArgs e)
        {
            personListView.Visible = false;
            personComboBox.Items.Add("همه");
            Utils.OpenConnection();
            OleDbDataReader R = new OleDbCommand("select py_id,py_esname from tblpersons where py_account = true order by py_esname", DatabaseHelper.MainConnection).ExecuteReader();
            while (R.Read())
            {
                PersonRecord p;
                p.Id = (int)R["py_id"];
                p.Name = R["py_esname"].ToString();
                items.Add(p);
                personComboBox.Items.Add(p);
            }
            R.Close();
            // Column visibility settings are read under this form's Text, the same key
            // SettingsClick uses.
            List<CustomShow> dis = CustomShow.GetList(Text);
            DatabaseHelper.MainConnection.Close();
            // Selecting the first entry only sets the combo box. The filter takes effect through
            // LoadList, called at the end here and again on refresh.
            personComboBox.SelectedIndex = 0;
            // A column is removed when a CustomShow entry with the same Persian header text has
            // FieldShow false. Walking backwards keeps the remaining indexes valid while removing.
            for (int i = personListView.Columns.Count - 1; i >= 0; i--)
                if (dis.FindIndex(cs => cs.ColumnNameFa == personListView.Columns[i].Text && cs.FieldShow == false) >= 0)
                    personListView.Columns.RemoveAt(i);
            LoadList();
        }

        /// <summary>
        /// Builds a two-level sort from the saved CustomSort for this form, mapping each column
        /// name to its database field. For example, level 1 ascending on field A and level 2
        /// descending on field B give " ORDER BY A, B desc ". The leading space matters, because
        /// the result is appended directly to the query text.
        /// </summary>
        private string GetOrderClause()
        {
            var order = CustomSort.Get(Text);
            string result = " ORDER BY ";
            result += ColumnFieldMapper.ToFieldName(order.Level1Name);
            if (!order.Level1Asc)
                result += " desc ";
            result += ", ";
            result += ColumnFieldMapper.ToFieldName(order.Level2Name);
            if (!order.Level2Asc)
                result += " desc ";
            return result;
        }

        /// <summary>
        /// Rebuilds the whole list from the database. It clears the view and itemList, applies the
        /// person filter and the saved sort, fills one ListViewItem per row, then resets the
        /// buttons and reapplies any search text.
        /// </summary>
        private void LoadList()
        {
            personListView.Visible = false;
            personListView.Items.Clear();
            itemList.Clear();
            string where = "";
            // If the selected entry cannot be cast to PersonRecord, the catch leaves where empty
            // and every person is loaded.
            if (personComboBox.SelectedIndex > 0)
            {
                try
                {
                    var item = (PersonRecord)personComboBox.SelectedItem;
                    where = " and tblPersons.py_Id=" + item.Id;
                }
                catch { }
            }
            // Dates not later than this are shown as empty cells. A stored 1900-01-01, for
            // example, displays blank instead of a formatted date.
            DateTime MinDT = new DateTime(1900, 1, 2);

            Utils.OpenConnection();
            string Order = GetOrderClause();
            // "where 1=1" lets the optional " and ..." person filter be appended without checking
            // whether a WHERE already exists.
            OleDbDataReader OCB_DATA = new OleDbCommand("select * from tblPersons where 1=1" + where + Order, DatabaseHelper.MainConnection).ExecuteReader();
            while (OCB_DATA.Read())
            {
                int i = 0;
                // One cell per current column, so the cells always line up with whatever columns
                // the settings left in place; i advances with id and never diverges from it.
                string[] strArr = new string[personListView.Columns.Count];
                for (int id = 0; id < personListView.Columns.Count; id++)
                {
                    // The three date columns are recognised by header text and read from fixed
                    // fields; every other column is read from the field that ColumnFieldMapper
                    // gives for its header text.
                    if (personListView.Columns[id].Text == "تاریخ تولد")
                    {
                        var d = (DateTime)OCB_DATA["py_birthdate"];
                        if (d > MinDT)
                            strArr[i++] = PersianFormatting.FormatDateDisplay(d);
                        else
                            strArr[i++] = "";
                    }
                    else if (personListView.Columns[id].Text == "تاریخ صدور")
                    {
                        var d = (DateTime)OCB_DATA["py_printdt"];
                        if (d > MinDT)
                            strArr[i++] = PersianFormatting.FormatDateDisplay(d);
                        else
                            strArr[i++] = "";
                    }
                    else if (personListView.Columns[id].Text == "تاریخ انقضاء")
                    {
                        var d = (DateTime)OCB_DATA["py_certexpire"];
                        if (d > MinDT)
                            strArr[i++] = PersianFormatting.FormatDateDisplay(d);
                        else
                            strArr[i++] = "";
                    }
                    else
                        strArr[i++] = OCB_DATA[ColumnFieldMapper.ToFieldName(personListView.Columns[id].Text)].ToString();
                }
                // Inactive persons get a Silver background. ActiveListChange and ToggleActiveClick
                // use this color as the row's active flag, so no other rows may be colored Silver.
                var active = (bool)OCB_DATA["py_active"];
                var li = new ListViewItem(strArr);
                // The person id is kept in Tag; the edit, delete and toggle handlers cast it back
                // to int.
                li.Tag = (int)OCB_DATA["py_id"];
                if (!active)
                    li.BackColor = Color.Silver;
                itemList.Add(li);
                personListView.Items.Add(li);
            }
            OCB_DATA.Close();
            DatabaseHelper.MainConnection.Close();
            countLabel.Text = personListView.Items.Count.ToString();
            // The view has just been repopulated with nothing selected, so every
            // selection-dependent button is disabled until the user selects a row.
            deleteButton.Enabled = editButton.Enabled = printButton.Enabled = extraPrintButton.Enabled = activationButton.Enabled = false;
            financialButton.Enabled = infoButton.Enabled = false;
            // When SearchCount is positive and the row count exceeds it, typing no longer filters
            // live; the search button and hint are shown instead. With SearchCount 500 and 800
            // rows, for example, the user must press the button.
            if (Utils.DisplayData.SearchCount > 0 && itemList.Count > Utils.DisplayData.SearchCount)
                searchHintLabel.Visible = searchButton.Visible = true;
            else
                searchHintLabel.Visible = searchButton.Visible = false;
            // Reapplies the current search text so a reload does not drop the user's filter.
            if (!string.IsNullOrEmpty(searchTextBox.Text)) SearchList();

            // An AutoSizeList value of 2 keeps the current column widths; any other value resizes
            // them after each load.
            if (Utils.DisplayData.AutoSizeList != 2)
                ControlTools.ListAutoSizeColumns(personListView);
            personListView.Visible = true;
        }

        /// <summary>
        /// MultiSelect is off, so SelectedItems[0] is the only selection. Financial and info are
        /// enabled only for a row that is not Silver, that is, an active person.
        /// </summary>
        private void ActiveListChange(object sender, EventArgs e)
        {
            if (personListView.SelectedItems.Count > 0)
            {
                deleteButton.Enabled = editButton.Enabled = printButton.Enabled = extraPrintButton.Enabled = activationButton.Enabled = true;
                if (personListView.SelectedItems[0].BackColor != Color.Silver)
                    financialButton.Enabled = infoButton.Enabled=true;
            }
            else
            {
                deleteButton.Enabled = editButton.Enabled = printButton.Enabled = extraPrintButton.Enabled = activationButton.Enabled = false;
                infoButton.Enabled = financialButton.Enabled = false;
            }
        }

        /// <summary>
        /// One comparer is created on the first header click and reused after that; later clicks
        /// pass the new column to UpdateComparer before sorting again.
        /// </summary>
        private void ListColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (personListView.ListViewItemSorter == null)
                personListView.ListViewItemSorter = new ValdaLor.Code.ListViewItemComparer(e.Column);
            else
                ((ValdaLor.Code.ListViewItemComparer)personListView.ListViewItemSorter).UpdateComparer(e.Column);
            personListView.Sort();
        }

        private void NewToolStripComponentClick(object sender, EventArgs e)
        {
            if (!MainAccess.HasAccess(AccessRules.Add, true))
                return;
            // Id 0 opens the add form for a new person; the list is reloaded only when the dialog
            // returns OK.
            var fm = new PersonAddForm(0, -1);
            if (fm.ShowDialog() == DialogResult.OK)
                LoadList();
        }

        private void EditToolStripComponentClick(object sender, EventArgs e)
        {
            if (!MainAccess.HasAccess(AccessRules.Edit, true))
                return;
            // The selected row's Tag supplies the person id; this handler is also wired to the
            // list's double-click.
            var fm = new PersonAddForm((int)personListView.SelectedItems[0].Tag, -1);
            if (fm.ShowDialog() == DialogResult.OK)
                LoadList();
        }

        private void DeleteToolStripComponentClick(object sender, EventArgs e)
        {
            if (!MainAccess.HasAccess(AccessRules.Delete, true))
                return;
            int Id = (int)personListView.SelectedItems[0].Tag;
            // Deletion stops silently when AccessSetup.IsSubjectActive returns false for this id.
            if (!AccessSetup.IsSubjectActive(Id))
                return;
            if (ValdaLor.Controls.MessageBoxFa.Show("آیا از حذف مطمئن هستید؟", "اخطار", ValdaLor.Controls.MessageBoxFaButtons.YesNo, ValdaLor.Controls.MessageBoxFaIcon.Information) == ValdaLor.Controls.MBFDialogResult.Yes)
            {
                Utils.OpenConnection();
                // For the salary variants and AS, the person's rows in flastworkdaysbrief are
                // deleted before the person row itself.
                if (AppConfiguration.SelectedSoftware == Constants.Softwares.Salary || AppConfiguration.SelectedSoftware == Constants.Softwares.SalaryPlus || AppConfiguration.SelectedSoftware == Constants.Softwares.AS)
                    DatabaseHelper.ExecuteCommand("delete from flastworkdaysbrief where py_iD=" + Id.ToString());
                DatabaseHelper.ExecuteCommand("delete from tblPersons where py_iD=" + Id.ToString());
                DatabaseHelper.MainConnection.Close();
                // The row is removed from itemList first, because once it leaves the list view
                // SelectedItems no longer contains it.
                itemList.Remove(personListView.SelectedItems[0]);
                personListView.SelectedItems[0].Remove();
            }
        }

        /// <summary>
        /// Filters live on every keystroke, unless the row count is above a positive SearchCount;
        /// in that case only the search button filters.
        /// </summary>
        private void SearchTextBoxTextChanged(object sender, EventArgs e)
        {
            if (Utils.DisplayData.SearchCount > 0 && itemList.Count > Utils.DisplayData.SearchCount)
                return;
            SearchList();
        }

        /// <summary>
        /// The search box is cleared before reloading. Clearing it fires SearchTextBoxTextChanged
        /// once, and LoadList then skips reapplying the now-empty search.
        /// </summary>
        private void RefreshButtonClick(object sender, EventArgs e) // کلید تازه سازی
        {
            searchTextBox.Text = "";
            LoadList();
        }

        private void ExcelImportClick(object c, EventArgs e)
        {
            // Needs the combined Add and Edit rights. LoanPosting installs, except AS, get the
            // second import wizard; all others get the first. The list is reloaded after either
            // wizard closes.
            if (!MainAccess.HasAccess(AccessRules.Add|AccessRules.Edit, true))
                return;
            if (AppConfiguration.LookupTextTen.Contains("LoanPosting") && AppConfiguration.SelectedSoftware != Constants.Softwares.AS)
                ExcelImport2.ExcelImportService.ShowSecondImportWizard();
            else
                ExcelImport2.ExcelImportService.ShowFirstImportWizard();
            LoadList();
        }

        /// <summary>
        /// KeyPreview is set in InitializeComponent, so the form sees these keys before the focused
        /// control. Shortcuts that do not need a selection are tested first; the rest only run
        /// while a row is selected.
        /// </summary>
        private void FormKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F5)
            {
                searchTextBox.Text = "";
                LoadList();
                return;
            }
            else if (e.Control && e.KeyCode == Keys.N)
                NewToolStripComponentClick(sender, e);
            else if (e.Control && !e.Alt && e.KeyCode == Keys.X)
                ExcelImportClick(sender, e);
            else if (e.Control && e.Alt && e.KeyCode == Keys.X)
            {
                // Ctrl+Alt+X opens the second import only for AS, the same software that shows its
                // button.
                if (AppConfiguration.SelectedSoftware == Constants.Softwares.AS)
                    SecondExcelImportClick(sender, e);
            }
            else if (e.Control && e.KeyCode == Keys.F)
                searchTextBox.Focus();
            else if (personListView.SelectedItems.Count > 0)
            {
                if (e.Control && e.KeyCode == Keys.E)
                    EditToolStripComponentClick(sender, e);
                else if (e.Control && e.KeyCode == Keys.D)
                    DeleteToolStripComponentClick(sender, e);
                else if (e.Control && e.KeyCode == Keys.P)
                    PrintClick(sender, e);
                else if (e.Control && e.KeyCode == Keys.Y)
                    ToggleActiveClick(sender, e);
                else if (e.Control && e.KeyCode == Keys.R)
                {
                    // The financial, info and card-print shortcuts only act when their buttons are
                    // both enabled and visible, so they follow the same access and software rules
                    // as the toolbar.
                    if (financialButton.Enabled && financialButton.Visible)
                        FinancialClick(sender, e);
                    return;
                }
                else if (e.Control && e.KeyCode == Keys.J)
                {
                    if (infoButton.Enabled && infoButton.Visible)
                        InfoClick(sender, e);
                }
                else if (e.Control && e.KeyCode == Keys.Q && extraPrintButton.Enabled && extraPrintButton.Visible)
                    ExtraPrintClick(sender, e);
            }
        }

        /// <summary>
        /// Flips the selected person between active and inactive, both in the row color and in
        /// py_active with a single "not py_active" update.
        /// </summary>
        private void ToggleActiveClick(object c, EventArgs e) // فعال - غیر فعال کردن
        {
            if (!MainAccess.HasAccess(AccessRules.Edit, true))
                return;
            int id = (int)personListView.SelectedItems[0].Tag;
            // For TotalSoftware or Guard, the person with id 1 cannot be toggled.
            if (id==1 && (AppConfiguration.LookupTextTen.Contains("TotalSoftware") || AppConfiguration.SelectedSoftware == Constants.Softwares.Guard))
            {
                ValdaLor.Controls.MessageBoxFa.Show("امکان غیر فعال سازی این فرد نمی باشد!", "توجه", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Information);
                return;
            }
            // The color is flipped locally rather than reloaded, so it must stay in step with the
            // database toggle below.
            if (personListView.SelectedItems[0].BackColor == Color.Silver)
                personListView.SelectedItems[0].BackColor = Color.White;
            else
                personListView.SelectedItems[0].BackColor = Color.Silver;
            Utils.OpenConnection();
            DatabaseHelper.ExecuteCommand("update tblPersons set py_active = not py_active where py_Id=" + id.ToString());
            DatabaseHelper.MainConnection.Close();
            // Clearing the selection fires ActiveListChange, which disables the
            // selection-dependent buttons again.
            personListView.SelectedItems.Clear();
        }

        private void PrintClick(object c, EventArgs e)
        {

        }

        /// <summary>
        /// The list stays hidden while SearchList refills it and is shown again afterwards.
        /// </summary>
        private void SearchButtonClick(object c, EventArgs e)
        {
            personListView.Visible = false;
            SearchList();
            personListView.Visible = true;
        }

        /// <summary>
        /// Rebuilds the visible rows from itemList. A row is kept when any cell contains the search
        /// text, and both sides are passed through NormalizePersianLetters before comparing. An
        /// empty search restores every row.
        /// </summary>
        private void SearchList()
        {
            personListView.Items.Clear();
            string txt = PersianFormatting.NormalizePersianLetters(searchTextBox.Text);
            if (string.IsNullOrEmpty(txt))
            {
                personListView.Items.AddRange(itemList.ToArray());
            }
            else
            {
                foreach (ListViewItem lvi in itemList)
                {
                    for (int i = 0; i < lvi.SubItems.Count; i++)
                    {
                        if (PersianFormatting.NormalizePersianLetters(lvi.SubItems[i].Text).Contains(txt))
                        {
                            personListView.Items.Add(lvi);
                            // Break adds each row once, even when several of its cells match.
                            break;
                        }
                    }
                }
            }
            countLabel.Text = personListView.Items.Count.ToString();
            // Refilling clears the selection, so the selection-dependent buttons are disabled to
            // match.
            deleteButton.Enabled = editButton.Enabled = printButton.Enabled = extraPrintButton.Enabled = activationButton.Enabled = false;
            financialButton.Enabled = infoButton.Enabled = false;
        }

        /// <summary>
        /// Shows or hides the main toolbar and switches the toggle icon to show which way the next
        /// click goes.
        /// </summary>
        private void ToggleToolbarClick(object sender, EventArgs e)
        {
            if (mainToolStrip.Visible)
            {
                mainToolStrip.Visible = false;
                toggleToolbarButton.Image = Properties.Resources.down_1_16;
            }
            else
            {
                mainToolStrip.Visible = true;
                toggleToolbarButton.Image = Properties.Resources.up_1_16;
            }
        }

        private void AutoSizeColumnsClick(object c, EventArgs e) // اندازه خودکار ستون ها
        {
            ControlTools.ListAutoSizeColumns(personListView);
        }

        private void FinancialClick(object c, EventArgs e)
        {
        }

        /// <summary>
        /// Opens the second import wizard directly, with the same Add and Edit check as the first
        /// import, then reloads.
        /// </summary>
        private void SecondExcelImportClick(object c, EventArgs e)
        {
            if (!MainAccess.HasAccess(AccessRules.Add | AccessRules.Edit, true))
                return;
            ExcelImport2.ExcelImportService.ShowSecondImportWizard();
            LoadList();
        }

        /// <summary>
        /// After the settings dialog returns OK, every column is rebuilt from scratch and the saved
        /// hidden columns are removed again. The list is then reloaded, because cell values are
        /// matched to columns by position.
        /// </summary>
        private void SettingsClick(object c, EventArgs e)
        {
            if (new ValdaLor.Forms.ShowSettingsForm(Text, TmpColumns).ShowDialog() == DialogResult.OK)
            {
                var apf = new Tools.AutoProgressForm();
                apf.Show();
                personListView.Visible = false;
                LoadLocalColumns();
                List<CustomShow> dis = CustomShow.GetList(Text);
                for (int i = personListView.Columns.Count - 1; i >= 0; i--)
                    if (dis.FindIndex(cs => cs.ColumnNameFa == personListView.Columns[i].Text && cs.FieldShow == false) >= 0)
                        personListView.Columns.RemoveAt(i);
                LoadList();
                apf.Close();
            }
        }

        /// <summary>
        /// Recreates the same columns as the designer: 28 base columns, plus 23 more when
        /// LoanPosting is set. Header texts must stay exactly as written, because LoadList, the
        /// column mapper and CustomShow match columns by this text.
        /// </summary>
        private void LoadLocalColumns()
        {
            for (int i = personListView.Columns.Count - 1; i >= 0; i--)
                personListView.Columns.RemoveAt(i);
            personListView.Columns.Add("#", 40);
            personListView.Columns.Add("کد فرد", 90);
            personListView.Columns.Add("نام", 70);
            personListView.Columns.Add("نام خانوادگی", 70);
            personListView.Columns.Add("نام پدر", 120);
            personListView.Columns.Add("شماره ملی", 120);
            personListView.Columns.Add("تاریخ تولد", 100);
            personListView.Columns.Add("شماره شناسنامه", 100);
            personListView.Columns.Add("محل صدور", 100);
            personListView.Columns.Add("شماره جواز", 120);
            personListView.Columns.Add("شماره همراه", 150);
            personListView.Columns.Add("نام خانواده");
            personListView.Columns.Add("کد خانواده");
            personListView.Columns.Add("تاریخ صدور");
            personListView.Columns.Add("شماره حساب", 100);
            personListView.Columns.Add("شماره همراه خانواده");
            personListView.Columns.Add("شماره تماس خانواده");
            personListView.Columns.Add("تاریخ انقضاء");
            personListView.Columns.Add("عنوان پست");
            personListView.Columns.Add("عنوان بند");
            personListView.Columns.Add("عنوان اداره");
            personListView.Columns.Add("شماره همکاری");
            personListView.Columns.Add("نام مدیر خانواده");
            personListView.Columns.Add("سمت مدیر خانواده");
            personListView.Columns.Add("نام جایگزین مدیر خانواده");
            personListView.Columns.Add("سمت جایگزین مدیر خانواده");
            personListView.Columns.Add("نام جانشین مدیر خانواده");
            personListView.Columns.Add("سمت جانشین مدیر خانواده");
            if (AppConfiguration.LookupTextTen.Contains("LoanPosting"))
            {
                personListView.Columns.Add("مبلغ بستانکاری اسمی");
                personListView.Columns.Add("مبلغ بستانکاری جبران شده");
                personListView.Columns.Add("مبلغ بستانکاری موجودی");
                personListView.Columns.Add("شماره نفرات خانواده");
                personListView.Columns.Add("بانک");
                personListView.Columns.Add("ش حساب");
                personListView.Columns.Add("آدرس");
                personListView.Columns.Add("توضیحات مالی");
                personListView.Columns.Add("بدهی های وام");
                personListView.Columns.Add("درصد سهم");
                personListView.Columns.Add("کارمزد");
                personListView.Columns.Add("تعداد اقساط");
                personListView.Columns.Add("مبلغ موجودی خانوداه");
                personListView.Columns.Add("سقف اعتبار");
                personListView.Columns.Add("سقف اعتبار خانواده");
                personListView.Columns.Add("امتیاز مدار");
                personListView.Columns.Add("امتیاز اعتبار");
                personListView.Columns.Add("امتیاز ماندگاری");
                personListView.Columns.Add("امتیاز اعتماد");
                personListView.Columns.Add("امتیاز خانواده");
                personListView.Columns.Add("امتیاز مالی");
                personListView.Columns.Add("نام حساب");
                personListView.Columns.Add("جزئیات حساب");
            }
        }

        private void InfoClick(object c, EventArgs e)
        {
        }

        private void ExtraPrintClick(object c, EventArgs e)
        {
        }

        #region Designer

        private System.ComponentModel.IContainer components = null;
        private StatusStrip statusStrip;
        private ToolStrip mainToolStrip;
        private ToolStripButton newButton;
        private ToolStripButton editButton;
        private ToolStripButton deleteButton;
        private ListView personListView;
        private ToolStripStatusLabel countCaptionLabel;
        private ToolStripStatusLabel countLabel;
        private ToolStrip searchToolStrip;
        private ToolStripLabel searchCaptionLabel;
        private ToolStripTextBox searchTextBox;
        private ToolStripButton refreshButton;
        private ToolStripButton excelButton;
        private ToolStripLabel personCaptionLabel;
        private ValdaLor.Controls.EasyCompletionToolStripComboBox personComboBox;
        private ToolStripButton printButton;
        private ToolStripButton activationButton;
        private ToolStripButton searchButton;
        private ToolStripLabel searchHintLabel;
        private ToolStripButton toggleToolbarButton;
        private ToolStripButton autoSizeButton;
        private ToolStripButton financialButton;
        private ToolStripButton secondExcelButton;
        private ToolStripButton settingsButton;
        private ToolStripButton infoButton;
        private ToolStripButton extraPrintButton;
        private ColumnHeader columnHeader1;
        private ColumnHeader columnHeader2;
        private ColumnHeader columnHeader3;
        private ColumnHeader columnHeader4;
        private ColumnHeader columnHeader5;
        private ColumnHeader columnHeader6;
        private ColumnHeader columnHeader7;
        private ColumnHeader columnHeader8;
        private ColumnHeader columnHeader9;
        private ColumnHeader columnHeader10;
        private ColumnHeader columnHeader11;
        private ColumnHeader columnHeader12;
        private ColumnHeader columnHeader13;
        private ColumnHeader columnHeader14;
        private ColumnHeader columnHeader15;
        private ColumnHeader columnHeader16;
        private ColumnHeader columnHeader17;
        private ColumnHeader columnHeader18;
        private ColumnHeader columnHeader19;
        private ColumnHeader columnHeader20;
        private ColumnHeader columnHeader21;
        private ColumnHeader columnHeader22;
        private ColumnHeader columnHeader23;
        private ColumnHeader columnHeader24;
        private ColumnHeader columnHeader25;
        private ColumnHeader columnHeader26;
        private ColumnHeader columnHeader27;
        private ColumnHeader columnHeader28;
        private ColumnHeader columnHeader29;
        private ColumnHeader columnHeader30;
        private ColumnHeader columnHeader31;
        private ColumnHeader columnHeader32;
        private ColumnHeader columnHeader33;
        private ColumnHeader columnHeader34;
        private ColumnHeader columnHeader35;
        private ColumnHeader columnHeader36;
        private ColumnHeader columnHeader37;
        private ColumnHeader columnHeader38;
        private ColumnHeader columnHeader39;
        private ColumnHeader columnHeader40;
        private ColumnHeader columnHeader41;
        private ColumnHeader columnHeader42;
        private ColumnHeader columnHeader43;
        private ColumnHeader columnHeader44;
        private ColumnHeader columnHeader45;
        private ColumnHeader columnHeader46;
        private ColumnHeader columnHeader47;
        private ColumnHeader columnHeader48;
        private ColumnHeader columnHeader49;
        private ColumnHeader columnHeader50;
        private ColumnHeader columnHeader51;

        /// <summary>
        /// Frees the designer components container when disposing, then lets the base form finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls: a status strip with the row count, the main toolbar, the list view
        /// with all 51 columns, and the search toolbar. Selection-dependent buttons start disabled,
        /// and the second import, financial and info buttons start hidden until the constructor
        /// decides. It also wires every event handler and sets Name, which the constructor's access
        /// lookup reads.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PersonListForm));
            statusStrip = new StatusStrip();
            countCaptionLabel = new ToolStripStatusLabel();
            countLabel = new ToolStripStatusLabel();
            mainToolStrip = new ToolStrip();
            newButton = new ToolStripButton();
            editButton = new ToolStripButton();
            deleteButton = new ToolStripButton();
            printButton = new ToolStripButton();
            activationButton = new ToolStripButton();
            excelButton = new ToolStripButton();
            secondExcelButton = new ToolStripButton();
            financialButton = new ToolStripButton();
            infoButton = new ToolStripButton();
            extraPrintButton = new ToolStripButton();
            personListView = new ListView();
            columnHeader1 = new ColumnHeader();
            columnHeader2 = new ColumnHeader();
            columnHeader3 = new ColumnHeader();
            columnHeader4 = new ColumnHeader();
            columnHeader5 = new ColumnHeader();
            columnHeader6 = new ColumnHeader();
            columnHeader7 = new ColumnHeader();
            columnHeader8 = new ColumnHeader();
            columnHeader9 = new ColumnHeader();
            columnHeader10 = new ColumnHeader();
            columnHeader11 = new ColumnHeader();
            columnHeader12 = new ColumnHeader();
            columnHeader13 = new ColumnHeader();
            columnHeader14 = new ColumnHeader();
            columnHeader15 = new ColumnHeader();
            columnHeader16 = new ColumnHeader();
            columnHeader17 = new ColumnHeader();
            columnHeader18 = new ColumnHeader();
            columnHeader19 = new ColumnHeader();
            columnHeader20 = new ColumnHeader();
            columnHeader21 = new ColumnHeader();
            columnHeader22 = new ColumnHeader();
            columnHeader23 = new ColumnHeader();
            columnHeader24 = new ColumnHeader();
            columnHeader25 = new ColumnHeader();
            columnHeader26 = new ColumnHeader();
            columnHeader27 = new ColumnHeader();
            columnHeader28 = new ColumnHeader();
            columnHeader29 = new ColumnHeader();
            columnHeader30 = new ColumnHeader();
            columnHeader31 = new ColumnHeader();
            columnHeader32 = new ColumnHeader();
            columnHeader33 = new ColumnHeader();
            columnHeader34 = new ColumnHeader();
            columnHeader35 = new ColumnHeader();
            columnHeader36 = new ColumnHeader();
            columnHeader37 = new ColumnHeader();
            columnHeader38 = new ColumnHeader();
            columnHeader39 = new ColumnHeader();
            columnHeader40 = new ColumnHeader();
            columnHeader41 = new ColumnHeader();
            columnHeader42 = new ColumnHeader();
            columnHeader43 = new ColumnHeader();
            columnHeader44 = new ColumnHeader();
            columnHeader45 = new ColumnHeader();
            columnHeader46 = new ColumnHeader();
            columnHeader47 = new ColumnHeader();
            columnHeader48 = new ColumnHeader();
            columnHeader49 = new ColumnHeader();
            columnHeader50 = new ColumnHeader();
            columnHeader51 = new ColumnHeader();
            searchToolStrip = new ToolStrip();
            searchCaptionLabel = new ToolStripLabel();
            searchTextBox = new ToolStripTextBox();
            searchButton = new ToolStripButton();
            searchHintLabel = new ToolStripLabel();
            personCaptionLabel = new ToolStripLabel();
            personComboBox = new ValdaLor.Controls.EasyCompletionToolStripComboBox();
            refreshButton = new ToolStripButton();
            toggleToolbarButton = new ToolStripButton();
            autoSizeButton = new ToolStripButton();
            settingsButton = new ToolStripButton();
            statusStrip.SuspendLayout();
            mainToolStrip.SuspendLayout();
            searchToolStrip.SuspendLayout();
            SuspendLayout();

            statusStrip.Items.AddRange(new ToolStripItem[] { countCaptionLabel, countLabel });
            statusStrip.Location = new Point(0, 357);
            statusStrip.Name = "statusStrip";
            statusStrip.Size = new Size(1216, 22);
            statusStrip.TabIndex = 0;

            countCaptionLabel.Name = "countCaptionLabel";
            countCaptionLabel.Text = "تعداد:";
            countCaptionLabel.Size = new Size(77, 17);

            countLabel.Name = "countLabel";
            countLabel.Size = new Size(0, 17);

            mainToolStrip.Items.AddRange(new ToolStripItem[] { newButton, editButton, deleteButton, printButton, activationButton, excelButton, secondExcelButton, financialButton, infoButton, extraPrintButton });
            mainToolStrip.Location = new Point(0, 0);
            mainToolStrip.Name = "mainToolStrip";
            mainToolStrip.Size = new Size(1216, 69);
            mainToolStrip.TabIndex = 1;

            newButton.Image = Properties.Resources.FolderAdd_48;
            newButton.ImageScaling = ToolStripItemImageScaling.None;
            newButton.ImageTransparentColor = Color.Magenta;
            newButton.Name = "newButton";
            newButton.Text = "جدید";
            newButton.Size = new Size(52, 66);
            newButton.TextImageRelation = TextImageRelation.ImageAboveText;
            newButton.Click += new EventHandler(NewToolStripComponentClick);

            editButton.Enabled = false;
            editButton.Image = Properties.Resources.FolderEdit_48;
            editButton.ImageScaling = ToolStripItemImageScaling.None;
            editButton.ImageTransparentColor = Color.Magenta;
            editButton.Name = "editButton";
            editButton.Text = "ویرایش";
            editButton.Size = new Size(52, 66);
            editButton.TextImageRelation = TextImageRelation.ImageAboveText;
            editButton.Click += new EventHandler(EditToolStripComponentClick);

            deleteButton.Enabled = false;
            deleteButton.Image = Properties.Resources.FolderDelete_48;
            deleteButton.ImageScaling = ToolStripItemImageScaling.None;
            deleteButton.ImageTransparentColor = Color.Magenta;
            deleteButton.Name = "deleteButton";
            deleteButton.Text = "حذف";
            deleteButton.Size = new Size(52, 66);
            deleteButton.TextImageRelation = TextImageRelation.ImageAboveText;
            deleteButton.Click += new EventHandler(DeleteToolStripComponentClick);

            printButton.Enabled = false;
            printButton.Image = Properties.Resources.FolderPrint_48;
            printButton.ImageScaling = ToolStripItemImageScaling.None;
            printButton.ImageTransparentColor = Color.Magenta;
            printButton.Name = "printButton";
            printButton.Text = "چاپ";
            printButton.Size = new Size(52, 66);
            printButton.TextImageRelation = TextImageRelation.ImageAboveText;
            printButton.Click += new EventHandler(PrintClick);

            activationButton.Enabled = false;
            activationButton.Image = Properties.Resources.FolderCancel_48;
            activationButton.ImageScaling = ToolStripItemImageScaling.None;
            activationButton.ImageTransparentColor = Color.Magenta;
            activationButton.Name = "activationButton";
            activationButton.Text = "فعال / غیرفعال";
            activationButton.Size = new Size(82, 66);
            activationButton.TextImageRelation = TextImageRelation.ImageAboveText;
            activationButton.Click += new EventHandler(ToggleActiveClick);

            excelButton.Image = Properties.Resources.FolderExcel_48;
            excelButton.ImageScaling = ToolStripItemImageScaling.None;
            excelButton.ImageTransparentColor = Color.Magenta;
            excelButton.Name = "excelButton";
            excelButton.Text = "ورود از اکسل";
            excelButton.Size = new Size(77, 66);
            excelButton.TextImageRelation = TextImageRelation.ImageAboveText;
            excelButton.Click += new EventHandler(ExcelImportClick);

            secondExcelButton.Enabled = false;
            secondExcelButton.Image = Properties.Resources.FolderExcel_48;
            secondExcelButton.ImageScaling = ToolStripItemImageScaling.None;
            secondExcelButton.ImageTransparentColor = Color.Magenta;
            secondExcelButton.Name = "secondExcelButton";
            secondExcelButton.Text = "ورود کامل از اکسل";
            secondExcelButton.Size = new Size(77, 66);
            secondExcelButton.TextImageRelation = TextImageRelation.ImageAboveText;
            secondExcelButton.Visible = false;
            secondExcelButton.Click += new EventHandler(SecondExcelImportClick);

            financialButton.Enabled = false;
            financialButton.Image = Properties.Resources.FolderPrint_48;
            financialButton.ImageScaling = ToolStripItemImageScaling.None;
            financialButton.ImageTransparentColor = Color.Magenta;
            financialButton.Name = "financialButton";
            financialButton.Text = "گزارش مالی";
            financialButton.Size = new Size(112, 66);
            financialButton.TextImageRelation = TextImageRelation.ImageAboveText;
            financialButton.Visible = false;
            financialButton.Click += new EventHandler(FinancialClick);

            infoButton.Enabled = false;
            infoButton.Image = Properties.Resources.FolderInfo_48;
            infoButton.ImageScaling = ToolStripItemImageScaling.None;
            infoButton.ImageTransparentColor = Color.Magenta;
            infoButton.Name = "infoButton";
            infoButton.Text = "اطلاعات";
            infoButton.Size = new Size(83, 66);
            infoButton.TextImageRelation = TextImageRelation.ImageAboveText;
            infoButton.Visible = false;
            infoButton.Click += new EventHandler(InfoClick);

            extraPrintButton.Enabled = false;
            extraPrintButton.Image = Properties.Resources.FolderPrint_48;
            extraPrintButton.ImageScaling = ToolStripItemImageScaling.None;
            extraPrintButton.ImageTransparentColor = Color.Magenta;
            extraPrintButton.Name = "extraPrintButton";
            extraPrintButton.Text = "چاپ کارت";
            extraPrintButton.Size = new Size(69, 66);
            extraPrintButton.TextImageRelation = TextImageRelation.ImageAboveText;
            extraPrintButton.Click += new EventHandler(ExtraPrintClick);

            personListView.Columns.AddRange(new ColumnHeader[] {
                columnHeader1, columnHeader2, columnHeader3, columnHeader4, columnHeader5, columnHeader6, columnHeader7, columnHeader8, columnHeader9, columnHeader10,
                columnHeader11, columnHeader12, columnHeader13, columnHeader14, columnHeader15, columnHeader16, columnHeader17, columnHeader18, columnHeader19, columnHeader20,
                columnHeader21, columnHeader22, columnHeader23, columnHeader24, columnHeader25, columnHeader26, columnHeader27, columnHeader28, columnHeader29, columnHeader30,
                columnHeader31, columnHeader32, columnHeader33, columnHeader34, columnHeader35, columnHeader36, columnHeader37, columnHeader38, columnHeader39, columnHeader40,
                columnHeader41, columnHeader42, columnHeader43, columnHeader44, columnHeader45, columnHeader46, columnHeader47, columnHeader48, columnHeader49, columnHeader50,
                columnHeader51 });
            personListView.Dock = DockStyle.Fill;
            personListView.FullRowSelect = true;
            personListView.GridLines = true;
            personListView.HideSelection = false;
            personListView.Location = new Point(0, 94);
            personListView.MultiSelect = false;
            personListView.Name = "personListView";
            personListView.RightToLeftLayout = true;
            personListView.Size = new Size(1216, 263);
            personListView.TabIndex = 2;
            personListView.UseCompatibleStateImageBehavior = false;
            personListView.View = View.Details;
            personListView.ColumnClick += new ColumnClickEventHandler(ListColumnClick);
            personListView.SelectedIndexChanged += new EventHandler(ActiveListChange);
            personListView.DoubleClick += new EventHandler(EditToolStripComponentClick);

            columnHeader1.Text = "#";
            columnHeader1.Width = 40;
            columnHeader2.Text = "کد فرد";
            columnHeader2.Width = 90;
            columnHeader3.Text = "نام";
            columnHeader3.Width = 70;
            columnHeader4.Text = "نام خانوادگی";
            columnHeader4.Width = 70;
            columnHeader5.Text = "نام پدر";
            columnHeader5.Width = 120;
            columnHeader6.Text = "شماره ملی";
            columnHeader6.Width = 120;
            columnHeader7.Text = "تاریخ تولد";
            columnHeader7.Width = 100;
            columnHeader8.Text = "شماره شناسنامه";
            columnHeader8.Width = 100;
            columnHeader9.Text = "محل صدور";
            columnHeader9.Width = 100;
            columnHeader10.Text = "شماره جواز";
            columnHeader10.Width = 120;
            columnHeader11.Text = "شماره همراه";
            columnHeader11.Width = 150;
            columnHeader12.Text = "نام خانواده";
            columnHeader13.Text = "کد خانواده";
            columnHeader14.Text = "تاریخ صدور";
            columnHeader15.Text = "شماره حساب";
            columnHeader15.Width = 100;
            columnHeader16.Text = "شماره همراه خانواده";
            columnHeader17.Text = "شماره تماس خانواده";
            columnHeader18.Text = "تاریخ انقضاء";
            columnHeader19.Text = "عنوان پست";
            columnHeader20.Text = "عنوان بند";
            columnHeader21.Text = "عنوان اداره";
            columnHeader22.Text = "شماره همکاری";
            columnHeader23.Text = "نام مدیر خانواده";
            columnHeader24.Text = "سمت مدیر خانواده";
            columnHeader25.Text = "نام جایگزین مدیر خانواده";
            columnHeader26.Text = "سمت جایگزین مدیر خانواده";
            columnHeader27.Text = "نام جانشین مدیر خانواده";
            columnHeader28.Text = "سمت جانشین مدیر خانواده";
            columnHeader29.Text = "مبلغ بستانکاری اسمی";
            columnHeader30.Text = "مبلغ بستانکاری جبران شده";
            columnHeader31.Text = "مبلغ بستانکاری موجودی";
            columnHeader32.Text = "شماره نفرات خانواده";
            columnHeader33.Text = "بانک";
            columnHeader34.Text = "ش حساب";
            columnHeader35.Text = "آدرس";
            columnHeader36.Text = "توضیحات مالی";
            columnHeader37.Text = "بدهی های وام";
            columnHeader38.Text = "درصد سهم";
            columnHeader39.Text = "کارمزد";
            columnHeader40.Text = "تعداد اقساط";
            columnHeader41.Text = "مبلغ موجودی خانوداه";
            columnHeader42.Text = "سقف اعتبار";
            columnHeader43.Text = "سقف اعتبار خانواده";
            columnHeader44.Text = "امتیاز مدار";
            columnHeader45.Text = "امتیاز اعتبار";
            columnHeader46.Text = "امتیاز ماندگاری";
            columnHeader47.Text = "امتیاز اعتماد";
            columnHeader48.Text = "امتیاز خانواده";
            columnHeader49.Text = "امتیاز مالی";
            columnHeader50.Text = "نام حساب";
            columnHeader51.Text = "جزئیات حساب";

            searchToolStrip.Items.AddRange(new ToolStripItem[] { searchCaptionLabel, searchTextBox, searchButton, searchHintLabel, personCaptionLabel, personComboBox, refreshButton, toggleToolbarButton, autoSizeButton, settingsButton });
            searchToolStrip.Location = new Point(0, 69);
            searchToolStrip.Name = "searchToolStrip";
            searchToolStrip.Size = new Size(1216, 25);
            searchToolStrip.TabIndex = 4;

            searchCaptionLabel.Name = "searchCaptionLabel";
            searchCaptionLabel.Text = "جستجو:";
            searchCaptionLabel.Size = new Size(49, 22);

            searchTextBox.BorderStyle = BorderStyle.FixedSingle;
            searchTextBox.Name = "searchTextBox";
            searchTextBox.Size = new Size(150, 25);
            searchTextBox.TextChanged += new EventHandler(SearchTextBoxTextChanged);

            searchButton.Image = Properties.Resources.Search_16;
            searchButton.ImageTransparentColor = Color.Magenta;
            searchButton.Name = "searchButton";
            searchButton.Text = "جستجو";
            searchButton.Size = new Size(65, 22);
            searchButton.Visible = false;
            searchButton.Click += new EventHandler(SearchButtonClick);

            searchHintLabel.Name = "searchHintLabel";
            searchHintLabel.Size = new Size(20, 22);
            searchHintLabel.Visible = false;

            personCaptionLabel.Name = "personCaptionLabel";
            personCaptionLabel.Text = "شخص:";
            personCaptionLabel.Size = new Size(71, 22);

            personComboBox.DropDownHeight = 300;
            personComboBox.FlatStyle = FlatStyle.Standard;
            personComboBox.HighlightMatches = false;
            personComboBox.IntegralHeight = false;
            personComboBox.MatchingMethod = ValdaLor.Controls.StringMatchingMethod.UseRegexs;
            personComboBox.Name = "personComboBox";
            personComboBox.Size = new Size(150, 25);

            refreshButton.Image = Properties.Resources.Refresh_16;
            refreshButton.ImageTransparentColor = Color.Magenta;
            refreshButton.Name = "refreshButton";
            refreshButton.Text = "تازه سازی";
            refreshButton.Size = new Size(91, 22);
            refreshButton.Click += new EventHandler(RefreshButtonClick);

            toggleToolbarButton.Alignment = ToolStripItemAlignment.Right;
            toggleToolbarButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            toggleToolbarButton.Image = Properties.Resources.up_1_16;
            toggleToolbarButton.ImageScaling = ToolStripItemImageScaling.None;
            toggleToolbarButton.ImageTransparentColor = Color.Magenta;
            toggleToolbarButton.Name = "toggleToolbarButton";
            toggleToolbarButton.ToolTipText = "نوار ابزار";
            toggleToolbarButton.Size = new Size(23, 22);
            toggleToolbarButton.Click += new EventHandler(ToggleToolbarClick);

            autoSizeButton.Alignment = ToolStripItemAlignment.Right;
            autoSizeButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            autoSizeButton.Image = Properties.Resources.Resize_16;
            autoSizeButton.ImageScaling = ToolStripItemImageScaling.None;
            autoSizeButton.ImageTransparentColor = Color.Magenta;
            autoSizeButton.Name = "autoSizeButton";
            autoSizeButton.ToolTipText = "اندازه خودکار ستون ها";
            autoSizeButton.Size = new Size(23, 22);
            autoSizeButton.Click += new EventHandler(AutoSizeColumnsClick);

            settingsButton.Alignment = ToolStripItemAlignment.Right;
            settingsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
            settingsButton.Image = Properties.Resources.Settings_16;
            settingsButton.ImageScaling = ToolStripItemImageScaling.None;
            settingsButton.ImageTransparentColor = Color.Magenta;
            settingsButton.Name = "settingsButton";
            settingsButton.ToolTipText = "تنظیمات نمایش";
            settingsButton.Size = new Size(23, 22);
            settingsButton.Click += new EventHandler(SettingsClick);

            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new Size(1216, 379);
            Controls.Add(personListView);
            Controls.Add(searchToolStrip);
            Controls.Add(mainToolStrip);
            Controls.Add(statusStrip);
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            Name = "PersonListForm";
            Text = "اشخاص";
            Load += new EventHandler(PersonListFormLoad);
            KeyDown += new KeyEventHandler(FormKeyDown);
            statusStrip.ResumeLayout(false);
            statusStrip.PerformLayout();
            mainToolStrip.ResumeLayout(false);
            mainToolStrip.PerformLayout();
            searchToolStrip.ResumeLayout(false);
            searchToolStrip.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
