/*
 * Builds the factor list's column layout and handles its toolbar and row actions. RebuildColumns
 * fills factorListView with fixed headers plus some that depend on documentType and the selected
 * software. ApplyCustomColumnSettings rebuilds them, drops the ones the user hid, and reloads the
 * items. Row actions read the first selected item's Tag as an int factor id, then open print or
 * report forms or flip a star flag in the database and on screen. Header text is the shared key:
 * the profit report finds its extra column by header, and GetFieldName and rName map header texts
 * to other strings.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using StringDecoder = StringResources.StringDecoder;
namespace EasyFactor.Factor
{
	public partial class FactorListForm : ValdaLor.Forms.LocalForm
	{
        /// <summary>
        /// Disposes the designer components only on an explicit dispose (disposing true), then lets
        /// the base form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
				components.Dispose();
			base.Dispose(disposing);
		}
		/// <summary>
		/// Shows or hides imageToolStrip and sets the toggle button's arrow to match: down while
		/// the strip is hidden, up while it is shown.
		/// </summary>
		private void ToggleToolStrip(object c, EventArgs e)
		{
			if (imageToolStrip.Visible)
			{
				imageToolStrip.Visible = false;
				toggleToolStripButton.Image = EasyFactor.Properties.Resources.down_1_16;
			}
			else
			{
				imageToolStrip.Visible = true;
				toggleToolStripButton.Image = EasyFactor.Properties.Resources.up_1_16;
			}
		}
		/// <summary>
		/// Sizes factorListView's columns through the shared ControlTools helper.
		/// </summary>
		private void AutoSizeColumns(object c, EventArgs e)
		{
			ValdaLor.Classes.ControlTools.ListAutoSizeColumns(factorListView);
		}
		/// <summary>
		/// Opens the print form modally for the first selected factor. It needs a selection whose
		/// Tag holds an int id.
		/// </summary>
		private void OpenPostPrint(object c, EventArgs e)
		{
			new PostPrintForm((int)factorListView.SelectedItems[0].Tag).ShowDialog();
		}
		private void HandlePlaceholderClick(object c, EventArgs e)
		{
		}
		/// <summary>
		/// Opens the profit report as an MDI child of this form's parent. It passes the factor id
		/// and the text of the wage or petty-cash cell.
		/// </summary>
		private void ShowProfitSellReport(object c, EventArgs e)
		{
			int FactorId = (int)factorListView.SelectedItems[0].Tag;
			int WagePettyCashIndex = -1;
			
			string WagePettyCashText = "";
			
			// The column is found by its exact header text. Its position varies, because
			// RebuildColumns adds it only in some setups and column settings can remove it.
			for (int I = 0; I <= factorListView.Columns.Count - 1; I++)
			{
				if (factorListView.Columns[I].Text == "هزینه متفرقه یا حقوق")
				{
					WagePettyCashIndex = I;
					break;
				}
			}
			// When the column is absent, the index stays -1 and the report receives an empty
			// string. For example, a PreSellFactor list never has this column.
			if (WagePettyCashIndex >= 0)
				WagePettyCashText = factorListView.SelectedItems[0].SubItems[WagePettyCashIndex].Text;
			
			EasyFactor.Report.ProfitSellReportForm Frm = new EasyFactor.Report.ProfitSellReportForm(FactorId, WagePettyCashText) { MdiParent = this.ParentForm };
			Frm.Show();
		}
		/// <summary>
		/// Flips the starred state of the selected factor, both in the database and in the row's
		/// icon.
		/// </summary>
		private void ToggleSelectedFlag(object c, EventArgs e)
		{
			int fid = (int)factorListView.SelectedItems[0].Tag;
			// The shared connection is opened before the command and closed right after it, so it
			// is not kept open between clicks.
			ValdaLor.Code.Utils.OpenConnection();
			// The command text is assembled from decoded fragments around the Factor table, the
			// Star column and the Id of the selected factor.
			DataAccess.DatabaseHelper.ExecuteCommand(StringDecoder.Get2(-1491130382 ^ -1491321748) + "Factor" + StringDecoder.Get2(~1463199591 ^ -1463780992) + "Star" + StringDecoder.Get2(1555794134 ^ 1555212792) + "Star" + StringDecoder.Get2(-795374883 ^ -794907755) + "Id" + StringDecoder.Get2(unchecked(-(-1717520517)) ^ 1717325381) + fid.ToString());
			DataAccess.DatabaseHelper.MainConnection.Close();
			// ImageIndex 0 shows the star image and -1 shows no image, so each click alternates
			// between the two.
			if (factorListView.SelectedItems[0].ImageIndex == 0)
				factorListView.SelectedItems[0].ImageIndex = -1;
			else
				factorListView.SelectedItems[0].ImageIndex = 0;
			// Clearing the selection means the next row action needs a fresh selection.
			factorListView.SelectedItems.Clear();
		}
		/// <summary>
		/// Runs only when the settings dialog for this form's title and columnTitles returns OK.
		/// </summary>
		private void ApplyCustomColumnSettings(object c, EventArgs e)
		{
			if (new ValdaLor.Forms.ShowSettingsForm(this.Text, columnTitles).ShowDialog() == DialogResult.OK)
			{
				EasyFactor.Tools.AutoProgressForm FProgress = new EasyFactor.Tools.AutoProgressForm();
				FProgress.Show();
				// The list is hidden and a progress form is shown while the columns and rows are
				// rebuilt.
				factorListView.Visible = false;
				// All columns are rebuilt first, so columns hidden by an earlier setting can
				// reappear if they are now enabled.
				RebuildColumns();
				List<ValdaLor.Classes.CustomShow> ShowLst = ValdaLor.Classes.CustomShow.GetList(this.Text);
				
				// Walks backwards so that RemoveAt does not shift the columns still to be checked.
				// A column is removed when a stored entry matches its header and has FieldShow
				// false.
				for (int I = factorListView.Columns.Count - 1; I >= 0; I--)
				{
					if (ShowLst.FindIndex(x => x.ColumnNameFa == factorListView.Columns[I].Text && x.FieldShow == false) >= 0)
					{
						factorListView.Columns.RemoveAt(I);
					}
				}
				// Items are reloaded after the column set is final, so the rows are built against
				// the remaining headers.
				LoadItems();
				FProgress.Close();
			}
		}
		/// <summary>
		/// Replaces every column of factorListView. The order of the Add calls sets the column
		/// index each header gets.
		/// </summary>
		private void RebuildColumns()
		{
			for (int I = factorListView.Columns.Count - 1; I >= 0; I--)
				factorListView.Columns.RemoveAt(I);
			// The narrow first column is where a ListView item's image is drawn, which is where
			// the star icon appears.
			factorListView.Columns.Add("", 24);
			factorListView.Columns.Add("سند");
			factorListView.Columns.Add("تاریخ", 90);
			
			// BuyFactor and ReturnFactor lists show the counterparty header, and all other types
			// use the decoded header.
			if (documentType == ValdaLor.Code.DocTypes.BuyFactor || documentType == ValdaLor.Code.DocTypes.ReturnFactor)
				factorListView.Columns.Add("طرف حسابی", 100);
			else
				factorListView.Columns.Add(StringDecoder.Get2(-545115440 ^ -544547914), 100);
			
			factorListView.Columns.Add("شماره", 90);
			factorListView.Columns.Add("مبلغ", 100);
			factorListView.Columns.Add("جمع تخفیف", 100);
			// This header and the one added just after it both start with the current TaxText
			// label.
			factorListView.Columns.Add(ValdaLor.Code.Utils.DisplayData.TaxText + StringDecoder.Get2(unchecked(-609808427 + 1683974125) ^ 1074694750), 100);
			factorListView.Columns.Add("عوارض", 100);
			factorListView.Columns.Add("توضیحات", 100);
			factorListView.Columns.Add(ValdaLor.Code.Utils.DisplayData.TaxText, 100);
			factorListView.Columns.Add("خالص فاکتور (" + ValdaLor.Controls.CurrencyLabel.Currency + ")", 100);
			factorListView.Columns.Add("تخفیف", 100);
			
			// A column for accounting software versions is added for every type except
			// PreSellFactor. Its header depends on whether the document is a BuyFactor or
			// BackFactor.
			if (documentType != ValdaLor.Code.DocTypes.PreSellFactor)
			{
				if (Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Accounting || Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
				{
					if (documentType == ValdaLor.Code.DocTypes.BuyFactor || documentType == ValdaLor.Code.DocTypes.BackFactor)
						factorListView.Columns.Add(StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -519421944), 100);
					else
						factorListView.Columns.Add(StringDecoder.Get2(102974910 ^ 103147830), 100);
				}
			}
			
			// The wage or petty-cash column exists only under AccountingPlus or AS, and never for
			// PreSellFactor. ShowProfitSellReport looks it up by this exact text.
			if (documentType != ValdaLor.Code.DocTypes.PreSellFactor)
			{
				if (Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AccountingPlus || Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.AS)
				{
					factorListView.Columns.Add("هزینه متفرقه یا حقوق", 100);
				}
			}
		}
		/// <summary>
		/// Maps a column header to a string. The first matching branch wins, and any header that
		/// matches nothing returns an empty string.
		/// </summary>
		private string GetFieldName(string c)
		{
			string fieldName = "";
			if (c == StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -314917739))
				fieldName = StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278728202);
			else if (c == StringDecoder.Get2(1473892843 ^ 1473955017))
				fieldName = StringDecoder.Get2(unchecked(-493630174 + 2033355860) ^ 1540323572);
			else if (c == StringDecoder.Get2(-303464120 ^ -303994834) || c == StringDecoder.Get2(1016879652 >> 6 ^ 15865092))
				fieldName = StringDecoder.Get2(~-1354994359 ^ 1354870854);
			else if (c == StringDecoder.Get2(168982294 ^ 168981414))
				fieldName = StringDecoder.Get2(unchecked(-(-1717520517)) ^ 1717024149);
			else if (c == StringDecoder.Get2(unchecked(-1892608876 + -1904521579) ^ 497731913))
				fieldName = StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 437811806);
			else if (c == StringDecoder.Get2(-317707171 ^ -317506949))
				fieldName = StringDecoder.Get2(1156651636 ^ 1156864364);
			else if (c == StringDecoder.Get2(-1105873325 ^ -1105813277))
				fieldName = StringDecoder.Get2(-1111184737 ^ -1111365153);
			else if (c == StringDecoder.Get2(unchecked(-(434801405)) ^ -435139517))
				fieldName = StringDecoder.Get2(unchecked(-(-1410287313)) ^ 1409705807);
			else if (c == StringDecoder.Get2(1655987254 ^ 1655989484))
				fieldName = StringDecoder.Get2(643514842 << 6 ^ -1764193368);
			else if (c == StringDecoder.Get2(-38185746 ^ -37982790))
				fieldName = StringDecoder.Get2(223768260 ^ 224301964);
			else if (c == StringDecoder.Get2(-2101873943 ^ -2102306657))
				fieldName = StringDecoder.Get2(69192852 ^ 1312474285 ^ 1244525927);
			else if (c == StringDecoder.Get2(unchecked(450612300 + -1010098139) ^ -559613191))
				fieldName = StringDecoder.Get2(unchecked(-(1121950504)) ^ -1121368724);
			else if (c == StringDecoder.Get2(611803538 ^ 612342356) || c == StringDecoder.Get2(unchecked(-(1193992742)) ^ -1194086062))
				fieldName = "";
			else if (c == StringDecoder.Get2(~-1354994359 ^ 1355509710))
				fieldName = StringDecoder.Get2(-988135319 ^ -988585563);
			else
			{
				// The tax headers are built from TaxText at call time, so they follow whatever tax
				// label is set then.
				string taxWithSuffix = ValdaLor.Code.Utils.DisplayData.TaxText + StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605376516);
				string taxText = ValdaLor.Code.Utils.DisplayData.TaxText;
				// Both checks run independently rather than as else-if, so when both match, the
				// later assignment decides the result.
				if (c == taxWithSuffix)
					fieldName = StringDecoder.Get2(-2088319223 << 6 ^ -508264192);
				if (c == taxText)
					fieldName = StringDecoder.Get2(1016879652 >> 6 ^ 16419872);
			}
			return fieldName;
		}
		/// <summary>
		/// Same header-matching pattern as GetFieldName but with its own results. An unmatched
		/// header gives an empty string.
		/// </summary>
		private string rName(string c)
		{
			string strReturn = "";
			if (c == StringDecoder.Get2(-914008597 ^ -913882479))
				strReturn = StringDecoder.Get2(969334008 ^ 969810258);
			else if (c == StringDecoder.Get2(1275408909 ^ 1275471663))
				strReturn = StringDecoder.Get2(unchecked(-(575268988)) ^ -574671354);
			else if (c == StringDecoder.Get2(unchecked(-(-1221883274)) ^ 1222417644) || c == StringDecoder.Get2(720940510 ^ 720947634))
				strReturn = StringDecoder.Get2(1138015777 >> 5 ^ 35424001);
			else if (c == StringDecoder.Get2(unchecked(623854418 - 554834378) ^ 69020984))
				strReturn = StringDecoder.Get2(-38185746 ^ -38688258);
			else if (c == StringDecoder.Get2(-765252198 ^ -765097990))
				strReturn = StringDecoder.Get2(-125180007 ^ -125000337);
			else if (c == StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -41995645))
				strReturn = StringDecoder.Get2(537376840 ^ 537066320);
			else if (c == StringDecoder.Get2(564380650 ^ 564188506))
				strReturn = StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866204449);
			else if (c == StringDecoder.Get2(unchecked(-609808427 + 1683974125) ^ 1073958530))
				strReturn = StringDecoder.Get2(unchecked(-(-1611020476)) ^ 1611602210);
			else if (c == StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243951331))
				strReturn = StringDecoder.Get2(1061460707 ^ 1061971915);
			else if (c == StringDecoder.Get2(-1218831053 ^ -1218501529))
				strReturn = StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -42673683);
			else if (c == StringDecoder.Get2(176115720 ^ 175766142))
				strReturn = StringDecoder.Get2(-1685278616 ^ -1685828298);
			else if (c == StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -314917529))
				strReturn = StringDecoder.Get2(-1042894586 ^ -1042313038);
			else if (c == StringDecoder.Get2(~1463199591 ^ -1463704738) || c == StringDecoder.Get2(unchecked(-(-1611020476)) ^ 1610650676))
				strReturn = "";
			else if (c == StringDecoder.Get2(-641718003 ^ -641149835))
				strReturn = StringDecoder.Get2(1757448018 >> 5 ^ 55518710);
			else
			{
				// As in GetFieldName, the tax headers are taken from the current TaxText value
				// when the method runs.
				string taxWithSuffix = ValdaLor.Code.Utils.DisplayData.TaxText + StringDecoder.Get2(-804649988 >> 5 ^ -24597117);
				string taxText = ValdaLor.Code.Utils.DisplayData.TaxText;
				if (c == taxWithSuffix)
					strReturn = StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 437812200);
				if (c == taxText)
					strReturn = StringDecoder.Get2(-299622970 ^ -299048818);
			}
			return strReturn;
		}
	}
}
