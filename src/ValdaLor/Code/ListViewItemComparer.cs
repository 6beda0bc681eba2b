namespace ValdaLor.Code
{
	/// <summary>
	/// Orders ListView rows by the text of one subitem column. When both cells parse as numbers
	/// they are compared as numbers, otherwise as strings, and the result is negated for descending
	/// order.
	/// </summary>
	public class ListViewItemComparer : global::System.Collections.IComparer
	{
		private int sortColumn;

		private bool ascending = true;

		public ListViewItemComparer()
		{
			sortColumn = 0;
		}

		public ListViewItemComparer(int column)
		{
			ascending = true;
			sortColumn = column;
		}

		/// <summary>
		/// Choosing the same column again flips the direction, while a different column starts
		/// ascending. For example, with column 2 ascending, UpdateComparer(2) makes it descending,
		/// and then UpdateComparer(3) sorts column 3 ascending.
		/// </summary>
		public void UpdateComparer(int column)
		{
			if (sortColumn == column)
			{
				ascending = !ascending;
			}
			else
			{
				ascending = true;
			}
			sortColumn = column;
		}

		public int Compare(object x, object y)
		{
			// A null item sorts before any row when ascending and after every row when descending.
			if (x == null && y == null)
			{
				return 0;
			}
			if (x == null)
			{
				if (!ascending)
				{
					return 1;
				}
				return -1;
			}
			if (y == null)
			{
				if (!ascending)
				{
					return -1;
				}
				return 1;
			}
			string text = ((global::System.Windows.Forms.ListViewItem)x).SubItems[sortColumn].Text;
			string text2 = ((global::System.Windows.Forms.ListViewItem)y).SubItems[sortColumn].Text;
			// A trailing minus sign is moved to the front so that a cell such as "12-" parses as
			// -12.
			if (text.Length > 0 && text[text.Length - 1] == '-')
			{
				text = "-" + text.Remove(text.Length - 1);
			}
			if (text2.Length > 0 && text2[text2.Length - 1] == '-')
			{
				text2 = "-" + text2.Remove(text2.Length - 1);
			}
			double result;
			double result2;
			int num;
			// Numbers are compared only when both cells parse. If either fails, the string
			// comparison below is used for the pair.
			if (double.TryParse(text, out result) && double.TryParse(text2, out result2))
			{
				num = -1;
				if (result == result2)
				{
					num = 0;
				}
				else if (result > result2)
				{
					num = 1;
				}
				if (!ascending)
				{
					return num * -1;
				}
				return num;
			}
			// This uses the subitem texts as they are in the list, not the copies whose trailing
			// minus was moved.
			int num2 = string.Compare(((global::System.Windows.Forms.ListViewItem)x).SubItems[sortColumn].Text, ((global::System.Windows.Forms.ListViewItem)y).SubItems[sortColumn].Text);
			if (!ascending)
			{
				return num2 * -1;
			}
			return num2;
		}
	}
	/// <summary>
	/// Holds one numbering pattern: its template, its reset rule code, its starting number, and the
	/// last committed number with the date it was committed. MaxNumber -1 and MaxDate are the
	/// defaults that ReadDB also restores before reading a row.
	/// </summary>
	public class Pattern
	{
		public int ID;

		public string Name;

		public string PatternCode;

		public string ResetCode;

		public int Start;

		public int MaxNumber = -1;

		public global::System.DateTime MaxDate = new global::System.DateTime(2010, 1, 1);

		/// <summary>
		/// ReadDB fills this from MaxNumber, and UpdateNumber copies it back into MaxNumber when a
		/// number is committed.
		/// </summary>
		public int TempNumber = -1;

		public Pattern(int id, string name, string pattern, string reset, int start)
		{
			ID = id;
			Name = name;
			PatternCode = pattern;
			ResetCode = reset;
			Start = start;
		}

		/// <summary>
		/// An id outside 0 to 7 throws IndexOutOfRangeException. GetResetID below maps the same
		/// names back to ids, and any unknown name gives 0.
		/// </summary>
		public static string GetResetString(int id)
		{
			string[] array = new string[8] { "Never", "Yearly", "Quarterly", "Monthly", "Daily", "IdleForFactorItem", "IdleForAll", "IdleForVat" };
			return array[id];
		}

		public static int GetResetID(string str)
		{
			switch (str)
			{
			case "Never":
				return 0;
			case "Yearly":
				return 1;
			case "Quarterly":
				return 2;
			case "Monthly":
				return 3;
			case "Daily":
				return 4;
			case "IdleForFactorItem":
				return 5;
			case "IdleForAll":
				return 6;
			case "IdleForVat":
				return 7;
			}
			return 0;
		}

		/// <summary>
		/// Reads one stored value, splits it into rows and then columns, and applies each row to
		/// the entry in AppConfiguration.Patterns with the same ID. Rows whose ID matches no entry
		/// change nothing.
		/// </summary>
		public static void ReadDB()
		{
			global::ValdaLor.Code.Utils.OpenConnection();
			global::System.Data.OleDb.OleDbCommand oleDbCommand = new global::System.Data.OleDb.OleDbCommand(global::StringResources.StringDecoder.Get2(231472), global::DataAccess.DatabaseHelper.MainConnection);
			global::System.Data.OleDb.OleDbDataReader oleDbDataReader = oleDbCommand.ExecuteReader();
			oleDbDataReader.Read();
			string text = oleDbDataReader["value"].ToString();
			oleDbDataReader.Close();
			global::DataAccess.DatabaseHelper.MainConnection.Close();
			string[] array = text.Split(global::ValdaLor.Code.Utils.SepRows, global::System.StringSplitOptions.RemoveEmptyEntries);
			foreach (string text2 in array)
			{
				string[] array2 = text2.Split(global::ValdaLor.Code.Utils.SepCols, global::System.StringSplitOptions.None);
				int result;
				// The first row with a non-integer ID ends the whole load, so later rows are not
				// applied.
				if (!int.TryParse(array2[0], out result))
				{
					return;
				}
				int num = int.Parse(array2[0]);
				global::ValdaLor.Code.Pattern[] patternsArray = global::Setup.AppConfiguration.Patterns;
				foreach (global::ValdaLor.Code.Pattern pattern in patternsArray)
				{
					if (pattern.ID != num)
					{
						continue;
					}
					pattern.PatternCode = array2[1];
					pattern.ResetCode = array2[2];
					// Start falls back to 1 when the row has only three columns. The saved number
					// and date are read only when the row has exactly six columns, and a date that
					// fails to parse keeps the default.
					pattern.Start = 1;
					if (array2.Length > 3)
					{
						pattern.Start = int.Parse(array2[3]);
					}
					pattern.MaxNumber = -1;
					pattern.MaxDate = new global::System.DateTime(2010, 1, 1);
					if (array2.Length == 6)
					{
						pattern.MaxNumber = int.Parse(array2[4]);
						try
						{
							pattern.MaxDate = global::System.DateTime.Parse(array2[5]);
						}
						catch
						{
						}
					}
					pattern.TempNumber = pattern.MaxNumber;
					break;
				}
			}
		}

		/// <summary>
		/// Writes every pattern as six columns joined by the separators that ReadDB splits on, and
		/// stores the text as a command parameter.
		/// </summary>
		public static void SaveDB()
		{
			string sepCol = global::ValdaLor.Code.Utils.SepCol;
			global::ValdaLor.Code.Utils.OpenConnection();
			string text = "";
			global::ValdaLor.Code.Pattern[] patternsArray = global::Setup.AppConfiguration.Patterns;
			foreach (global::ValdaLor.Code.Pattern pattern in patternsArray)
			{
				if (text != "")
				{
					text += global::ValdaLor.Code.Utils.SepRow;
				}
				text = text + $"{pattern.ID}" + sepCol;
				text = text + pattern.PatternCode + sepCol;
				text = text + pattern.ResetCode + sepCol;
				text = text + $"{pattern.Start}" + sepCol;
				text = text + $"{pattern.MaxNumber}" + sepCol;
				text += pattern.MaxDate.ToString(global::StringResources.StringDecoder.Get2(39566));
			}
			global::System.Data.OleDb.OleDbCommand oleDbCommand = new global::System.Data.OleDb.OleDbCommand(global::StringResources.StringDecoder.Get2(231556), global::DataAccess.DatabaseHelper.MainConnection);
			oleDbCommand.Parameters.AddWithValue("@value", text);
			oleDbCommand.ExecuteNonQuery();
			global::DataAccess.DatabaseHelper.MainConnection.Close();
		}

		/// <summary>
		/// Replaces each placeholder in the template with a zero-padded value. Placeholders
		/// starting with "t" take the year, month and day from the Persian calendar, and the "n"
		/// placeholders take the number. For example, number 42 with "**nnnn**" gives "0042". A
		/// number wider than its padding is not cut, so 123456 with "**nn**" gives "123456".
		/// </summary>
		public static string GetFactorNumber(global::System.DateTime dt, int number, string pat)
		{
			string[] patterns = new string[16]
			{
				"**yy**", "**yyyy**", "**mm**", "**dd**", "**tyy**", "**tyyyy**", "**tmm**", "**tdd**", "**nn**",
				"**nnn**", "**nnnn**", "**nnnnn**", "**nnnnnn**", "**nnnnnnn**", "**nnnnnnnn**", "**nnnnnnnnn**"
			};
			global::System.Globalization.PersianCalendar persianCalendar = new global::System.Globalization.PersianCalendar();
			string[] replacements = new string[16]
			{
				(dt.Year % 100).ToString("00"),
				dt.Year.ToString("0000"),
				dt.Month.ToString("00"),
				dt.Day.ToString("00"),
				(persianCalendar.GetYear(dt) % 100).ToString("00"),
				persianCalendar.GetYear(dt).ToString("0000"),
				persianCalendar.GetMonth(dt).ToString("00"),
				persianCalendar.GetDayOfMonth(dt).ToString("00"),
				number.ToString("00"),
				number.ToString("000"),
				number.ToString("0000"),
				number.ToString("00000"),
				number.ToString("000000"),
				number.ToString("0000000"),
				number.ToString("00000000"),
				number.ToString("000000000")
			};
			string text = pat;
			for (int i = 0; i < patterns.Length; i++)
			{
				text = text.Replace(patterns[i], replacements[i]);
			}
			return text;
		}

		/// <summary>
		/// Finds the array index of the pattern with this ID, and falls back to index 0 if none
		/// matches. It then commits TempNumber as MaxNumber with today's date and saves every
		/// pattern.
		/// </summary>
		public static void UpdateNumber(global::ValdaLor.Classes.Constants.FactorPatterns pat)
		{
			int id = 0;
			global::ValdaLor.Code.Pattern[] array = global::Setup.AppConfiguration.Patterns;
			for (int i = 0; i < array.Length; i++)
			{
				if (array[i].ID == (int)pat)
				{
					id = i;
					break;
				}
			}
			global::Setup.AppConfiguration.Patterns[id].MaxNumber = global::Setup.AppConfiguration.Patterns[id].TempNumber;
			global::Setup.AppConfiguration.Patterns[id].MaxDate = global::System.DateTime.Today;
			SaveDB();
		}
	}
}
