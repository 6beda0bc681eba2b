using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ValdaLor.Classes;

namespace ValdaLor.ToolsUC
{
	/// <summary>
	/// تبدیل واحد: گروه، واحد مبدا و مقصد از جدول UnitConverter
	/// </summary>
	public class UnitConverterTools : UserControl
	{
		private readonly ComboBox cmbGroup = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
		private readonly ComboBox cmbFrom = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
		private readonly ComboBox cmbTo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList };
		private readonly TextBox txtValue = new TextBox { Text = "1", RightToLeft = RightToLeft.No };
		private readonly TextBox txtResult = new TextBox { ReadOnly = true, RightToLeft = RightToLeft.No, BackColor = Color.FromArgb(255, 255, 192) };

		public UnitConverterTools()
		{
			Name = "UnitConverterTools";
			RightToLeft = RightToLeft.Yes;
			Size = new Size(447, 210);
			GroupBox groupBox = new GroupBox { Text = "تبدیل واحد", Dock = DockStyle.Fill };
			string[] captions = { "گروه", "از واحد", "به واحد", "مقدار", "نتیجه" };
			Control[] fields = { cmbGroup, cmbFrom, cmbTo, txtValue, txtResult };
			for (int i = 0; i < fields.Length; i++)
			{
				groupBox.Controls.Add(new Label { Text = captions[i], Bounds = new Rectangle(330, 27 + i * 32, 90, 21) });
				fields[i].Bounds = new Rectangle(24, 24 + i * 32, 290, 21);
				groupBox.Controls.Add(fields[i]);
			}
			Controls.Add(groupBox);
			foreach (UnitGroup group in UnitGroup.UnitGroups)
				cmbGroup.Items.Add(group.Name);
			cmbGroup.SelectedIndexChanged += cmbGroup_SelectedIndexChanged;
			cmbFrom.SelectedIndexChanged += Calculate;
			cmbTo.SelectedIndexChanged += Calculate;
			txtValue.TextChanged += Calculate;
			cmbGroup.SelectedIndex = 0;
		}

		private void cmbGroup_SelectedIndexChanged(object sender, EventArgs e)
		{
			object[] units = UnitConverter.Units[cmbGroup.SelectedIndex].ToArray();
			cmbFrom.Items.Clear();
			cmbFrom.Items.AddRange(units);
			cmbTo.Items.Clear();
			cmbTo.Items.AddRange(units);
			cmbFrom.SelectedIndex = 0;
			cmbTo.SelectedIndex = units.Length > 1 ? 1 : 0;
		}

		private void Calculate(object sender, EventArgs e)
		{
			double value;
			if (cmbFrom.SelectedItem == null || cmbTo.SelectedItem == null
				|| !double.TryParse(PersianCalendarUtilities.PersianFormatting.ConvertToLatinDigits(txtValue.Text), NumberStyles.Float, CultureInfo.InvariantCulture, out value))
			{
				txtResult.Text = "";
				return;
			}
			txtResult.Text = UnitConverter.ConvertString(value, (UnitConverter)cmbFrom.SelectedItem, (UnitConverter)cmbTo.SelectedItem);
		}
	}
}
