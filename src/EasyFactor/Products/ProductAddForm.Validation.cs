/*
 * Checks each input of the product entry form as it is validated, and refills the subgroup list
 * whenever a group is picked. OnValidatePro matches the validated control by name and, for each
 * known field, reports the first problem it finds through ErrorString and ValidateOK on the event
 * args. Several checks depend on state kept elsewhere in the form. The subGroups list must stay in
 * the same order as cmbSub's items, and GroupComboBox_SelectedIndexChanged keeps it that way by
 * filling both from one reader. currentProductId is passed to every database lookup, and the
 * cross-field checks read txtPrice and txtBuy, so those two boxes affect the results of later
 * fields.
 */
#pragma warning disable
using ValdaLor.Classes;
using ValdaLor.Code;
using ValdaLor.Controls;
using ValdaLor.Forms;
using System;
using System.Data.OleDb;
using System.Windows.Forms;

namespace EasyFactor.Products
{
    public partial class ProductAddForm : LocalForm
    {
        /// <summary>
        /// Runs once per validated control. The if/else chain compares e.Control.Name to one
        /// decoded name after another, so at most one branch runs, and a control that matches none
        /// leaves e untouched. Inside a branch only the first failing check writes ErrorString and
        /// sets ValidateOK false; when every check passes, both keep whatever values the caller
        /// gave them.
        /// </summary>
        private void OnValidatePro(object c, ValdaLor.Controls.ValidateProEventArgs e)
        {
            if ((e.Control.Name == StringResources.StringDecoder.Get2(564380650 ^ 564602688)))
            {
                // Every handled branch clears PerformDefault before its own checks, so the flag is
                // cleared even when the input passes.
                e.PerformDefault = false;
                // An empty or whitespace-only group text is reported before the selection check,
                // and each case has its own message.
                if (cmbGroup.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(647633421 >> 4 ^ 40727272);
                    e.ValidateOK = false;
                }
                else if (cmbGroup.SelectedIndex == -1)
                {
                    // Text that is typed but matches no list item leaves SelectedIndex at -1,
                    // which gets the second message.
                    e.ErrorString = StringResources.StringDecoder.Get2(1524887398 - 322993393 ^ 1202167943);
                    e.ValidateOK = false;
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(1061460707 ^ 1061266743)))
            {
                e.PerformDefault = false;
                // The same two-step check as the group box, applied to the subgroup box.
                if (cmbSub.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(-1773599382 ^ -1773283806);
                    e.ValidateOK = false;
                }
                else if (cmbSub.SelectedIndex == -1)
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(-1042894586 ^ -1043176460);
                    e.ValidateOK = false;
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(20894861 >> 2 ^ 5231465)))
            {
                // Both arms of this name check follow the same steps; only the decoded strings
                // handed to the lookup and the messages differ by the selected software.
                if ((Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order))
                {
                    e.PerformDefault = false;
                    // A blank name fails first; the duplicate lookup only runs once there is a
                    // name to look up.
                    if (txtName.Text.Trim() == "")
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(1813535847 ^ 1813810991);
                        e.ValidateOK = false;
                    }
                    else if (cmbSub.SelectedIndex >= 0 && DataAccess.DatabaseHelper.RecordExistsWithFilter(StringResources.StringDecoder.Get2(754567884 << 3 ^ 1741476440), StringResources.StringDecoder.Get2(176115720 ^ 176102292), txtName.Text.Trim(), StringResources.StringDecoder.Get2(102974910 ^ 102882092), this.subGroups[cmbSub.SelectedIndex].Id.ToString(), StringResources.StringDecoder.Get2(-778106205 ^ -778092251), currentProductId))
                    {
                        // Reached when a subgroup is selected and RecordExistsWithFilter reports a
                        // match for the trimmed name together with the selected subgroup's Id.
                        // subGroups is indexed with cmbSub.SelectedIndex, so the two lists must
                        // line up. With no subgroup selected, the SelectedIndex >= 0 guard skips
                        // the lookup and the name passes.
                        e.ErrorString = StringResources.StringDecoder.Get2(336151720 - 614414412 ^ -277944642);
                        e.ValidateOK = false;
                    }
                }
                else
                {
                    e.PerformDefault = false;
                    if (txtName.Text.Trim() == "")
                    {
                        // The same duplicate-name rule as the Order branch, with its own lookup
                        // strings and messages.
                        e.ErrorString = StringResources.StringDecoder.Get2(223768260 ^ 223526284);
                        e.ValidateOK = false;
                    }
                    else if (cmbSub.SelectedIndex >= 0 && DataAccess.DatabaseHelper.RecordExistsWithFilter(StringResources.StringDecoder.Get2(-215354698 ^ -215255410), StringResources.StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605938180), txtName.Text.Trim(), StringResources.StringDecoder.Get2(-9440286 << 3 ^ -75677782), this.subGroups[cmbSub.SelectedIndex].Id.ToString(), StringResources.StringDecoder.Get2(-2025282747 ^ -2025264957), currentProductId))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(-1166804069 ^ -1166601863);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(-2101873943 ^ -2101872679)))
            {
                e.PerformDefault = false;
                // Shop price must be non-blank and parse as a double in the current culture's
                // number format; the parsed number itself is not kept.
                if (txtShopPrice.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(-(-1410287313) ^ 1410045337);
                    e.ValidateOK = false;
                }
                else
                {
                    double num;
                    if (!double.TryParse(txtShopPrice.Text.Trim(), out num))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(-1105873325 ^ -1105874593);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(-2088319223 << 6 ^ -508151714)))
            {
                // Sale price is checked the same way; its text is also the upper limit for the
                // cost and discount fields below.
                e.PerformDefault = false;
                if (txtPrice.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(1757448018 >> 5 ^ 54712178);
                    e.ValidateOK = false;
                }
                else
                {
                    double num2;
                    if (!double.TryParse(txtPrice.Text.Trim(), out num2))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(1891894455 << 1 ^ -511177118);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(1171668362 + 620960528 ^ 1792904110)))
            {
                // Purchase price is checked the same way; its text is the upper limit for the
                // purchase cost and purchase discount fields.
                e.PerformDefault = false;
                if (txtBuy.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(-575268988 ^ -575486772);
                    e.ValidateOK = false;
                }
                else
                {
                    double num3;
                    if (!double.TryParse(txtBuy.Text.Trim(), out num3))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189742918);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(-145329897 << 2 ^ -581026204)))
            {
                e.PerformDefault = false;
                if (txtCost.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(720940510 ^ 721190550);
                    e.ValidateOK = false;
                }
                else
                {
                    double num4;
                    if (!double.TryParse(txtCost.Text.Trim(), out num4))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(564380650 ^ 564380902);
                        e.ValidateOK = false;
                    }
                    else if (IsGreaterThan(txtCost.Text.Trim(), txtPrice.Text.Trim()))
                    {
                        // A cost above the sale price fails, for example cost 120 against price
                        // 100. Equal values pass because IsGreaterThan uses a strict comparison,
                        // and a price that does not parse skips this check.
                        e.ErrorString = StringResources.StringDecoder.Get2(-1491130382 ^ -1491132162);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(-(1193992742) ^ -1194137718)))
            {
                e.PerformDefault = false;
                if (txtDiscount.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(825172446 ^ 824963734);
                    e.ValidateOK = false;
                }
                else
                {
                    double num5;
                    if (!double.TryParse(txtDiscount.Text.Trim(), out num5))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(-(-1717520517) ^ 1717522313);
                        e.ValidateOK = false;
                    }
                    else if (IsGreaterThan(txtDiscount.Text.Trim(), txtPrice.Text.Trim()))
                    {
                        // Discount gets the same ceiling as cost: it may equal the sale price but
                        // not exceed it.
                        e.ErrorString = StringResources.StringDecoder.Get2(1156651636 ^ 1156652408);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(~-1354994359 ^ 1355049158)))
            {
                // Purchase cost is bounded by txtBuy rather than txtPrice.
                e.PerformDefault = false;
                if (txtBuyCost.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(336151720 - 614414412 ^ -277946604);
                    e.ValidateOK = false;
                }
                else
                {
                    double num6;
                    if (!double.TryParse(txtBuyCost.Text.Trim(), out num6))
                    {
                        // This reuses the same message argument as the purchase price parse
                        // failure above.
                        e.ErrorString = StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189742918);
                        e.ValidateOK = false;
                    }
                    else if (IsGreaterThan(txtBuyCost.Text.Trim(), txtBuy.Text.Trim()))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(647633421 >> 4 ^ 40478380);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(1138015777 >> 5 ^ 35217275)))
            {
                // Purchase discount uses txtBuy as its ceiling, like the purchase cost.
                e.PerformDefault = false;
                if (txtBuyDiscount.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077374929);
                    e.ValidateOK = false;
                }
                else
                {
                    double num7;
                    if (!double.TryParse(txtBuyDiscount.Text.Trim(), out num7))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(-765252198 ^ -765252970);
                        e.ValidateOK = false;
                    }
                    else if (IsGreaterThan(txtBuyDiscount.Text.Trim(), txtBuy.Text.Trim()))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(1524887398 - 322993393 ^ 1201894777);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(-1042894586 ^ -1043248214)))
            {
                e.PerformDefault = false;
                // Unlike the other combo boxes, the unit text is compared to an empty string
                // without trimming. Text made only of spaces therefore goes on to the
                // SelectedIndex check and gets the second message unless it matches an item.
                if (cmbUnit.Text == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(-(-1611020476) ^ 1610804212);
                    e.ValidateOK = false;
                }
                else if (cmbUnit.SelectedIndex == -1)
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(1369725996 << 3 ^ -1926876270);
                    e.ValidateOK = false;
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233282553)))
            {
                // A code is optional: a blank one passes, and a non-blank one fails only when
                // RecordExists finds it. currentProductId is passed along with the lookup strings.
                e.PerformDefault = false;
                if ((txtCode.Text.Trim() != "") && DataAccess.DatabaseHelper.RecordExists(StringResources.StringDecoder.Get2(1171668362 + 620960528 ^ 1792793762), StringResources.StringDecoder.Get2(1579309698 ^ 1579212496), txtCode.Text.Trim(), StringResources.StringDecoder.Get2(623854418 - 554834378 ^ 69034510), currentProductId))
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(~-1354994359 ^ 1355049058);
                    e.ValidateOK = false;
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(272613072 + -314808875 ^ -42177669)))
            {
                // Both software arms reject a non-blank barcode that HasMatchingRows finds. The
                // trimmed barcode is handed to the lookup twice, each time paired with a different
                // decoded string.
                if ((Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order))
                {
                    e.PerformDefault = false;
                    if ((txtBarcode.Text.Trim() != "") && DataAccess.DatabaseHelper.HasMatchingRows(StringResources.StringDecoder.Get2(-1984293461 ^ -1984392813), StringResources.StringDecoder.Get2(1876806811 ^ 1876889199), txtBarcode.Text.Trim(), StringResources.StringDecoder.Get2(-1714738866 ^ -1714836176), txtBarcode.Text.Trim(), StringResources.StringDecoder.Get2(1308798499 ^ 1308812709), currentProductId))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(-(1121950504) ^ -1121476706);
                        e.ValidateOK = false;
                    }
                }
                else
                {
                    e.PerformDefault = false;
                    if ((txtBarcode.Text.Trim() != "") && DataAccess.DatabaseHelper.HasMatchingRows(StringResources.StringDecoder.Get2(-(575268988) ^ -575368260), StringResources.StringDecoder.Get2(754567884 << 3 ^ 1741476368), txtBarcode.Text.Trim(), StringResources.StringDecoder.Get2(~1463199591 ^ -1463034650), txtBarcode.Text.Trim(), StringResources.StringDecoder.Get2(-831825376 - 243525480 ^ -1075365570), currentProductId))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(-360762021 ^ -361181667);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(-874847825 - 1209823832 ^ -2084989713)))
            {
                // For the second barcode, the two software arms order their checks differently, so
                // each arm needs to be read on its own.
                if ((Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order))
                {
                    e.PerformDefault = false;
                    // In this arm, both messages require a non-blank second barcode equal to the
                    // first; the lookup decides which message is shown. A second barcode that
                    // differs from the first passes here without any lookup.
                    if (((txtBarcode2.Text.Trim() != "") && txtBarcode.Text.Trim() == txtBarcode2.Text.Trim()) && DataAccess.DatabaseHelper.HasMatchingRows(StringResources.StringDecoder.Get2(168982294 ^ 168882990), StringResources.StringDecoder.Get2(-(575268988) ^ -575351440), txtBarcode2.Text.Trim(), StringResources.StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028955922), txtBarcode2.Text.Trim(), StringResources.StringDecoder.Get2(-125180007 ^ -125195233), currentProductId))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(611803538 ^ 611359444);
                        e.ValidateOK = false;
                    }
                    else if ((txtBarcode2.Text.Trim() != "") && txtBarcode.Text.Trim() == txtBarcode2.Text.Trim())
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(19266126 ^ 1587355094 ^ 1606360138);
                        e.ValidateOK = false;
                    }
                }
                else
                {
                    e.PerformDefault = false;
                    // Here the lookup runs for any non-blank second barcode, and the
                    // equal-to-first-barcode check is reached only if the lookup finds nothing.
                    // For example, a first barcode of ABC and a second of ABC with no stored match
                    // gives the second message.
                    if ((txtBarcode2.Text.Trim() != "") && DataAccess.DatabaseHelper.HasMatchingRows(StringResources.StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974211644), StringResources.StringDecoder.Get2(-317707171 ^ -317544403), txtBarcode2.Text.Trim(), StringResources.StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586378097), txtBarcode2.Text.Trim(), StringResources.StringDecoder.Get2(-2059506949 >> 3 ^ -257456423), currentProductId))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(-1714738866 ^ -1714630136);
                        e.ValidateOK = false;
                    }
                    else if ((txtBarcode2.Text.Trim() != "") && txtBarcode.Text.Trim() == txtBarcode2.Text.Trim())
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1811162707);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(-1016654968 + 150238231 ^ -866354255)))
            {
                // The conversion rate for the second unit must be a whole number of at least 1. So
                // 0, -3 and 2.5 all fail, with 2.5 failing at the parse step.
                e.PerformDefault = false;
                if (txtUnit2Rate.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(48350555 ^ 48567827);
                    e.ValidateOK = false;
                }
                else
                {
                    int num8;
                    if (!int.TryParse(txtUnit2Rate.Text.Trim(), out num8))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(1876806811 ^ 1876806551);
                        e.ValidateOK = false;
                    }
                    else if (int.Parse(txtUnit2Rate.Text) < 1)
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(272613072 + -314808875 ^ -42196055);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(-1300382216 ^ -1300610636)))
            {
                // Minimum stock must be strictly positive, so 0 fails while 0.5 passes, since this
                // field parses as a double rather than an int.
                e.PerformDefault = false;
                if (txtMinStock.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(1655987254 ^ 1655738238);
                    e.ValidateOK = false;
                }
                else
                {
                    double num9;
                    if (!double.TryParse(txtMinStock.Text.Trim(), out num9))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974376200);
                        e.ValidateOK = false;
                    }
                    else if (double.Parse(txtMinStock.Text) <= 0.0)
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(558172860 ^ 558173616);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(-1292180926 - -2121180457 ^ 829324033)))
            {
                // Tax only needs to be non-blank and numeric; unlike minimum stock, zero and
                // negative values pass.
                e.PerformDefault = false;
                if (txtTax.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(-874847825 - 1209823832 ^ -2084914145);
                    e.ValidateOK = false;
                }
                else
                {
                    double num10;
                    if (!double.TryParse(txtTax.Text.Trim(), out num10))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233492043);
                        e.ValidateOK = false;
                    }
                }
            }
        }

        /// <summary>
        /// Returns true only when limit parses and value is strictly larger. An unparseable limit,
        /// such as an empty price box, makes it false, so the caller reports nothing. value goes
        /// straight to double.Parse, so callers must have checked it with TryParse first, as every
        /// call above does.
        /// </summary>
        private static bool IsGreaterThan(string value, string limit)
        {
            double limitValue;
            return double.TryParse(limit, out limitValue) && double.Parse(value) > limitValue;
        }

        /// <summary>
        /// Refills the subgroup box from the database for the chosen group. Nothing happens while
        /// no group is selected, so the old subgroup list stays as it is.
        /// </summary>
        private void GroupComboBox_SelectedIndexChanged(object c, EventArgs e)
        {
            if (cmbGroup.SelectedIndex >= 0)
            {
                // subGroups and cmbSub.Items are cleared and refilled together so that an index
                // into cmbSub also indexes subGroups, which the name lookup in OnValidatePro
                // relies on.
                this.subGroups.Clear();
                cmbSub.Items.Clear();
                cmbSub.Text = "";
                Utils.OpenConnection();
                // The query text is built by placing the selected group's Id between two decoded
                // pieces. groups must be in the same order as cmbGroup's items for this index to
                // pick the right Id.
                string str = StringResources.StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649995729);
                str = str + this.groups[cmbGroup.SelectedIndex].Id.ToString() + StringResources.StringDecoder.Get2(-1436383079 ^ -1436191727);
                if ((Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order))
                {
                    // The Order software replaces the whole query with different pieces around the
                    // same Id.
                    str = StringResources.StringDecoder.Get2(-914008597 ^ -914183853) + this.groups[cmbGroup.SelectedIndex].Id.ToString() + StringResources.StringDecoder.Get2(-1292180926 - -2121180457 ^ 829323889);
                }
                // Runs the query on DatabaseHelper.MainConnection; the Id is part of the command
                // text rather than a parameter.
                OleDbDataReader reader = new OleDbCommand(str, DataAccess.DatabaseHelper.MainConnection).ExecuteReader();
                while (reader.Read())
                {
                    ProductAddForm.ProductItem item = default(ProductAddForm.ProductItem);
                    // Column 0 is cast straight to int, so the query's first column must come back
                    // as an Int32 or the cast throws; column 1 is taken as text.
                    item.Id = (int)reader[0];
                    item.Name = reader[1].ToString();
                    this.subGroups.Add(item);
                    cmbSub.Items.Add(item);
                }
                // The reader is closed before its connection is closed.
                reader.Close();
                DataAccess.DatabaseHelper.MainConnection.Close();
                // Selecting the first subgroup, when there is one, raises cmbSub's
                // SelectedIndexChanged as a user choice would, and leaves SelectedIndex at 0 so
                // the subgroup check passes. An empty result leaves the box blank with index -1.
                if (cmbSub.Items.Count > 0)
                {
                    cmbSub.SelectedIndex = 0;
                }
            }
        }
    }
}
