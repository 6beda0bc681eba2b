/*
 * Declares three private data types nested in the report form: a value-type record holding one
 * row's dates, names, codes and numeric amounts, and two filter descriptors that present their
 * text when turned into strings. The only logic here is field storage and the ToString overrides.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace EasyFactor.Report
{
    public partial class AllFactorReportForm : ValdaLor.Forms.LocalForm
    {
        /// <summary>
        /// Being a struct, assigning or passing a FactorRecord copies every field, so edits to a
        /// copy leave the original unchanged.
        /// </summary>
        private struct FactorRecord
        {
            public DateTime StartDate;

            public DateTime EndDate;

            public string ReportNo;

            public string CustomerName;

            public string CustomerCode;

            public string Address;

            public DateTime InvoiceDate;

            public string InvoiceNo;

            public string Currency;

            public string Status;

            public string Region;

            public string Salesman;

            public string Department;

            public string Product;

            public string Unit;

            public string Store;

            public double Amount;

            public double TaxAmount;

            public double NetAmount;

            public string Terms;

            public double Rate;

            public double Quantity;

            public double UnitPrice;

            public double Discount;

            public double Balance;

            public string Memo;

            public string Reference;

            public string AmountUnit;

            public string MoneyName;
        }

        private class DetailFilterItem
        {
            public int Index;

            public string Text;

            /// <summary>
            /// Returns Text, so string conversion and list controls that show items through
            /// ToString display Text instead of the type name.
            /// </summary>
            public override string ToString()
            {
                return this.Text;
            }
        }

        private struct FilterItem
        {
            public int Row;

            public string Caption;

            public int Span;

            public string Format;

            /// <summary>
            /// Returns Caption for display; a default FilterItem has a null Caption, so this
            /// returns null.
            /// </summary>
            public override string ToString()
            {
                return this.Caption;
            }
        }
    }
}
