using System;
using System.Data.OleDb;
using System.Drawing;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Code;

namespace EasyFactor.Report
{
    /// <summary>
    /// سود یک فاکتور فروش: هر ردیف با بهای خرید کالا، و سود فاکتور پس از تخفیف و هزینه متفرقه یا حقوق
    /// (که فهرست فاکتورها از ستون خود می فرستد)
    /// </summary>
    public class ProfitSellReportForm : ValdaLor.Forms.LocalForm
    {
        private readonly ListView itemsListView = new ListView { Dock = DockStyle.Fill, View = View.Details, FullRowSelect = true, GridLines = true };
        private readonly Label summaryLabel = new Label { Dock = DockStyle.Bottom, Height = 48, Padding = new Padding(8, 0, 8, 0), TextAlign = ContentAlignment.MiddleRight };

        public ProfitSellReportForm(int factorId, string wageText)
        {
            foreach (string header in new[] { "ردیف", "شرح کالا", "تعداد", "فی فروش", "فی خرید", "مبلغ فروش", "بهای خرید", "سود" })
                itemsListView.Columns.Add(header, 100);
            Controls.Add(itemsListView);
            Controls.Add(summaryLabel);
            ClientSize = new Size(820, 420);
            Name = "ProfitSellReportForm";
            ValdaLor.Classes.ControlTools.SetFormFont(this);

            double sale = 0, cost = 0, wage;
            double.TryParse(wageText, out wage);
            Utils.OpenConnection();
            OleDbDataReader reader = new OleDbCommand("SELECT I.I_Title, I.I_EnterCount, I.SalePrice, I.SaleMali, IIF(I.BuyPrice > 0, I.BuyPrice, Nz(P.BuyPrice, 0)) AS Cost FROM Factor_Item AS I LEFT JOIN Product AS P ON I.Kind = 0 AND I.Item_Id = P.ID WHERE I.Factor_Id = " + factorId + " ORDER BY I.Factor_Item_ID", DatabaseHelper.MainConnection).ExecuteReader();
            while (reader.Read())
            {
                double quantity = double.Parse(reader["I_EnterCount"].ToString()), unitCost = double.Parse(reader["Cost"].ToString());
                double lineSale = double.Parse(reader["SaleMali"].ToString()), lineCost = quantity * unitCost;
                itemsListView.Items.Add(new ListViewItem(new[] { (itemsListView.Items.Count + 1).ToString(), reader["I_Title"].ToString(), Utils.ToNumberString(quantity, false),
                    Utils.ToNumberString(double.Parse(reader["SalePrice"].ToString()), true), Utils.ToNumberString(unitCost, true), Utils.ToNumberString(lineSale, true),
                    Utils.ToNumberString(lineCost, true), Utils.ToNumberString(lineSale - lineCost, true) }));
                sale += lineSale;
                cost += lineCost;
            }
            reader.Close();
            reader = new OleDbCommand("SELECT FactorCode, Free_Tas FROM Factor WHERE Id = " + factorId, DatabaseHelper.MainConnection).ExecuteReader();
            reader.Read();
            double discount = double.Parse(reader["Free_Tas"].ToString());
            Text = "سود فروش فاکتور " + reader["FactorCode"];
            reader.Close();
            DatabaseHelper.MainConnection.Close();

            double profit = sale - discount - cost - wage;
            summaryLabel.Text = "مبلغ فروش: " + Utils.ToNumberString(sale, true) + "   تخفیف: " + Utils.ToNumberString(discount, true) + "   بهای خرید: " + Utils.ToNumberString(cost, true)
                + "   هزینه متفرقه یا حقوق: " + Utils.ToNumberString(wage, true) + Environment.NewLine + "سود فاکتور: " + Utils.ToNumberString(profit, true) + " " + ValdaLor.Controls.CurrencyLabel.Currency;
        }
    }
}
