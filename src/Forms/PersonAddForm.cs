/*
 * A WinForms dialog for adding or editing a person record. ValidateInput checks each named
 * control's entry, switches to the tab that holds the problem, and rejects duplicates in the
 * database while excluding the record's own personId. Selection handlers reshape the form: the
 * person-type combo shows or hides two tabs and the numeric boxes, and the kind combo toggles the
 * surname and category fields. The photo handlers copy a chosen file into the application
 * directory or delete a stored file after confirmation. GenerateMemberCode opens the shared main
 * connection, fills in a new code and closes it again.
 */
namespace EasyFactor.Framework
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Data.Common;
    using System.Drawing;
    using System.IO;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using EasyFactor;
    using EasyFactor.Properties;
    using ValdaLor.Classes;
    using ValdaLor.Classes.Constants;
    using ValdaLor.Code;
    using ValdaLor.Controls;
    using ValdaLor.Forms;
	using static StringResources.StringDecoder;
    
    public partial class PersonAddForm : LocalForm
    {
        /// <summary>
        /// Passed as the record to exclude in every duplicate lookup, so saving an existing person
        /// does not clash with its own row.
        /// </summary>
        private int personId;
        private IContainer components;
        private TextBox firstNameTextBox;
        private TextBox codeTextBox;
        private Label typeLabel;
        private TabControl detailTabs;
        private ComboBox categoryComboBox;
        private ComboBox personTypeComboBox;
        private Label surnameLabel;
        private TextBox surnameTextBox;
        private TabPage extraInfoTab;
        private Label hintLabel;
        private NumericTextBox QuantityTextBox;
        private PictureBox photoBox;
        private OpenFileDialog photoDialog;
        private TextBox memberCodeTextBox;
        private Button generateButton;
        private TabPage contactTab;
        private NumericTextBox extraNumberBox;
        private TextBox postalCodeTextBox;
        private ComboBox KindComboBox;
        private TextBox referenceTextBox;
        /// <summary>
        /// Empty means no photo is chosen. BrowsePhoto sets it and DeletePhoto clears it.
        /// </summary>
        private string ImagePath = "";
        /// <summary>
        /// Read by the combo's selected index in OnPersonTypeChanged, so this list must be in the
        /// same order as personTypeComboBox's items.
        /// </summary>
        private List<PersonItem> personTypes;
        private List<PersonItem> persons;

        /// <summary>
        /// Dispatches on the control's Name, compared with strings from Get2. Each matching branch
        /// sets PerformDefault to false so only these checks apply. On failure it sets ErrorString
        /// and ValidateOK to false. A control whose name matches no branch is left to the default
        /// handling.
        /// </summary>
        private void ValidateInput(object c, ValidateProEventArgs e)
        {
            if (e.Control.Name == Get2(-641718003 ^ -641708217))
            {
                e.PerformDefault = false;
                // A blank code is rejected before any database query runs.
                if (this.codeTextBox.Text.Trim() == "")
                {
                    this.detailTabs.SelectedIndex = 0;
                    e.ErrorString = Get2(-929602541 ^ -929843365);
                    e.ValidateOK = false;
                }
                else if (((this.surnameTextBox.Text.Trim() == "") && (this.firstNameTextBox.Text.Trim() == "")) && DataAccess.DatabaseHelper.RecordExistsWithTwoFilters(Get2(69192852 ^ 1312474285 ^ 1244500915), Get2(-1691012628 << 6 ^ -850431572), this.codeTextBox.Text.Trim(), Get2(754567884 << 3 ^ 1741511844), "", Get2(-2088319223 << 6 ^ -508305072), "", Get2(-1300382216 ^ -1300259036), this.personId))
                {
                    // Reached only when both name fields are blank and a record with this code, an
                    // empty surname and an empty first name already exists under a different id.
                    this.detailTabs.SelectedIndex = 0;
                    e.ErrorString = Get2(647633421 >> 4 ^ 40717122);
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == Get2(-1681907950 ^ -767197099 ^ 1233977367))
            {
                e.PerformDefault = false;
                // Surname is mandatory only when the LookupTextTen setting equals one of two
                // values and the tab control currently holds exactly four pages.
                if ((Setup.AppConfiguration.LookupTextTen == Get2(unchecked(-(1193992742)) ^ -1193438958)) || (Setup.AppConfiguration.LookupTextTen == Get2(969334008 ^ 969819016)))
                {
                    if ((this.detailTabs.TabCount == 4) && (this.surnameTextBox.Text.Trim() == ""))
                    {
                        this.detailTabs.SelectedIndex = 0;
                        e.ErrorString = Get2(-450545538 ^ -450761930);
                        e.ValidateOK = false;
                        // Returning here skips the duplicate check below, so only one error is
                        // reported.
                        return;
                    }
                }
                // When the first name is blank, this looks for the code plus the typed surname
                // together with an empty first name.
                if (((this.firstNameTextBox.Text.Trim() == "") && DataAccess.DatabaseHelper.RecordExistsWithTwoFilters(Get2(-283428767 + 328521904 ^ 45648539), Get2(-2059506949 >> 3 ^ -257636365), this.codeTextBox.Text.Trim(), Get2(-1550428689 << 3 ^ 481404348), this.surnameTextBox.Text.Trim(), Get2(1442243195 - 1757296268 ^ -314930945), "", Get2(1394496017 ^ 1394372813), this.personId)))
                {
                    this.detailTabs.SelectedIndex = 0;
                    e.ErrorString = Get2(1156651636 ^ 1156968598);
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == Get2(611803538 ^ 611732028))
            {
                e.PerformDefault = false;
                // Duplicate test on code, surname and first name together, again ignoring the row
                // with personId.
                if (DataAccess.DatabaseHelper.RecordExistsWithTwoFilters(Get2(-1857935498 ^ -1857372932), Get2(~1463199591 ^ -1463135692), this.codeTextBox.Text.Trim(), Get2(unchecked(-180154515 + -2085954049) ^ 2028922792), this.surnameTextBox.Text.Trim(), Get2(-1868936798 >> 1 ^ -934344767), this.firstNameTextBox.Text.Trim(), Get2(-2088319223 << 6 ^ -508305252), this.personId))
                {
                    this.detailTabs.SelectedIndex = 0;
                    e.ErrorString = Get2(19266126 ^ 1587355094 ^ 1605400588);
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == Get2(-765252198 ^ -764703354))
            {
                e.PerformDefault = false;
                // A member code is required. A filled one must not already belong to another
                // record, which RecordExists checks on a single column.
                if (this.memberCodeTextBox.Text.Trim() == "")
                {
                    this.detailTabs.SelectedIndex = 0;
                    e.ErrorString = Get2(-1436383079 ^ -1436132399);
                    e.ValidateOK = false;
                }
                else if (DataAccess.DatabaseHelper.RecordExists(Get2(223768260 ^ 224326990), Get2(-1730860563 ^ -1730796655), this.memberCodeTextBox.Text.Trim(), Get2(176115720 ^ 175993556), this.personId))
                {
                    this.detailTabs.SelectedIndex = 0;
                    e.ErrorString = Get2(1655987254 ^ 1656552450);
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == Get2(unchecked(-859474929 - 1849213696) ^ 1585713583))
            {
                e.PerformDefault = false;
                // Quantity lives on tab index 2. It must be non-blank and parse as an int: "12a"
                // or a value beyond the int range fails. The parsed value itself is discarded.
                if (this.QuantityTextBox.Text.Trim() == "")
                {
                    this.detailTabs.SelectedIndex = 2;
                    e.ErrorString = Get2(-1218831053 ^ -1218523525);
                    e.ValidateOK = false;
                }
                else
                {
                    if (!int.TryParse(this.QuantityTextBox.Text.Trim(), out int quantity))
                    {
                        this.detailTabs.SelectedIndex = 2;
                        e.ErrorString = Get2(-215354698 ^ -215353926);
                        e.ValidateOK = false;
                    }
                }
            }
            else if (e.Control.Name == Get2(unchecked(1442243195 - 1757296268) ^ -315618475))
            {
                e.PerformDefault = false;
                // The reference is optional and checked for uniqueness only when non-blank. Unlike
                // the other branches, it does not switch tabs.
                if ((this.referenceTextBox.Text.Trim() != "") && DataAccess.DatabaseHelper.RecordExists(Get2(781149436 ^ 780664694), Get2(unchecked(-1257772556 - 389405695) ^ -1647239803), this.referenceTextBox.Text.Trim(), Get2(1369725996 << 3 ^ -1927232580), this.personId))
                {
                    e.ErrorString = Get2(-1042894586 ^ -1042411062);
                    e.ValidateOK = false;
                }
            }
            else if (e.Control.Name == Get2(754567884 << 3 ^ 1741092700))
            {
                e.PerformDefault = false;
                // The postal code is optional, but a given value must be exactly 6 characters
                // after trimming. For example, "12345" fails and "" passes.
                if ((this.postalCodeTextBox.Text.Trim() != "") && (this.postalCodeTextBox.Text.Trim().Length != 6))
                {
                    e.ErrorString = Get2(1579309698 ^ 1579310478);
                    e.ValidateOK = false;
                }
            }
        }

        /// <summary>
        /// Both optional tabs are removed first, and removing a page that is not present does
        /// nothing. This keeps repeated selection changes from adding them twice. Only type number
        /// 2 re-adds them, appended after the remaining pages, and re-enables the two numeric
        /// boxes.
        /// </summary>
        private void OnPersonTypeChanged(object sender, EventArgs e)
        {
            int personType = this.personTypes[this.personTypeComboBox.SelectedIndex].Number;
            this.detailTabs.TabPages.Remove(this.extraInfoTab);
            this.detailTabs.TabPages.Remove(this.contactTab);
            this.QuantityTextBox.Enabled = false;
            this.extraNumberBox.Enabled = false;
            if (personType == 2)
            {
                this.detailTabs.TabPages.Add(this.extraInfoTab);
                this.detailTabs.TabPages.Add(this.contactTab);
                this.QuantityTextBox.Enabled = true;
                this.extraNumberBox.Enabled = true;
            }
        }

        /// <summary>
        /// The chosen file is copied, with overwrite on, to a fixed name under AppDirectory, so
        /// each pick replaces the previous copy. The picture box then loads from that copy, not
        /// from the original.
        /// </summary>
        private void BrowsePhoto(object sender, EventArgs e)
        {
            if (this.photoDialog.ShowDialog() == DialogResult.OK)
            {
                File.Copy(this.photoDialog.FileName, Setup.AppConfiguration.AppDirectory + Get2(unchecked(-1257772556 - 389405695) ^ -1646613343), true);
                this.ImagePath = this.photoBox.ImageLocation = Setup.AppConfiguration.AppDirectory + Get2(340096699 ^ 340645871);
            }
        }

        private void DeletePhoto(object sender, EventArgs e)
        {
            // Only a Yes answer acts. The deleted file name is built from two Get2 strings around
            // personId, and the picture reverts to the Resources.Emp image.
            if (MessageBoxFa.Show(Get2(1579309698 ^ 1579875320), Get2(643514842 << 6 ^ -1764721648), MessageBoxFaButtons.YesNo, MessageBoxFaIcon.Question) == MBFDialogResult.Yes)
            {
                File.Delete(Setup.AppConfiguration.AppDirectory + Get2(223768260 ^ 224326974) + this.personId.ToString() + Get2(-1143144413 << 4 ^ -1110186926));
                this.photoBox.Image = Resources.Emp;
                this.ImagePath = "";
            }
        }

        private void OnNoAction(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// The button stays disabled while the code is generated, so a second click cannot start
        /// another request. The connection is opened through Utils and closed directly on the main
        /// connection afterwards.
        /// </summary>
        private void GenerateMemberCode(object sender, EventArgs e)
        {
            this.generateButton.Enabled = false;
            Utils.OpenConnection();
            this.memberCodeTextBox.Text = DataAccess.DatabaseHelper.GenerateFactorNumber(Get2(-804649988 >> 5 ^ -24589419), Get2(1185710594 + -81407503 ^ 1104179503), Get2(786820408 ^ 1531673916 ^ 1974304796), Get2(-(-1611020476) ^ 1610953408), FactorPatterns.Member);
            ((DbConnection)DataAccess.DatabaseHelper.MainConnection).Close();
            this.generateButton.Enabled = true;
        }
        private void LoadPersonDetails(object c, System.EventArgs e)
        {
            System.Windows.Forms.TextBox h = this.postalCodeTextBox;
            // Finds the person that MatchesSelectedName accepts and writes that person's Id,
            // formatted with a Get2 string, into postalCodeTextBox.
            PersonAddForm.PersonItem f = this.persons.Find(new System.Predicate<PersonAddForm.PersonItem>(MatchesSelectedName));
            ((System.Windows.Forms.Control)h).Text = f.Id.ToString(Get2(unchecked(-(-18371208)) ^ 18601624));
        }
        private void UpdateFieldStates(object c, System.EventArgs e)
        {
            // Any index other than 1 restores the default label texts and enables the surname and
            // category inputs.
            if (((System.Windows.Forms.ListControl)this.KindComboBox).SelectedIndex != 1)
            {
                ((System.Windows.Forms.Control)this.typeLabel).Text = Get2(unchecked(-(-1611020476)) ^ 1611030212);
                ((System.Windows.Forms.Control)this.hintLabel).Text = Get2(-1042894586 ^ -1042411330);
                this.surnameLabel.Enabled = this.surnameTextBox.Enabled = true;
                this.categoryComboBox.Enabled = true;
                return;
            }
            // Reached only when the index is 1, because the branch above returns, so this test
            // always holds here.
            if (((System.Windows.Forms.ListControl)this.KindComboBox).SelectedIndex == 1)
            {
                ((System.Windows.Forms.Control)this.typeLabel).Text = Get2(-1984293461 ^ -1984777113);
                ((System.Windows.Forms.Control)this.hintLabel).Text = Get2(786820408 ^ 1531673916 ^ 1973826022);
                this.surnameLabel.Enabled = this.surnameTextBox.Enabled = false;
                // The category is forced to the first item before being locked, so the disabled
                // combo holds a definite value. This assumes the combo has at least one item.
                this.categoryComboBox.SelectedIndex = 0;
                this.categoryComboBox.Enabled = false;
            }
        }

        /// <summary>
        /// The designer-created components are released only when disposing is true. The base form
        /// is then disposed in both cases.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (this.components != null))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
