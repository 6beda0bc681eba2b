/*
 * Builds one line of text from database rows. The value of e picks a query prefix, and c is
 * appended to it. The query runs on the shared main connection. For each row, a text field, a
 * number formatted by ToNumberString and another field are joined with separators. Finally the
 * trailing two characters are cut off and a fixed prefix is put in front.
 */
using Receipts;
using DataAccess;
using StringResources;

namespace Receipts2
{
    internal partial class FactorTextBuilder : ReceiptPrinter
    {
        private class InvoiceLine
        {
            public int RowNumber;
            public string Code;
            public string Title;
            public string Category;
            public string Description;
            public string Region;
            public string Reference;
            public string Remarks;
            public double Amount;
            public double Quantity;
            public double Price;
            public double Subtotal;
            public double Tax;
            public double Discount;
            public double UnitDiscount;
            public double Total;
            public double Balance;
            public double Rate;
            public double Weight;
            public double Margin;
            public string Notes;
            public string Footer;
        }
        /// <summary>
        /// e selects the query: only 1, 2, 3 and 19 assign one, so any other value leaves the
        /// command text empty. c is concatenated straight into the SQL.
        /// </summary>
        public static string BuildReport( int c, int e)
        {
            string output = "";
            string s = "";
            if (e == 1)
            {
                s =  StringDecoder.Get2(1717520517 ^ 1717418709) + c;
            }
            else if (e == 2)
            {
                s =  StringDecoder.Get2(-1685278616 ^ -1685174544) + c;
            }
            else if (e == 3)
            {
                s =  StringDecoder.Get2(-1378234977 ^ 1289451089 ^ -520077018) + c;
            }
            else if (e == 19)
            {
                s =  StringDecoder.Get2(-1436383079 ^ -1436518495) + c;
            }
            // ExecuteReader requires MainConnection to be open already.
            System.Data.OleDb.OleDbDataReader dr = new System.Data.OleDb.OleDbCommand(s, DatabaseHelper.MainConnection).ExecuteReader();
            while (dr.Read())
            {
                // Mode 19 reads a different set of columns and separators than the other modes.
                if (e == 19)
                {
                    // The middle column goes through double.Parse on its string form, so a null or
                    // non-numeric value throws here.
                    output = output + dr[ StringDecoder.Get2(-1691012628 << 6 ^ -850644836)] + ( StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605947348)) + ValdaLor.Code.Utils.ToNumberString(double.Parse(dr[ StringDecoder.Get2(-831825376 - 243525480 ^ -1075547812)].ToString()), false) + ( StringDecoder.Get2(1185710594 + -81407503 ^ 1104313279)) + dr[ StringDecoder.Get2(483099668 ^ 483119086)] + ( StringDecoder.Get2(223768260 ^ 223767894));
                }
                else
                {
                    output = output + dr[ StringDecoder.Get2(-213156707 ^ -213352699)] + ( StringDecoder.Get2(781149436 ^ 781143216)) + ValdaLor.Code.Utils.ToNumberString(double.Parse(dr[ StringDecoder.Get2(-583855799 ^ -584052051)].ToString()), false) + ( StringDecoder.Get2(69192852 ^ 1312474285 ^ 1243947125)) + dr[ StringDecoder.Get2(643514842 << 6 ^ -1764737670)] + ( StringDecoder.Get2(333886091 ^ 333885721));
                }
            }
            dr.Close();
            // The last two characters of the accumulated text are dropped. Text shorter than two
            // characters is kept as is, so with no rows the result is just the prefix.
            output =  StringDecoder.Get2(997024041 ^ 997048445) + (output.Length >= 2 ? output.Substring(0, output.Length - 2) : output);
            return output;
        }
    }
}
