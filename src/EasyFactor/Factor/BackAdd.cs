using System;
using System.Data.OleDb;
using System.Windows.Forms;
using DataAccess;
using ValdaLor.Classes;
using ValdaLor.Classes.Constants;
using ValdaLor.Code;
using ValdaLor.Forms;
using SalesSupport;
using Setup;
using StringResources;

namespace EasyFactor.Factor
{
    public partial class BackAddForm : LocalForm
    {
        private void BackAddForm_Load(object sender, EventArgs e)
        {
            ReSHaCcKtuk.Value = DateTime.Today;
            if (Utils.DisplayData.EnterDateLanguage == 1)
            {
                ReSHaCcKtuk.UsePersianFormat = false;
            }
            moCHMS8R7mx.SelectedIndex = 0;

            Utils.OpenConnection();
            var command = new OleDbCommand(StringDecoder.Get2(18428), DatabaseHelper.MainConnection);
            var reader = command.ExecuteReader();
            while (reader.Read())
            {
                var nc = new SellBackItem();
                nc.Id = (int)reader[StringDecoder.Get2(19334)];
                nc.Name = DocumentFormatting.DocumentRules.BuildSelectedFactorKey(reader[StringDecoder.Get2(19356)].ToString(),
                    reader[StringDecoder.Get2(19382)].ToString(),
                    reader[StringDecoder.Get2(19414)].ToString());
                nc.Code2 = reader[StringDecoder.Get2(164946)].ToString();
                nc.Quantity = double.Parse(reader[StringDecoder.Get2(458712)].ToString());
                nc.Unit = reader[StringDecoder.Get2(164976)].ToString();
                nc.Description = reader[StringDecoder.Get2(164990)].ToString();
                nc.Price = double.Parse(reader[StringDecoder.Get2(458780)].ToString());
                nc.Kind = (int)reader[StringDecoder.Get2(172218)];
                nc.Barcode = reader[StringDecoder.Get2(19382)].ToString();
                nc.Category = reader[StringDecoder.Get2(19414)].ToString();
                nc.TaxRate = double.Parse(reader[StringDecoder.Get2(458578)].ToString());
                nc.Note = reader[StringDecoder.Get2(19450)].ToString();
                DbtHs2xxbnl.Add(nc);
                wNgHaN0lyEy.Items.Add(nc);
                if (reader[StringDecoder.Get2(164946)].ToString() != "")
                {
                    e8OHaUeqZp4.Items.Add(reader[StringDecoder.Get2(164946)].ToString());
                }
            }
            reader.Close();

            var str = "";
            if (Utils.DisplayData.PersonSeparation == 2)
            {
                str = StringDecoder.Get2(341546);
            }
            command = new OleDbCommand(StringDecoder.Get2(341696) + str + StringDecoder.Get2(342180), DatabaseHelper.MainConnection);
            reader = command.ExecuteReader();
            while (reader.Read())
            {
                var nc = new SellBackItem();
                nc.Id = (int)reader[StringDecoder.Get2(139996)];
                nc.Name = reader[StringDecoder.Get2(140016)].ToString();
                if (Utils.DisplayData.ShowMobile == 2 && reader[StringDecoder.Get2(144144)].ToString() != "")
                {
                    nc.Name += StringDecoder.Get2(95016) + reader[StringDecoder.Get2(144144)];
                }
                nc.Phone = reader[StringDecoder.Get2(144144)].ToString();
                HjQHsu3jcEe.Add(nc);
                pABHap68J2D.Items.Add(nc);
            }
            reader.Close();

            hl9HacL0Giv.Text = DatabaseHelper.GenerateFactorNumber(StringDecoder.Get2(608660), StringDecoder.Get2(608680), StringDecoder.Get2(467460), StringDecoder.Get2(608696),
                FactorPatterns.SellBack);
            if (AppConfiguration.SelectedSoftware != Softwares.Factor && AppConfiguration.SelectedSoftware != Softwares.Taxpayer &&
                AppConfiguration.SelectedSoftware != Softwares.Asset)
            {
                command = new OleDbCommand(StringDecoder.Get2(579342), DatabaseHelper.MainConnection);
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    var nc = new SellBackItem();
                    nc.Id = (int)reader[StringDecoder.Get2(298100)];
                    nc.Name = reader[StringDecoder.Get2(579492)].ToString();
                    Bd8HsI0wl7K.Add(nc);
                    N90HMn7SHFT.Items.Add(nc);
                }
                reader.Close();
                N90HMn7SHFT.SelectedIndex = 0;
            }
            if (TAZHslfni0x != 0)
            {
                if (Xn5Hsjv1Yue == StringDecoder.Get2(541812))
                {
                    command = new OleDbCommand(StringDecoder.Get2(608720) + TAZHslfni0x.ToString(), DatabaseHelper.MainConnection);
                    reader = command.ExecuteReader();
                    reader.Read();
                    hl9HacL0Giv.Text = reader[StringDecoder.Get2(608696)].ToString();
                    var customer = HjQHsu3jcEe.Find(item => item.Id == (int)reader["MoshtariId"]);
                    if (customer != null)
                    {
                        pABHap68J2D.Text = customer.Name;
                    }
                    ReSHaCcKtuk.Value = (DateTime)reader[StringDecoder.Get2(467460)];
                    odLHaVlZFnd.Text = reader[StringDecoder.Get2(608800)].ToString();
                    u5vHaxWnwjO.Text = reader[StringDecoder.Get2(608828)].ToString();
                    WT7Hsi0K1IM.Text = reader[StringDecoder.Get2(608846)].ToString();
                    v50Hs88sXs6 = int.Parse(reader[StringDecoder.Get2(139996)].ToString());
                    fkaHsWAJeR5 = double.Parse(reader[StringDecoder.Get2(608866)].ToString());
                    wFCHs9Gi2jo = DateTime.Parse(reader[StringDecoder.Get2(467460)].ToString());
                    if (AppConfiguration.SelectedSoftware != Softwares.Factor && AppConfiguration.SelectedSoftware != Softwares.Taxpayer)
                    {
                        b8yHsbAjYbB = int.Parse(reader[StringDecoder.Get2(608888)].ToString());
                        lkGHsdquuv3 = int.Parse(reader[StringDecoder.Get2(298100)].ToString());
                    }
                    reader.Close();
                }
                command = new OleDbCommand(StringDecoder.Get2(608908) + TAZHslfni0x.ToString() +
                                           StringDecoder.Get2(609892), DatabaseHelper.MainConnection);
                reader = command.ExecuteReader();
                while (reader.Read())
                {
                    var price = double.Parse(reader[StringDecoder.Get2(197604)].ToString());
                    var cost = double.Parse(reader[StringDecoder.Get2(197632)].ToString());
                    var tax = double.Parse(reader[StringDecoder.Get2(197668)].ToString());
                    var discount = double.Parse(reader[StringDecoder.Get2(197702)].ToString());
                    var item = new string[DLvHM5Oe2sk.Columns.Count];
                    item[1] = DocumentFormatting.DocumentRules.BuildSelectedFactorKey(reader[StringDecoder.Get2(197528)].ToString(), reader[StringDecoder.Get2(19382)].ToString(),
                        reader[StringDecoder.Get2(19414)].ToString());
                    item[2] = reader[StringDecoder.Get2(19450)].ToString();
                    item[3] = price.ToString();
                    item[4] = cost.ToString();
                    item[5] = (price * cost).ToString();
                    item[6] = tax.ToString();
                    item[7] = discount.ToString();
                    item[8] = (price * cost - discount + tax).ToString();
                    item[9] = reader[StringDecoder.Get2(197578)].ToString();
                    var lvItem = new ListViewItem(item);
                    lvItem.Tag = reader[StringDecoder.Get2(19334)].ToString();
                    DLvHM5Oe2sk.Items.Add(lvItem);
                    var nc = new SellBackItem();
                    nc.Id = (int)reader[StringDecoder.Get2(19334)];
                    nc.Quantity = double.Parse(reader[StringDecoder.Get2(197604)].ToString());
                    t8yHsqroWKt.Add(nc);
                    ouVHsPBVu7J += price * cost - discount + tax;
                }
                reader.Close();
                aIJHanHxTJu.Text = ouVHsPBVu7J.ToString();
                kv6HsO13aOn = ouVHsPBVu7J - double.Parse(odLHaVlZFnd.Text) + double.Parse(u5vHaxWnwjO.Text);
                gVeHaQqnIG0.Text = kv6HsO13aOn.ToString();
            }
            else if (AppConfiguration.SelectedSoftware != Softwares.Factor && AppConfiguration.SelectedSoftware != Softwares.Taxpayer &&
                     AppConfiguration.SelectedSoftware != Softwares.Asset)
            {
                if (Bd8HsI0wl7K[0].Id != 0)
                {
                    N90HMn7SHFT.Text = Bd8HsI0wl7K[0].Name;
                }
                else if (N90HMn7SHFT.Items.Count > 0)
                {
                    N90HMn7SHFT.SelectedIndex = 0;
                }
            }

            DatabaseHelper.MainConnection.Close();
            for (var i = 0; i < DLvHM5Oe2sk.Items.Count; i++)
            {
                DLvHM5Oe2sk.Items[i].SubItems[0].Text = (i + 1).ToString();
            }
            if (Xn5Hsjv1Yue == StringDecoder.Get2(514554))
            {
                TAZHslfni0x = 0;
            }
            if (Utils.DisplayData.AutoSizeList != 2)
            {
                ControlTools.ListAutoSizeColumns(DLvHM5Oe2sk);
            }
        }
    }
}
