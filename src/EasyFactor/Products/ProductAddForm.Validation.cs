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
        private void OnValidatePro(object c, ValdaLor.Controls.ValidateProEventArgs e)
        {
            if ((e.Control.Name == StringResources.StringDecoder.Get2(564380650 ^ 564602688)))
            {
                e.PerformDefault = false;
                if (rlpzGtQfQr.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(647633421 >> 4 ^ 40727272);
                    e.ValidateOK = false;
                }
                else if (rlpzGtQfQr.SelectedIndex == -1)
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(1524887398 - 322993393 ^ 1202167943);
                    e.ValidateOK = false;
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(1061460707 ^ 1061266743)))
            {
                e.PerformDefault = false;
                if (miGzlL1rBV.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(-1773599382 ^ -1773283806);
                    e.ValidateOK = false;
                }
                else if (miGzlL1rBV.SelectedIndex == -1)
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(-1042894586 ^ -1043176460);
                    e.ValidateOK = false;
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(20894861 >> 2 ^ 5231465)))
            {
                if ((Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order))
                {
                    e.PerformDefault = false;
                    if (ywOzsVXkCH.Text.Trim() == "")
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(1813535847 ^ 1813810991);
                        e.ValidateOK = false;
                    }
                    else if (miGzlL1rBV.SelectedIndex >= 0 && DataAccess.DatabaseHelper.RecordExistsWithFilter(StringResources.StringDecoder.Get2(754567884 << 3 ^ 1741476440), StringResources.StringDecoder.Get2(176115720 ^ 176102292), ywOzsVXkCH.Text.Trim(), StringResources.StringDecoder.Get2(102974910 ^ 102882092), this.zedzVgGlS1[miGzlL1rBV.SelectedIndex].Id.ToString(), StringResources.StringDecoder.Get2(-778106205 ^ -778092251), mBszcOSJQ5))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(336151720 - 614414412 ^ -277944642);
                        e.ValidateOK = false;
                    }
                }
                else
                {
                    e.PerformDefault = false;
                    if (ywOzsVXkCH.Text.Trim() == "")
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(223768260 ^ 223526284);
                        e.ValidateOK = false;
                    }
                    else if (miGzlL1rBV.SelectedIndex >= 0 && DataAccess.DatabaseHelper.RecordExistsWithFilter(StringResources.StringDecoder.Get2(-215354698 ^ -215255410), StringResources.StringDecoder.Get2(19266126 ^ 1587355094 ^ 1605938180), ywOzsVXkCH.Text.Trim(), StringResources.StringDecoder.Get2(-9440286 << 3 ^ -75677782), this.zedzVgGlS1[miGzlL1rBV.SelectedIndex].Id.ToString(), StringResources.StringDecoder.Get2(-2025282747 ^ -2025264957), mBszcOSJQ5))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(-1166804069 ^ -1166601863);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(-2101873943 ^ -2101872679)))
            {
                e.PerformDefault = false;
                if (deIz0dbcWQ.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(-(-1410287313) ^ 1410045337);
                    e.ValidateOK = false;
                }
                else
                {
                    double num;
                    if (!double.TryParse(deIz0dbcWQ.Text.Trim(), out num))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(-1105873325 ^ -1105874593);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(-2088319223 << 6 ^ -508151714)))
            {
                e.PerformDefault = false;
                if (ePdzv5RiBh.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(1757448018 >> 5 ^ 54712178);
                    e.ValidateOK = false;
                }
                else
                {
                    double num2;
                    if (!double.TryParse(ePdzv5RiBh.Text.Trim(), out num2))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(1891894455 << 1 ^ -511177118);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(1171668362 + 620960528 ^ 1792904110)))
            {
                e.PerformDefault = false;
                if (aO2zCVEKeu.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(-575268988 ^ -575486772);
                    e.ValidateOK = false;
                }
                else
                {
                    double num3;
                    if (!double.TryParse(aO2zCVEKeu.Text.Trim(), out num3))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189742918);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(-145329897 << 2 ^ -581026204)))
            {
                e.PerformDefault = false;
                if (LvDz6gWkiW.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(720940510 ^ 721190550);
                    e.ValidateOK = false;
                }
                else
                {
                    double num4;
                    if (!double.TryParse(LvDz6gWkiW.Text.Trim(), out num4))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(564380650 ^ 564380902);
                        e.ValidateOK = false;
                    }
                    else if (IsGreaterThan(LvDz6gWkiW.Text.Trim(), ePdzv5RiBh.Text.Trim()))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(-1491130382 ^ -1491132162);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(-(1193992742) ^ -1194137718)))
            {
                e.PerformDefault = false;
                if (LirzPpKo5X.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(825172446 ^ 824963734);
                    e.ValidateOK = false;
                }
                else
                {
                    double num5;
                    if (!double.TryParse(LirzPpKo5X.Text.Trim(), out num5))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(-(-1717520517) ^ 1717522313);
                        e.ValidateOK = false;
                    }
                    else if (IsGreaterThan(LirzPpKo5X.Text.Trim(), ePdzv5RiBh.Text.Trim()))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(1156651636 ^ 1156652408);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(~-1354994359 ^ 1355049158)))
            {
                e.PerformDefault = false;
                if (CWEz7s9t5e.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(336151720 - 614414412 ^ -277946604);
                    e.ValidateOK = false;
                }
                else
                {
                    double num6;
                    if (!double.TryParse(CWEz7s9t5e.Text.Trim(), out num6))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(-1588605008 ^ 1442777094 ^ -189742918);
                        e.ValidateOK = false;
                    }
                    else if (IsGreaterThan(CWEz7s9t5e.Text.Trim(), aO2zCVEKeu.Text.Trim()))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(647633421 >> 4 ^ 40478380);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(1138015777 >> 5 ^ 35217275)))
            {
                e.PerformDefault = false;
                if (w4NzOCNNFZ.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077374929);
                    e.ValidateOK = false;
                }
                else
                {
                    double num7;
                    if (!double.TryParse(w4NzOCNNFZ.Text.Trim(), out num7))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(-765252198 ^ -765252970);
                        e.ValidateOK = false;
                    }
                    else if (IsGreaterThan(w4NzOCNNFZ.Text.Trim(), aO2zCVEKeu.Text.Trim()))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(1524887398 - 322993393 ^ 1201894777);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(-1042894586 ^ -1043248214)))
            {
                e.PerformDefault = false;
                if (xcNzZVLEwk.Text == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(-(-1611020476) ^ 1610804212);
                    e.ValidateOK = false;
                }
                else if (xcNzZVLEwk.SelectedIndex == -1)
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(1369725996 << 3 ^ -1926876270);
                    e.ValidateOK = false;
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233282553)))
            {
                e.PerformDefault = false;
                if ((rNlzEWYseb.Text.Trim() != "") && DataAccess.DatabaseHelper.RecordExists(StringResources.StringDecoder.Get2(1171668362 + 620960528 ^ 1792793762), StringResources.StringDecoder.Get2(1579309698 ^ 1579212496), rNlzEWYseb.Text.Trim(), StringResources.StringDecoder.Get2(623854418 - 554834378 ^ 69034510), mBszcOSJQ5))
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(~-1354994359 ^ 1355049058);
                    e.ValidateOK = false;
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(272613072 + -314808875 ^ -42177669)))
            {
                if ((Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order))
                {
                    e.PerformDefault = false;
                    if ((SYQzWwPwae.Text.Trim() != "") && DataAccess.DatabaseHelper.HasMatchingRows(StringResources.StringDecoder.Get2(-1984293461 ^ -1984392813), StringResources.StringDecoder.Get2(1876806811 ^ 1876889199), SYQzWwPwae.Text.Trim(), StringResources.StringDecoder.Get2(-1714738866 ^ -1714836176), SYQzWwPwae.Text.Trim(), StringResources.StringDecoder.Get2(1308798499 ^ 1308812709), mBszcOSJQ5))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(-(1121950504) ^ -1121476706);
                        e.ValidateOK = false;
                    }
                }
                else
                {
                    e.PerformDefault = false;
                    if ((SYQzWwPwae.Text.Trim() != "") && DataAccess.DatabaseHelper.HasMatchingRows(StringResources.StringDecoder.Get2(-(575268988) ^ -575368260), StringResources.StringDecoder.Get2(754567884 << 3 ^ 1741476368), SYQzWwPwae.Text.Trim(), StringResources.StringDecoder.Get2(~1463199591 ^ -1463034650), SYQzWwPwae.Text.Trim(), StringResources.StringDecoder.Get2(-831825376 - 243525480 ^ -1075365570), mBszcOSJQ5))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(-360762021 ^ -361181667);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(-874847825 - 1209823832 ^ -2084989713)))
            {
                if ((Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order))
                {
                    e.PerformDefault = false;
                    if (((aeazuowPYO.Text.Trim() != "") && SYQzWwPwae.Text.Trim() == aeazuowPYO.Text.Trim()) && DataAccess.DatabaseHelper.HasMatchingRows(StringResources.StringDecoder.Get2(168982294 ^ 168882990), StringResources.StringDecoder.Get2(-(575268988) ^ -575351440), aeazuowPYO.Text.Trim(), StringResources.StringDecoder.Get2(unchecked(-180154515 + -2085954049) ^ 2028955922), aeazuowPYO.Text.Trim(), StringResources.StringDecoder.Get2(-125180007 ^ -125195233), mBszcOSJQ5))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(611803538 ^ 611359444);
                        e.ValidateOK = false;
                    }
                    else if ((aeazuowPYO.Text.Trim() != "") && SYQzWwPwae.Text.Trim() == aeazuowPYO.Text.Trim())
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(19266126 ^ 1587355094 ^ 1606360138);
                        e.ValidateOK = false;
                    }
                }
                else
                {
                    e.PerformDefault = false;
                    if ((aeazuowPYO.Text.Trim() != "") && DataAccess.DatabaseHelper.HasMatchingRows(StringResources.StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974211644), StringResources.StringDecoder.Get2(-317707171 ^ -317544403), aeazuowPYO.Text.Trim(), StringResources.StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586378097), aeazuowPYO.Text.Trim(), StringResources.StringDecoder.Get2(-2059506949 >> 3 ^ -257456423), mBszcOSJQ5))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(-1714738866 ^ -1714630136);
                        e.ValidateOK = false;
                    }
                    else if ((aeazuowPYO.Text.Trim() != "") && SYQzWwPwae.Text.Trim() == aeazuowPYO.Text.Trim())
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1811162707);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(-1016654968 + 150238231 ^ -866354255)))
            {
                e.PerformDefault = false;
                if (PufHBHwZYb7.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(48350555 ^ 48567827);
                    e.ValidateOK = false;
                }
                else
                {
                    int num8;
                    if (!int.TryParse(PufHBHwZYb7.Text.Trim(), out num8))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(1876806811 ^ 1876806551);
                        e.ValidateOK = false;
                    }
                    else if (int.Parse(PufHBHwZYb7.Text) < 1)
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(272613072 + -314808875 ^ -42196055);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(-1300382216 ^ -1300610636)))
            {
                e.PerformDefault = false;
                if (spJHBBY9PZB.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(1655987254 ^ 1655738238);
                    e.ValidateOK = false;
                }
                else
                {
                    double num9;
                    if (!double.TryParse(spJHBBY9PZB.Text.Trim(), out num9))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974376200);
                        e.ValidateOK = false;
                    }
                    else if (double.Parse(spJHBBY9PZB.Text) <= 0.0)
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(558172860 ^ 558173616);
                        e.ValidateOK = false;
                    }
                }
            }
            else if ((e.Control.Name == StringResources.StringDecoder.Get2(-1292180926 - -2121180457 ^ 829324033)))
            {
                e.PerformDefault = false;
                if (y5gHBAD6tiG.Text.Trim() == "")
                {
                    e.ErrorString = StringResources.StringDecoder.Get2(-874847825 - 1209823832 ^ -2084914145);
                    e.ValidateOK = false;
                }
                else
                {
                    double num10;
                    if (!double.TryParse(y5gHBAD6tiG.Text.Trim(), out num10))
                    {
                        e.ErrorString = StringResources.StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233492043);
                        e.ValidateOK = false;
                    }
                }
            }
        }

        private static bool IsGreaterThan(string value, string limit)
        {
            double limitValue;
            return double.TryParse(limit, out limitValue) && double.Parse(value) > limitValue;
        }

        private void GroupComboBox_SelectedIndexChanged(object c, EventArgs e)
        {
            if (rlpzGtQfQr.SelectedIndex >= 0)
            {
                this.zedzVgGlS1.Clear();
                miGzlL1rBV.Items.Clear();
                miGzlL1rBV.Text = "";
                Utils.OpenConnection();
                string str = StringResources.StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649995729);
                str = str + this.yjrzx5cce5[rlpzGtQfQr.SelectedIndex].Id.ToString() + StringResources.StringDecoder.Get2(-1436383079 ^ -1436191727);
                if ((Setup.AppConfiguration.SelectedSoftware == ValdaLor.Classes.Constants.Softwares.Order))
                {
                    str = StringResources.StringDecoder.Get2(-914008597 ^ -914183853) + this.yjrzx5cce5[rlpzGtQfQr.SelectedIndex].Id.ToString() + StringResources.StringDecoder.Get2(-1292180926 - -2121180457 ^ 829323889);
                }
                OleDbDataReader reader = new OleDbCommand(str, DataAccess.DatabaseHelper.MainConnection).ExecuteReader();
                while (reader.Read())
                {
                    ProductAddForm.ProductItem item = default(ProductAddForm.ProductItem);
                    item.Id = (int)reader[0];
                    item.Name = reader[1].ToString();
                    this.zedzVgGlS1.Add(item);
                    miGzlL1rBV.Items.Add(item);
                }
                reader.Close();
                DataAccess.DatabaseHelper.MainConnection.Close();
                if (miGzlL1rBV.Items.Count > 0)
                {
                    miGzlL1rBV.SelectedIndex = 0;
                }
            }
        }
    }
}
