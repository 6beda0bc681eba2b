/*
 * Shows one stored invoice document as HTML in an embedded web browser, ready for printing or
 * export. The constructor stores the document id, the layout type (1, 2 or 3) and the document
 * kind, then sets the window size and heading texts. Last, it picks a paper size in the combo box,
 * and the combo's change handler calls PrintMethod to fill the browser. PrintMethod rebuilds the
 * shared column, remark and footer lists and reads the item rows and then the header row over the
 * shared OleDb connection. It works out row and total amounts and passes the lists to the
 * FactorTextBuilder method chosen by type, paper and display settings. The toolbar buttons and key
 * shortcuts then print, preview, set up the page or export whatever the browser holds.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Data.OleDb;
using ValdaLor.Classes;
using ValdaLor.Code;
using DataAccess;
using Setup;
using Receipts;
using Receipts2;
using PersianCalendarUtilities;
using SalesSupport;

namespace EasyFactor.Factor
{
    public partial class FactorPrintForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Column headings for the item table, filled by MethodDefinition. Every type adds 13
        /// entries, which match the indexes 0 to 12 that PrintMethod fills for each row.
        /// </summary>
        List<string> TextList;
        /// <summary>
        /// One string array per item row, in the order the rows were read. PrintMethod replaces
        /// this list on every call, so changing the paper size does not add the rows twice.
        /// </summary>
        List<string[]> Values;
        /// <summary>
        /// Labels that pair by position with ValuesFooter. Type 1 and type 2 start with 16 entries
        /// and type 3 with 22, and debt lines can add more at the end.
        /// </summary>
        List<string> ValuesRemark;
        /// <summary>
        /// Values shown in the header and footer. Their index follows the order of the Add calls in
        /// PrintMethod.
        /// </summary>
        List<string> ValuesFooter;
        /// <summary>
        /// Id of the header row, used in every query in this class.
        /// </summary>
        int FactorCode;
        /// <summary>
        /// Layout type: 1 is the paper layout with an A4/A5 choice, 2 is the roll layout, and 3 is
        /// the layout with the party's registration fields.
        /// </summary>
        int Type;
        DocTypes DocType = DocTypes.Factor;
        /// <summary>
        /// Table name prefix. The header is read from this table and the items from the same name
        /// plus "_Item". It stays "Factor" for every document kind handled here.
        /// </summary>
        string ProductName = "Factor";
        /// <summary>
        /// Heading passed to the builders for types 1 and 2. PrintMethod may replace it for sell
        /// and pre-sell documents.
        /// </summary>
        string ForFee = "";
        /// <summary>
        /// Heading passed to the builders for type 3 only.
        /// </summary>
        string ForOther = "";
        string ForHareDasti="";
        string ForVerify = "";
        /// <summary>
        /// Sets up the form for one document. The type changes the window width and the toolbar.
        /// The document kind sets the title and headings. The stored paper size selects the combo
        /// entry, and that selection triggers the first rendering.
        /// </summary>
        public FactorPrintForm(int id, int type,DocTypes fm)        
        {
            InitializeComponent();
            ValdaLor.Classes.ControlTools.SetFormFont(this);
            FactorCode = id;
            Type = type;
            DocType = fm;
            // The roll layout gets a narrower window and no paper selector. Its export button gets
            // a different caption but still goes to the same PDF handler.
            if (type == 2)
            {
                // The width is scaled by 36/75, so a 750-pixel-wide form becomes 360 pixels.
                // Integer division drops any fraction.
                this.Size=new Size((this.Size.Width*36)/75, this.Size.Height);
                Raste.Visible = false;
                PDFButton.Text = "ذخیره فایل ایمیج";
            }
            else if (type == 3)
            {
                // The type 3 layout widens by 90/75, so 750 pixels become 900.
                this.Size = new Size((this.Size.Width * 90) / 75, this.Size.Height);
            }
            // Sets the window title and headings for each document kind. A kind not listed here
            // keeps the field defaults: ProductName "Factor" and empty headings.
            switch (DocType)
            {
                case DocTypes.BuyFactor:
                    this.Text = "پیش نمایش چاپ فاکتور خرید";
                    ProductName = "Factor";
                    ForFee = "فاکتور خرید کالا";
                    ForOther = "صورتحساب خرید کالا و خدمات";
                    ForHareDasti = "جمع کل فاکتور: ";
                    ForVerify = "بهاي تائيد شده:";

                    break;
                case DocTypes.SellFactor:
                    this.Text = "پیش نمایش چاپ فاکتور فروش";
                    ProductName = "Factor";
                    ForFee = "فاکتور فروش کالا و خدمات";
                    ForOther = "صورتحساب فروش کالا و خدمات";
                    ForHareDasti = " بهای فروش به هراه مالیات و عوارض :";
                    ForVerify = "بهاي تائيد شده:";

                    break;
                case DocTypes.ReturnFactor:
                    this.Text = "پیش نمایش چاپ فاکتور مرجوعی از مشتری";
                    ProductName = "Factor";
                    ForFee = "فاکتور برگشت از فروش";
                    ForOther = "صورتحساب برگشت از فروش";
                    ForHareDasti = "جمع کلي دريافتي: ";
                    ForVerify = "بهاي تائيد شده:";

                    break;
                case DocTypes.BackFactor:
                    this.Text = "پیش نمایش چاپ فاکتور مرجوعی خرید";
                    ProductName = "Factor";
                    ForFee = "فاکتور برگشت از خرید";
                    ForOther = "صورتحساب برگشت از خرید";
                    ForHareDasti = "جمع کلي پرداختي: ";
                    ForVerify = "بهاي تائيد شده:";

                    break;
                case DocTypes.PreSellFactor:
                    this.Text = "پیش نمایش چاپ پيش فاکتور فروش";
                    ProductName = "Factor";
                    ForFee = "پیش فاکتور فروش کالا و خدمات";
                    ForOther = "پیش فاکتور فروش کالا و خدمات";
                    break;
            }
            // This runs after FactorCode, Type, DocType and ProductName are set, because setting
            // SelectedIndex raises Raste_SelectedIndexChanged, and that handler builds the page
            // from these fields right away. PaperSize 1 picks index 1 (A5) and PaperSize 2 picks
            // index 0 (A4). Any other value selects nothing, so no page is built and the export
            // button reports that nothing is shown yet.
            if (ValdaLor.Code.Utils.DisplayData.PaperSize == 1)
                Raste.SelectedIndex = 1;                
            else if (ValdaLor.Code.Utils.DisplayData.PaperSize == 2)
                Raste.SelectedIndex = 0;
        }

        /// <summary>
        /// The shortcut handler is attached to the browser, not the form, so the keys still work
        /// while the browser has focus.
        /// </summary>
        private void FactorPrintForm_Load(object sender, EventArgs e)
        {            
            webBrowserFactor.PreviewKeyDown += new System.Windows.Forms.PreviewKeyDownEventHandler(FactorPrintForm_PreviewKeyDown);
        }

        /// <summary>
        /// Escape closes the form. Ctrl+P opens the print dialog, Ctrl+Q opens print preview, and
        /// Ctrl+T runs the same export as the PDF button.
        /// </summary>
        void FactorPrintForm_PreviewKeyDown(object sender, PreviewKeyDownEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                this.Close();
            else if (e.Control && e.KeyCode == Keys.P)
                webBrowserFactor.ShowPrintDialog();
            else if (e.Control && e.KeyCode == Keys.Q)
                webBrowserFactor.ShowPrintPreviewDialog();
            else if (e.Control && e.KeyCode == Keys.T)
                PDFButton_Click(sender, e);
        }

        private void PrintButton_Click(object sender, EventArgs e)
        {
            webBrowserFactor.ShowPrintDialog();
        }
        private void PrintPView_Click(object sender, EventArgs e)
        {
            webBrowserFactor.ShowPrintPreviewDialog();
        }
        private void PrintSetupButton_Click(object sender, EventArgs e)
        {
            webBrowserFactor.ShowPageSetupDialog();
        }
        /// <summary>
        /// Each paper-size change rebuilds the whole document from the database and replaces the
        /// browser content.
        /// </summary>
        private void Raste_SelectedIndexChanged(object sender, EventArgs e)
        {
            webBrowserFactor.DocumentText = PrintMethod();
        }
        /// <summary>
        /// Refuses to export while the browser has no content. That happens, for example, when no
        /// paper size was selected in the constructor.
        /// </summary>
        private void PDFButton_Click(object sender, EventArgs e)
        {            
            if (webBrowserFactor.DocumentText == "")
            {
                ValdaLor.Controls.MessageBoxFa.Show("نمایش فاکتور انجام نشده است", "خطا", ValdaLor.Controls.MessageBoxFaButtons.OK, ValdaLor.Controls.MessageBoxFaIcon.Error);
                return;
            }
            ValdaLor.Code.Utils.ExportPdf(webBrowserFactor);
        }

        /// <summary>
        /// Builds the HTML for the current document. The steps run in this order: reset the lists,
        /// read the item rows, read the debt and tax id, read the header row, add the footer values
        /// and any debt lines, set the headings, and pick a builder. It returns an empty string
        /// when no builder matches the type and display settings.
        /// </summary>
        public string PrintMethod()
        {
            int AddedDate = 0;
            // Only index 1 (A5) clears this flag. Index 0, and no selection at all, count as A4.
            bool IsA4 = true;
            if (Raste.SelectedIndex == 1)
                IsA4 = false;
            // Must run before rows are read, because TextList.Count sets the size of each row
            // array. Type must be 1, 2 or 3, since any other value leaves TextList empty.
            MethodDefinition();
            List<FactorRow> FactorValues = new List<FactorRow>();
            // This connection stays open until it is closed near the end of this method.
            // SellerOldDebt and TpUidFunction also use it while it is open.
            ValdaLor.Code.Utils.OpenConnection();
            OleDbDataReader dr = new OleDbCommand(ProductQuery(), DatabaseHelper.MainConnection).ExecuteReader();
            while (dr.Read())
            {
                FactorRow fid = new FactorRow();
                fid.Number=int.Parse(dr["Item_Id"].ToString());
                // Both branches read the same column, so every kind gets I_Title as the party
                // name.
                if(DocType==DocTypes.ReturnFactor)
                    fid.PartyName=dr["I_Title"].ToString();
                else
                    fid.PartyName=dr["I_Title"].ToString();
                fid.ReferenceCode = dr["GroupTitle"].ToString();
                fid.Category = dr["SubGroupTitle"].ToString();
                fid.Description = dr["Barcode"].ToString().Trim();
                fid.ItemName = dr["Comment"].ToString().Trim();
                // The shown item name is built from five parts. For rows with Kind other than 0
                // the query joins no product, so the group and subgroup titles come back empty.
                fid.DisplayName=DocumentFormatting.DocumentRules.BuildItemName(fid.PartyName,fid.Category,fid.ReferenceCode,fid.Description,fid.ItemName);
                // Date is filled from the Vahed column, and the shared-value check after the loop
                // compares this field.
                fid.Date=dr["Vahed"].ToString();
                fid.Quantity=double.Parse(dr["I_EnterCount"].ToString());
                fid.UnitPrice = double.Parse(dr["SalePrice"].ToString());
                fid.Discount=double.Parse(dr["Discount"].ToString());
                fid.Tax = double.Parse(dr["Tax"].ToString());
                // Worked example: Quantity 4, UnitPrice 2500, Discount 1000 and Tax 900 give
                // GrossTotal 10000, NetTotal 9000 and FinalTotal 9900. They also give
                // DiscountPercent 10 and TaxPercent 10.
                fid.GrossTotal = fid.Quantity * fid.UnitPrice;
                fid.NetTotal= fid.GrossTotal-fid.Discount;
                fid.FinalTotal = fid.GrossTotal - fid.Discount + fid.Tax; 
                fid.DiscountPercent = fid.Discount * 100 / (fid.GrossTotal);
                fid.TaxPercent=fid.Tax*100/(fid.NetTotal);
                fid.UnitDiscount = 0;
                fid.NetUnitPrice = 0;
                // The per-unit figures are only split when the quantity is positive. With quantity
                // 0 both stay 0. In the example above, UnitDiscount is 250 and NetUnitPrice is
                // 2250.
                if (fid.Quantity > 0)
                { 
                    fid.UnitDiscount = fid.Discount / fid.Quantity;
                    fid.NetUnitPrice = fid.UnitPrice - fid.UnitDiscount;
                }
                fid.DiscountText = "";
                fid.TaxText = "";
                // The percent suffixes are only added when ShowPercent is 2. Even then they appear
                // only on rows with a positive discount or tax.
                if (ValdaLor.Code.Utils.DisplayData.ShowPercent == 2)
                {
                    if (fid.Discount > 0)
                        fid.DiscountText = " تخفیف " + ValdaLor.Code.Utils.ToNumberString(fid.DiscountPercent,false) + "%";
                    if (fid.Tax > 0)
                        fid.TaxText = " محاسبه " + ValdaLor.Code.Utils.ToNumberString(fid.TaxPercent, false) + "%";
                }
                FactorValues.Add(fid);

                // For sell and pre-sell documents, tracks whether the rows were all Kind "1", none
                // of them, or a mix. The result chooses the heading and item column title later
                // on.
                if (DocType == DocTypes.SellFactor || DocType == DocTypes.PreSellFactor)
                { 
                    string val = (dr["Kind"].ToString() == "1" ? "1" : "");
                    AddedDate=SetAddedDate(AddedDate, val);
                }

            }
            // The item reader is closed before the debt and tax-id queries open their own readers.
            // That way only one reader is open on the shared connection at a time.
            dr.Close();
            double SellerDebt = 0;
            // The previous balance is only looked up for sell documents, and only when the
            // selected software is not Factor, Asset or Taxpayer. Otherwise it stays 0.
            if (AppConfiguration.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Factor && AppConfiguration.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Asset && AppConfiguration.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Taxpayer && DocType == DocTypes.SellFactor)
            {
                SellerDebt = SellerOldDebt();
            }
            string TpUID = "";
            // The tax id is fetched only for sell and back documents, only outside the Factor and
            // Asset software, and only when the TpUID display setting is 2.
            if (AppConfiguration.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Factor && AppConfiguration.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Asset)
            {
                if (DocType == DocTypes.SellFactor || DocType == DocTypes.BackFactor)
                {
                    if (ValdaLor.Code.Utils.DisplayData.TpUID == 2)
                    {
                        TpUID = TpUidFunction();
                    }
                }
            }
            // Reads the header row joined to its party. TaxValue is Tax_Ent plus Tax_Exit.
            // FeesValue is Moshtari_Mali plus Free_Tas minus both taxes.
            dr = new OleDbCommand("SELECT *, Tax_Ent + Tax_Exit AS TaxValue, Moshtari_Mali + Free_Tas - Tax_Ent - Tax_Exit AS FeesValue FROM " + ProductName + " LEFT JOIN tblPersons ON " + ProductName + ".MoshtariId = tblPersons.py_id WHERE " + ProductName + ".Id = " + FactorCode, DatabaseHelper.MainConnection).ExecuteReader();
            dr.Read();
            string RecepientNameValueForBarcode = dr["MoshtariName"].ToString();
            // When the party has an office name, it is put in front of the person's name,
            // separated by " - ".
            if (dr["py_office"].ToString() != "")
                RecepientNameValueForBarcode = dr["py_office"].ToString() + " - " + RecepientNameValueForBarcode;      
            // Only type 2 asks for the thermal form of the contact block. Types 1 and 3 both use
            // the A5 form.
            PrintTypes ThermalType=PrintTypes.A5;
            if (Type==2)
                ThermalType=PrintTypes.Thermal;            
            string CodeBarString=ReceiptPrinter.BuildContactInfo(RecepientNameValueForBarcode, dr["py_tel"].ToString(), dr["py_mobile"].ToString(), dr["py_address"].ToString(), ThermalType);
            double TotalFeeValue = 0;
            double TotalAbzariValue = 0;
            double TotalTaxandAbzari = 0;
            double TotalAfterDisc = 0;
            double TotalAfterTax = 0;
            double TotalAmount = 0;
            bool IsSameDate = true;
            bool IsFirstDate = true;
            string FirstDate = "";
            // Fills one 13-slot string row per item and adds to six running totals. TotalFeeValue
            // sums quantities and TotalTaxandAbzari sums discounts, whatever the names say.
            for (int i = 0; i < FactorValues.Count; i++)
            {
                string[] arr = new string[TextList.Count];
                arr[0] = (i + 1).ToString();
                arr[1] = FactorValues[i].Number.ToString();
                arr[2] = FactorValues[i].DisplayName;
                arr[3] = ValdaLor.Code.Utils.ToNumberString(FactorValues[i].Quantity,false);
                arr[4] = FactorValues[i].Date;
                arr[5] = ValdaLor.Code.Utils.ToNumberString(FactorValues[i].UnitPrice,true);
                arr[6] = ValdaLor.Code.Utils.ToNumberString(FactorValues[i].UnitDiscount, true)+FactorValues[i].DiscountText;
                arr[7] = ValdaLor.Code.Utils.ToNumberString(FactorValues[i].NetUnitPrice, true);
                arr[8] = ValdaLor.Code.Utils.ToNumberString(FactorValues[i].GrossTotal,true); //مبلغ کل
                arr[9] = ValdaLor.Code.Utils.ToNumberString(FactorValues[i].Discount, true) + FactorValues[i].DiscountText;
                arr[10] = ValdaLor.Code.Utils.ToNumberString(FactorValues[i].NetTotal, true); //مبلغ کل بعد از تخفیف
                arr[11] = ValdaLor.Code.Utils.ToNumberString(FactorValues[i].Tax, true) + FactorValues[i].TaxText;
                arr[12] = ValdaLor.Code.Utils.ToNumberString(FactorValues[i].FinalTotal, true);
                TotalFeeValue += FactorValues[i].Quantity;
                TotalAbzariValue += FactorValues[i].GrossTotal;
                TotalTaxandAbzari += FactorValues[i].Discount;
                TotalAfterDisc += FactorValues[i].NetTotal;
                TotalAfterTax += FactorValues[i].Tax;
                TotalAmount += FactorValues[i].FinalTotal;
                // Remembers the first row's Date (Vahed) value and clears IsSameDate as soon as
                // another row differs from it.
                if (IsFirstDate)
                {
                    FirstDate = FactorValues[i].Date;
                    IsFirstDate = false;
                }
                if (FirstDate != FactorValues[i].Date)
                {
                    IsSameDate = false;
                }
                // Copies the first TextList.Count entries into a fresh array. Since arr already
                // has that length, this is a full copy.
                int j = 0;
                string[] newArr = new string[TextList.Count];
                while (j < TextList.Count)
                {
                    newArr[j] = arr[j];
                    j++;
                }
                Values.Add(newArr);


            }

            // A summed quantity is only shown when every row shares the same Vahed value.
            // Otherwise it is shown as 0.
            if (IsSameDate == false)
            {
                TotalFeeValue = 0;
            }
            double BenefitValue = double.Parse(dr["FeesValue"].ToString());

            double TotalDisc = double.Parse(dr["Free_Tas"].ToString());

            double TotalTax = double.Parse(dr["TaxValue"].ToString());

            // This sum cancels back to Moshtari_Mali. Example: Moshtari_Mali 110000, Free_Tas 5000
            // and taxes 10000 give FeesValue 105000, and 10000 + 105000 - 5000 = 110000.
            double grandTotal = TotalTax + BenefitValue - TotalDisc;
            string TotalDiscRemark = "";
            string TotalTaxRemark = "";
            // With ShowPercent 2, adds percent notes to the header totals. TotalDiscRemark is
            // BenefitValue as a share of grandTotal, and TotalTaxRemark is TotalDisc as a share of
            // BenefitValue.
            if (ValdaLor.Code.Utils.DisplayData.ShowPercent == 2)
            {
                double Tot = 0;

                if (BenefitValue != 0)
                {
                    Tot = BenefitValue * 100 / grandTotal;

                    TotalDiscRemark = " معادل " + ValdaLor.Code.Utils.ToNumberString(Tot,false) + "%";
                }
                double Tot1 = 0;
                if (TotalDisc != 0)
                {

                    Tot1 = TotalDisc * 100 / BenefitValue;
                    TotalTaxRemark = " معادل " + ValdaLor.Code.Utils.ToNumberString(Tot1, false) + "%";
                }
            }
            // The header's Moshtari_Mali amount is formatted as words for the in-letters line.
            string InNumber = PersianFormatting.FormatMoneyAmount(double.Parse(dr["Moshtari_Mali"].ToString()));

            // Every layout starts the footer with the document code and the formatted date.
            ValuesFooter.Add(dr["FactorCode"].ToString());
            ValuesFooter.Add(PersianFormatting.FormatDateDisplay(DateTime.Parse(dr["UserDate"].ToString())));
            // Type 3 then adds seven party fields instead of the contact block. It also sets
            // remark labels 2, 4 and 5 by the party's py_kind, so the name, id and registration
            // labels fit that kind of party.
            if (Type==3)
            {
                ValuesFooter.Add(RecepientNameValueForBarcode);
                ValuesFooter.Add(dr["py_economiccode"].ToString());
                ValuesFooter.Add(dr["py_nationalcode"].ToString());
                ValuesFooter.Add(dr["py_shsh"].ToString());
                ValuesFooter.Add(dr["py_postalcode"].ToString());
                ValuesFooter.Add(dr["py_tel"].ToString());
                ValuesFooter.Add(dr["py_address"].ToString());
                if (dr["py_kind"].ToString() == "حقوقی")
                {
                    ValuesRemark[2] = "نام شخص حقوقی: ";
                    ValuesRemark[4] = "شناسه ملی: ";
                    ValuesRemark[5] = "شماره ثبت: ";
                }
                else
                {
                    ValuesRemark[2] = "نام شخص حقیقی: ";
                    ValuesRemark[4] = "کد ملی: ";
                    ValuesRemark[5] = "شماره شناسنامه: ";
                }
            }
            else
            {
                ValuesFooter.Add(CodeBarString);
            }
            // The order of these Add calls fixes each value's index, and the builders get the
            // lists whole. Adding, removing or moving an entry shifts every later one.
            ValuesFooter.Add(ValdaLor.Code.Utils.ToNumberString(TotalAmount, true));
            ValuesFooter.Add(ValdaLor.Code.Utils.ToNumberString(BenefitValue, true) + TotalDiscRemark); 
            ValuesFooter.Add(ValdaLor.Code.Utils.ToNumberString(TotalDisc, true) + TotalTaxRemark); 
            ValuesFooter.Add(ValdaLor.Code.Utils.ToNumberString(TotalTax, true));
            ValuesFooter.Add(InNumber + " " + ValdaLor.Controls.CurrencyLabel.Currency); 
            ValuesFooter.Add(dr["Comment"].ToString());
            ValuesFooter.Add(ValdaLor.Code.Utils.ToNumberString(TotalFeeValue, false));
            ValuesFooter.Add(ValdaLor.Code.Utils.ToNumberString(TotalAbzariValue, true));
            ValuesFooter.Add(ValdaLor.Code.Utils.ToNumberString(TotalTaxandAbzari, true));
            // Shows the row discounts plus the header's Free_Tas discount.
            ValuesFooter.Add(ValdaLor.Code.Utils.ToNumberString(TotalTaxandAbzari + TotalDisc, true));
            ValuesFooter.Add(ValdaLor.Code.Utils.ToNumberString(TotalAfterDisc, true));
            ValuesFooter.Add(ValdaLor.Code.Utils.ToNumberString(TotalAfterTax, true));
            ValuesFooter.Add(TpUID);

            // Debt lines are added in remark and footer pairs, so their labels and values stay
            // aligned at the end of both lists. With Asset software the debt was never read and
            // stays 0, so no line is added.
            if (AppConfiguration.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Factor && AppConfiguration.SelectedSoftware != ValdaLor.Classes.Constants.Softwares.Taxpayer && DocType == DocTypes.SellFactor)
            {
                // The cast to long drops the fraction, so a balance of -0.4 counts as 0 and adds
                // no line. A negative balance is shown as a positive credit.
                if ((long)SellerDebt < 0)
                {
                    if (ValdaLor.Code.Utils.DisplayData.FactorDebtor == 2)
                    {
                        ValuesRemark.Add("قبل از فاکتور به شما "+ ValdaLor.Controls.CurrencyLabel.Currency + " داده است");
                        ValuesFooter.Add(ValdaLor.Code.Utils.ToNumberString(SellerDebt * -1, true));
                    }
                    if (ValdaLor.Code.Utils.DisplayData.FactorDebtorLetter == 2)
                    {
                        string PreDebt = PersianFormatting.FormatMoneyAmount(SellerDebt * -1);
                        // The roll layout gets an empty label for the in-words line, but the
                        // footer value is still added so the pairs stay aligned.
                        if (Type == 2)
                        {
                            ValuesRemark.Add("");
                        }
                        else
                        {
                            ValuesRemark.Add("مانده بستانکاری به حروف: ");
                        }
                        ValuesFooter.Add(PreDebt + " " + ValdaLor.Controls.CurrencyLabel.Currency);
                    }
                }
                else if ((long)SellerDebt > 0)
                {
                    if (ValdaLor.Code.Utils.DisplayData.FactorDebtor == 2)
                    {
                        ValuesRemark.Add("مانده بدهی قبلی: " + ValdaLor.Controls.CurrencyLabel.Currency + " ");
                        ValuesFooter.Add(ValdaLor.Code.Utils.ToNumberString(SellerDebt, true));
                    }
                    if (ValdaLor.Code.Utils.DisplayData.FactorDebtorLetter == 2)
                    {
                        string PreDebt = PersianFormatting.FormatMoneyAmount(SellerDebt);
                        if (Type == 2)
                        {
                            ValuesRemark.Add("");
                        }
                        else
                        {
                            ValuesRemark.Add("مانده بدهی به حروف: ");
                        }
                        ValuesFooter.Add(PreDebt + " " + ValdaLor.Controls.CurrencyLabel.Currency);
                    }
                }
            }

            string finance = "";
            // Pre-sell documents never get the finance section. Other kinds request it when any of
            // three display settings is 2.
            if (DocType != DocTypes.PreSellFactor)
            {
                if (ValdaLor.Code.Utils.DisplayData.FactorFinance == 2 || ValdaLor.Code.Utils.DisplayData.FactorFinanceDebtor == 2 || ValdaLor.Code.Utils.DisplayData.PreDebtor == 2)
                {
                    finance = FinanceFactorPreviewText(IsA4, TotalTax, SellerDebt);
                }
            }
            // Closes the header reader and then the shared connection opened at the start of this
            // method.
            dr.Close();

            DatabaseHelper.MainConnection.Close();
            // Types 1 and 2 replace the sell and pre-sell heading and the item column title using
            // the Kind summary. A value of 1 means every row had Kind "1" and 2 means none did. A
            // value of 3, a mix, keeps the default text.
            if (Type != 3)
            {
                if (DocType == DocTypes.SellFactor || DocType == DocTypes.PreSellFactor)
                {
                    ForFee = "فاکتور فروش کالا و خدمات";
                    string a = "کالا/خدمات";
                    string b = "کالا/خدمات";
                    if (AddedDate == 1)
                    {
                        ForFee = "فاکتور فروش خدمات";
                        a = "شرح خدمات";
                        b = "خدمات";
                    }
                    else if (AddedDate == 2)
                    {
                        ForFee = "فاکتور فروش کالا";
                        a = "شرح کالا";
                        b = "کالا";
                    }
                    // The roll layout uses the shorter column title.
                    if (Type == 2)
                    {
                        TextList[2] = b;
                    }
                    else
                    {
                        TextList[2] = a;
                    }
                    // Pre-sell documents get a prefix on whichever heading was chosen above.
                    if (DocType == DocTypes.PreSellFactor)
                    {
                        ForFee = "پیش " + ForFee;
                    }
                }
            }
            // Layout settings 5, 6 and 7 pick the second builder variant for the chosen paper
            // size. Any other value picks the first.
            if (Type == 1)
            {
                if (IsA4)
                {
                    if (ValdaLor.Code.Utils.DisplayData.FactorA4 == 5 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 6 || ValdaLor.Code.Utils.DisplayData.FactorA4 == 7)
                        return FactorTextBuilder.BuildReceiptText2(ForFee, TextList, Values, IsA4, ValuesRemark, ValuesFooter, finance);
                    else
                        return FactorTextBuilder.BuildReceiptText(ForFee, TextList, Values, IsA4, ValuesRemark, ValuesFooter, finance);
                }
                else
                {
                    if (ValdaLor.Code.Utils.DisplayData.FactorA5 == 5 || ValdaLor.Code.Utils.DisplayData.FactorA5 == 6 || ValdaLor.Code.Utils.DisplayData.FactorA5 == 7)
                        return FactorTextBuilder.BuildReceiptText2(ForFee, TextList, Values, IsA4, ValuesRemark, ValuesFooter, finance);
                    else
                        return FactorTextBuilder.BuildReceiptText(ForFee, TextList, Values, IsA4, ValuesRemark, ValuesFooter, finance);
                }
            }
            else if(Type==2)
            {
                // For the roll layout only FactorRoll values 2 to 7 produce output. Any other
                // value falls through to the empty result.
                if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 2 || ValdaLor.Code.Utils.DisplayData.FactorRoll == 3 || ValdaLor.Code.Utils.DisplayData.FactorRoll == 4)
                    return FactorTextBuilder.BuildReceiptText(ForFee, TextList, Values, ValuesRemark, ValuesFooter, finance);
                else if (ValdaLor.Code.Utils.DisplayData.FactorRoll == 5 || ValdaLor.Code.Utils.DisplayData.FactorRoll == 6 || ValdaLor.Code.Utils.DisplayData.FactorRoll == 7)
                    return FactorTextBuilder.BuildInvoiceText(ForFee, TextList, Values, ValuesRemark, ValuesFooter, finance);
                
            }
            else if (Type ==3)
            {
                // Type 3 uses ForOther as its heading. FactorRasmi values outside 2 to 7 also
                // return an empty string.
                if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 2 || ValdaLor.Code.Utils.DisplayData.FactorRasmi == 3 || ValdaLor.Code.Utils.DisplayData.FactorRasmi == 4)
                    return FactorTextBuilder.BuildFactorText(ForOther, TextList, Values, IsA4, ValuesRemark, ValuesFooter, finance);
                else if (ValdaLor.Code.Utils.DisplayData.FactorRasmi == 5 || ValdaLor.Code.Utils.DisplayData.FactorRasmi == 6 || ValdaLor.Code.Utils.DisplayData.FactorRasmi == 7)
                    return FactorTextBuilder.BuildFactorText2(ForOther, TextList, Values, IsA4, ValuesRemark, ValuesFooter, finance);
            }

            return "";
        }
        #region Define Function
        /// <summary>
        /// Replaces all four lists with new ones and fills the headings and labels for the current
        /// Type. Values is only emptied here and is filled by PrintMethod.
        /// </summary>
        void MethodDefinition()
        {
            TextList = new List<string>();

            ValuesRemark = new List<string>();

            ValuesFooter = new List<string>();
            Values = new List<string[]>();            
            if(Type==1)
            {
                TextList.Add("ردیف");
                TextList.Add("کد کالا");
                TextList.Add("شرح کالا");
                TextList.Add("تعداد");
                TextList.Add("واحد");
                TextList.Add("مبلغ واحد");
                TextList.Add("تخفیف واحد");
                TextList.Add("فی با تخفیف");
                TextList.Add("مبلغ کل");
                TextList.Add("تخفیف");
                TextList.Add("مبلغ پس از تخفیف");
                // The tax column heading comes from the display settings and is not fixed text.
                TextList.Add(ValdaLor.Code.Utils.DisplayData.TaxText);
                TextList.Add("جمع کل (" + ValdaLor.Controls.CurrencyLabel.Currency + ")");
                ValuesRemark.Add("شماره: ");
                ValuesRemark.Add("تاریخ: ");
                // Buy and return documents get one party label, and every other kind gets the
                // other.
                if (DocType==DocTypes.BuyFactor || DocType == DocTypes.ReturnFactor)
                    ValuesRemark.Add("فروشنده: ");
                else
                    ValuesRemark.Add("خریدار: ");
                ValuesRemark.Add("جمع");
                ValuesRemark.Add("جمع مبالغ: ");
                ValuesRemark.Add("تخفیف: ");
                ValuesRemark.Add("مالیات و عوارض: ");
                ValuesRemark.Add("مبلغ به حروف: ");
                ValuesRemark.Add("توضیحات: ");
                ValuesRemark.Add("جمع مبالغ مالیات کالا و هزینه‌های دریافتی: ");
                ValuesRemark.Add("شماره درخواست اصلی: ");
                ValuesRemark.Add("بهای تمام شده: ");
                ValuesRemark.Add("سود شما از این خرید: ");
                ValuesRemark.Add("مالیات و عوارض حکمی: ");
                ValuesRemark.Add("کل بهای تمام شده: ");
                ValuesRemark.Add("شناسه یکتای مالیاتی: ");
            }
            else if(Type==2)
            {
                TextList.Add("#");
                TextList.Add("کد");
                TextList.Add("نام کالا");
                TextList.Add("تعداد");
                TextList.Add("واحد");
                TextList.Add("فی");
                TextList.Add("تخفیف فی");
                TextList.Add("فی خالص");
                TextList.Add("مبلغ کل");
                TextList.Add("تخفیف");
                TextList.Add("پس از تخفیف");
                TextList.Add(ValdaLor.Code.Utils.DisplayData.TaxText);
                TextList.Add("قابل پرداخت");
                ValuesRemark.Add("شماره: ");
                ValuesRemark.Add("تاریخ: ");
                if (DocType == DocTypes.BuyFactor || DocType == DocTypes.ReturnFactor)
                    ValuesRemark.Add("فروشنده: ");
                else
                    ValuesRemark.Add("خریدار: ");
                ValuesRemark.Add("جمع");
                ValuesRemark.Add("جمع مبالغ: ");
                ValuesRemark.Add("تخفیف: ");
                ValuesRemark.Add("مالیات و عوارض: ");
                ValuesRemark.Add("");
                ValuesRemark.Add("توضیحات: ");
                ValuesRemark.Add("بهای تمام شده با محاسبه تخفیف و مالیات: ");
                ValuesRemark.Add("شماره درخواست اصلی: ");
                ValuesRemark.Add("شماره ماشین پز: ");
                ValuesRemark.Add("سود شما از این خرید: ");
                ValuesRemark.Add("کل بهای تمام شده: ");
                ValuesRemark.Add("بهای تمام شده: ");
                ValuesRemark.Add("شناسه یکتای مالیاتی: ");
            }
            else if (Type==3)
            {
                TextList.Add("ردیف");
                TextList.Add("کد کالا");
                TextList.Add("شرح کالا");
                TextList.Add("تعداد");
                TextList.Add("واحد");
                TextList.Add("مبلغ واحد");
                TextList.Add("تخفیف واحد");
                TextList.Add("فی با تخفیف");
                TextList.Add("مبلغ کل");
                TextList.Add("تخفیف");
                TextList.Add("مبلغ پس از تخفیف");
                TextList.Add(ValdaLor.Code.Utils.DisplayData.TaxText);
                TextList.Add("جمع کل (" + ValdaLor.Controls.CurrencyLabel.Currency + ")");
                // The type 3 labels include party detail lines. PrintMethod may overwrite entries
                // 2, 4 and 5 by the party's py_kind.
                ValuesRemark.Add("شماره");
                ValuesRemark.Add("تاریخ");
                ValuesRemark.Add("یادداشت: ");
                ValuesRemark.Add("شماره اقتصادی: ");
                ValuesRemark.Add("کد خریدار");
                ValuesRemark.Add("شماره درخواست اصلی:");
                ValuesRemark.Add("کد پستی: ");
                ValuesRemark.Add("تلفن: ");
                ValuesRemark.Add("نشانی: ");
                ValuesRemark.Add("جمع");
                ValuesRemark.Add("جمع مبالغ: ");
                ValuesRemark.Add("تخفیف: ");
                ValuesRemark.Add("مالیات و عوارض: ");
                ValuesRemark.Add("مبلغ به حروف: ");
                ValuesRemark.Add("توضیحات: ");
                ValuesRemark.Add("جمع مبالغ مالیات کالا و هزینه‌های دریافتی: ");
                ValuesRemark.Add("بهای تمام شده: ");
                ValuesRemark.Add("مالیات و عوارض حکمی: ");
                ValuesRemark.Add("سود شما از این خرید: ");
                ValuesRemark.Add("پیش کسر: " + ValdaLor.Controls.CurrencyLabel.Currency + " ");
                ValuesRemark.Add("جمع مبالغ بعد از تخفیف");
                ValuesRemark.Add("شناسه یکتای مالیاتی: ");
            }
        }
        /// <summary>
        /// Joins the item table to Product only for rows with Kind 0, then joins groups twice for
        /// the group and subgroup titles. It returns every item whose Factor_Id equals FactorCode.
        /// </summary>
        string ProductQuery()
        {
            return "SELECT " + ProductName + "_Item.*, G.title AS GroupTitle, S.title AS SubGroupTitle From ((" + ProductName + "_Item LEFT Join Product ON " + ProductName + "_Item.Kind = 0 AND " + ProductName + "_Item.Item_Id = Product.ID) LEFT JOIN groups AS G ON Product.GroupID = G.ID) LEFT JOIN groups AS S ON Product.SubGroupID = S.ID WHERE " + FactorCode + " = " + ProductName + "_Item.Factor_Id";
        }
        /// <summary>
        /// Updates the Kind summary one row at a time. From 0, the first row moves to 1 when val is
        /// set and to 2 when it is not. A state of 1 becomes 3 on an empty val, and 2 becomes 3 on
        /// a set val. A state of 3 never changes, so rows "1","","1" go 1, 3, 3.
        /// </summary>
        int SetAddedDate(int choosen, string val)
        {
            int AddedDate=choosen;
            switch (AddedDate)
            {
                case 0:
                    if (val != "")
                    {
                        AddedDate = 1;
                    }
                    else
                    {
                        AddedDate = 2;
                    }  
                    break;
                case 1:
                    if (val == "")
                        AddedDate = 3;
                    break;
                case 2:
                    if (val != "")
                        AddedDate = 3;
                    break;
            }
            return AddedDate;
        }
        /// <summary>
        /// Returns the party's previous balance only when one of the three debt display settings is
        /// 2, and 0 otherwise. It reads the party id from the Factor header row and needs the
        /// shared connection to be open.
        /// </summary>
        double SellerOldDebt()
        {
            double SellerDebt = 0;
            if (ValdaLor.Code.Utils.DisplayData.FactorDebtor == 2 || ValdaLor.Code.Utils.DisplayData.FactorDebtorLetter == 2 || ValdaLor.Code.Utils.DisplayData.PreDebtor == 2)
            {
                string SellerCode = "";
                OleDbDataReader dr = new OleDbCommand("SELECT * From Factor WHERE Id = " + FactorCode, DatabaseHelper.MainConnection).ExecuteReader();
                dr.Read();
                SellerCode = dr["MoshtariId"].ToString();
                dr.Close();
                SellerDebt = SalesHelper.GetPreviousBalance(int.Parse(SellerCode));
            }
            return SellerDebt;
        }
        /// <summary>
        /// Reads OtherCode from the header row. It returns an empty string when no row matches.
        /// </summary>
        string TpUidFunction()
        {
            string TpUID = "";
            OleDbDataReader dr = new OleDbCommand("Select OtherCode From " + ProductName + " WHERE Id = " + FactorCode, DatabaseHelper.MainConnection).ExecuteReader();
            if (dr.Read())
            {
                TpUID = dr["OtherCode"].ToString();
            }
            dr.Close();
            return TpUID;
        }
        string FinanceFactorPreviewText(bool IsA4,double TotalAfterTax,double SellerDebt)
        {
            return "";
        }
        #endregion

        /// <summary>
        /// Holds one item row's read values and the amounts worked out from them while PrintMethod
        /// builds its table.
        /// </summary>
        private class FactorRow
        {
            public int Number;
            public string ReferenceCode;
            public string Category;
            /// <summary>
            /// Filled from I_Title.
            /// </summary>
            public string PartyName;
            public string Description;
            public string ItemName;
            public string DisplayName;
            /// <summary>
            /// Filled from the Vahed column and shown in the unit column.
            /// </summary>
            public string Date;
            public double Quantity;
            public double UnitPrice;
            public double Discount;
            public double DiscountPercent;
            /// <summary>
            /// Discount divided by Quantity. It stays 0 when Quantity is not positive.
            /// </summary>
            public double UnitDiscount;
            public double NetUnitPrice;
            public double Tax;
            public double TaxPercent;
            public double GrossTotal;
            public double NetTotal;
            /// <summary>
            /// GrossTotal minus Discount plus Tax.
            /// </summary>
            public double FinalTotal;
            public string DiscountText;
            public string TaxText;
        }
    }
}
