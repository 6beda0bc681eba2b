/*
 * Saves the person form to the database after validation. It either inserts a new row under a
 * freshly computed number or updates the row for the current personId. It then copies an optional
 * image file named after that number. Both branches fill an OleDbCommand with the same sequence of
 * trimmed control values, the selected group's Id, the current user's ID and three optional dates,
 * using MainConnection, which is opened first and closed after the write. For the Salary,
 * SalaryPlus and AS software choices, factor records are also saved before the dialog closes with
 * OK.
 */
using System;
using System.IO;
using System.Data.OleDb;
using System.Windows.Forms;
using ValdaLor.Forms;
using StringDecoder = StringResources.StringDecoder;

namespace EasyFactor.Framework
{
	public partial class PersonAddForm : LocalForm
	{
		/// <summary>
		/// Click handler for the save button. personId is form state: zero selects the insert path,
		/// and any other value selects the update path for that person.
		/// </summary>
		private void SaveButtonClick(object sender, EventArgs e)
		{

			// If validation fails, nothing is written and the form stays open, so the user can
			// correct the inputs and click again.
			if (FormValidator.Validate())
			{
				// Maps the combo box position to a group Id, so PersonGroups must hold the groups
				// in the same order as the combo box items.
				int iGroup = PersonGroups[categoryComboBox.SelectedIndex].Id;
                // Opens the shared connection that every command below uses; it is closed again
                // once the insert or update has run.
                ValdaLor.Code.Utils.OpenConnection();
				// A personId of zero means this person has not been saved yet, so a new number is
				// generated and a row inserted.
				if (personId == 0)
				{
					#region new Person
					// The scalar result of this command, plus one, becomes the new person's
					// number.
					OleDbCommand cmd = new OleDbCommand(StringDecoder.Get2(-1111184737 ^ -1111059923), DataAccess.DatabaseHelper.MainConnection);
					// Starting value kept when the scalar query fails. For example, if
					// ExecuteScalar returns null or DBNull, the int cast throws, the empty catch
					// swallows it, and the first person gets number 1.
					int number = 1;
					try
					{
						// If the scalar is 41, the new person is saved as number 42.
						number = (int)cmd.ExecuteScalar() + 1;
					}
					catch
					{

					}
					// The insert command. OleDb binds parameters by position, not by name, so the
					// order of the AddWithValue calls below must match the order of the
					// placeholders in this command text.
					cmd = new OleDbCommand(StringDecoder.Get2(~1779643806 ^ -1779527163), DataAccess.DatabaseHelper.MainConnection);
					// The computed number goes first, ahead of every form value.
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1308798499 ^ 1308681901), number);
					// Each text value is trimmed, so surrounding spaces are dropped and an empty
					// box is sent as an empty string rather than null.
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1775675355 >> 2 ^ 444044506), codeTextBox.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(1442243195 - 1757296268) ^ -314907829), FieldBox02.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-(-1410287313)) ^ 1410169785), firstNameTextBox.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1579309698 ^ 1579160126), FieldBox04.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1308798499 ^ 1308681975), FieldBox05.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(168982294 ^ 168837094), FieldBox06.Text.Trim());
					// The group Id is sent as an int rather than as combo box text.
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-939854242 ^ -939995874), iGroup);
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1369725996 << 3 ^ -1927239574), FieldBox07.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866529603), FieldBox08.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-609808427 + 1683974125) ^ 1074019968), referenceTextBox.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-(575268988)) ^ -575381784), FieldBox10.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(997024041 ^ 997140655), FieldBox11.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866529741), FieldBox12.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278379122), FieldBox13.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1579309698 ^ 1579160438), FieldBox14.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-583855799 ^ -583967917), postalCodeTextBox.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(2121695152 ^ 2121545200), FieldBox16.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-493630174 + 2033355860) ^ 1539597682), memberCodeTextBox.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(~1463199591 ^ -1463065122), surnameTextBox.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-215354698 ^ -215238422), FieldBox19.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-2025282747 ^ -2025133625), KindComboBox.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-450545538 ^ -450399524), QuantityTextBox.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2084821527), FieldBox20.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(~1463199591 ^ -1463086470), FieldBox21.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(774274464 ^ 774125222), FieldBox22.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-317707171 ^ -317560967), FieldBox23.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(272613072 + -314808875) ^ -42045471), FieldBox24.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-(1193992742)) ^ -1193847120), FieldBox25.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-317707171 ^ -317560865), FieldBox26.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(580859302 ^ 580746810), FieldBox27.Text.Trim());
					// The ID of the logged-in user is stored with the row, between the values of
					// FieldBox27 and FieldBox28.
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1555794134 ^ 1555678056), ValdaLor.Classes.User.CurrentUser.ID);
					cmd.Parameters.AddWithValue(StringDecoder.Get2(580859302 ^ 580746870), FieldBox28.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(913758866 << 1 ^ 1827667676), FieldBox29.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1891894455 << 1 ^ -511031988), FieldBox30.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(69192852 ^ 1312474285 ^ 1244087409), FieldBox31.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1138015777 >> 5 ^ 35449243), FieldBox32.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-1983931323 - 1661242326) ^ 649682153), FieldBox33.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1138015777 >> 5 ^ 35449169), FieldBox34.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1615516116 ^ 1615378156), FieldBox35.Text.Trim());
					// An unset date picker has a null Value, so a fixed DateTime is bound instead
					// and the placeholder keeps its position in the sequence.
					if (!DatePicker01.Value.HasValue)
					{
						// The same fixed date is used for all three optional dates, in both the
						// insert and the update branch.
						DateTime na = new DateTime(1900, 1, 1);
						cmd.Parameters.AddWithValue(StringDecoder.Get2(168982294 ^ 168824910), na);
					}
					else
					{
						// A set date is bound as its underlying DateTime.
						cmd.Parameters.AddWithValue(StringDecoder.Get2(1369725996 << 3 ^ -1927248328), DatePicker01.Value.Value);
					}
					cmd.Parameters.AddWithValue(StringDecoder.Get2(~1463199591 ^ -1463074846), FieldBox36.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-1436383079 ^ -1436487935), FieldBox37.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-1681907950 ^ -767197099 ^ 1233647751), FieldBox38.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(176115720 ^ 175978466), FieldBox39.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1757448018 >> 5 ^ 54815786), FieldBox40.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-1569888118 ^ -1569783632), FieldBox41.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1473892843 ^ 1474017667), FieldBox42.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(961487082 ^ 961366114), FieldBox43.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1579309698 ^ 1579168298), extraNumberBox.Text.Trim());
					// The second optional date follows the same rule as the first one.
					if (!DatePicker02.Value.HasValue)
					{
						DateTime na = new DateTime(1900, 1, 1);
						cmd.Parameters.AddWithValue(StringDecoder.Get2(1061460707 ^ 1061614125), na);
					}
					else
					{
						cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-1292180926 - -2121180457) ^ 829157285), DatePicker02.Value.Value);
					}
					// The third optional date is handled the same way, and it comes before the
					// last three text fields.
					if (!DatePicker03.Value.HasValue)
					{
						DateTime na = new DateTime(1900, 1, 1);
						cmd.Parameters.AddWithValue(StringDecoder.Get2(-583855799 ^ -583960133), na);
					}
					else
					{
						cmd.Parameters.AddWithValue(StringDecoder.Get2(1615516116 ^ 1615378726), DatePicker03.Value.Value);
					}
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792742436), FieldBox45.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(102974910 ^ 102828390), FieldBox46.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(102974910 ^ 102837420), FieldBox47.Text.Trim());
					// Runs the insert. If it throws, the lines below do not run, so neither the
					// image copy nor the personId change happens.
					cmd.ExecuteNonQuery();
					// An empty ImagePath means no image was picked, and the copy is skipped.
					if (ImagePath != "")
					{
						// Copies the chosen image into the application directory under a name
						// built from a prefix, the new number and a suffix. The true argument
						// overwrites a file that already has that name.
						File.Copy(ImagePath, Setup.AppConfiguration.AppDirectory
						+ StringDecoder.Get2(1249832216 ^ 1249277666) + number.ToString() + StringDecoder.Get2(-1550428689 << 3 ^ 481380634), true);
					}
					// Storing the new number switches the form to update mode. A second save then
					// updates this row instead of inserting a duplicate, and SaveFactorRecords
					// below gets the real id.
					personId = number;
					#endregion
				}
				else
				{
					#region update person
					// The update command binds positionally too, with the same field order as the
					// insert but without the leading number.
					OleDbCommand cmd = new OleDbCommand(StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278370960), DataAccess.DatabaseHelper.MainConnection);
					// The parameter sequence mirrors the insert branch value for value, so a field
					// added to one branch needs the same position in the other.
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-1400541911 ^ -1400418299), codeTextBox.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(623854418 - 554834378) ^ 69165356), FieldBox02.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-1143144413 << 4 ^ -1110294696), firstNameTextBox.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-1042894586 ^ -1043007046), FieldBox04.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2077532749), FieldBox05.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1061460707 ^ 1061605907), FieldBox06.Text.Trim());
					// The group Id from the combo box selection is bound as an int here as well.
					cmd.Parameters.AddWithValue(StringDecoder.Get2(168982294 ^ 168840278), iGroup);
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1460697061 ^ -1635370403 ^ -913046350), FieldBox07.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(564380650 ^ 564234952), FieldBox08.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-1292180926 - -2121180457) ^ 829148713), referenceTextBox.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-1105873325 ^ -1105723585), FieldBox10.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(720940510 ^ 721085528), FieldBox11.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(493197347 ^ -773045114 ^ -863267575), FieldBox12.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(450612300 + -1010098139) ^ -559635037), FieldBox13.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-939854242 ^ -939999318), FieldBox14.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(176115720 ^ 175970834), postalCodeTextBox.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974262340), FieldBox16.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-914008597 ^ -913872401), memberCodeTextBox.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(623854418 - 554834378) ^ 69145806), surnameTextBox.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586428755), FieldBox19.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-859474929 - 1849213696) ^ 1586428813), KindComboBox.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1473892843 ^ 1474009929), QuantityTextBox.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-1436383079 ^ -1436499417), FieldBox20.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(969334008 ^ 969184794), FieldBox21.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-317707171 ^ -317560997), FieldBox22.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-1111184737 ^ -1111039557), FieldBox23.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-493630174 + 2033355860) ^ 1539576370), FieldBox24.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1016879652 >> 6 ^ 15743490), FieldBox25.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792742168), FieldBox26.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(754567884 << 3 ^ 1741430268), FieldBox27.Text.Trim());
					// The current user's ID is bound here too, in the same relative position as in
					// the insert.
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-1292180926 - -2121180457) ^ 829148373), ValdaLor.Classes.User.CurrentUser.ID);
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1527906438 ^ 1527794518), FieldBox28.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1876806811 ^ 1876920163), FieldBox29.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1275408909 ^ 1275559471), FieldBox30.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1813535847 ^ 1813647407), FieldBox31.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(493197347 ^ -773045114 ^ -863268657), FieldBox32.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-(434801405)) ^ -434685563), FieldBox33.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-(-1410287313)) ^ 1410140785), FieldBox34.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-804649988 >> 5 ^ -25020633), FieldBox35.Text.Trim());
					// Missing dates fall back to the same fixed DateTime as in the insert branch.
					if (!DatePicker01.Value.HasValue)
					{
						DateTime na = new DateTime(1900, 1, 1);
						cmd.Parameters.AddWithValue(StringDecoder.Get2(1555794134 ^ 1555689358), na);
					}
					else
					{
						cmd.Parameters.AddWithValue(StringDecoder.Get2(825172446 ^ 825050758), DatePicker01.Value.Value);
					}
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-1206498048 ^ -1206637958), FieldBox36.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-1206498048 ^ -1206637928), FieldBox37.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 438263656), FieldBox38.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-1016654968 + 150238231) ^ -866525067), FieldBox39.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(720940510 ^ 721077710), FieldBox40.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(754567884 << 3 ^ 1741438554), FieldBox41.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-778106205 ^ -778214709), FieldBox42.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(-360762021 ^ -360882733), FieldBox43.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1061460707 ^ 1061614155), extraNumberBox.Text.Trim());
					if (!DatePicker02.Value.HasValue)
					{
						DateTime na = new DateTime(1900, 1, 1);
						cmd.Parameters.AddWithValue(StringDecoder.Get2(-795374883 ^ -795483629), na);
					}
					else
					{
						cmd.Parameters.AddWithValue(StringDecoder.Get2(611803538 ^ 611649884), DatePicker02.Value.Value);
					}
					if (!DatePicker03.Value.HasValue)
					{
						DateTime na = new DateTime(1900, 1, 1);
						cmd.Parameters.AddWithValue(StringDecoder.Get2(786820408 ^ 1531673916 ^ 1974270198), na);
					}
					else
					{
						cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-(434801405)) ^ -434692623), DatePicker03.Value.Value);
					}
					cmd.Parameters.AddWithValue(StringDecoder.Get2(176115720 ^ 175971510), FieldBox45.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(unchecked(-(-1410287313)) ^ 1410140681), FieldBox46.Text.Trim());
					cmd.Parameters.AddWithValue(StringDecoder.Get2(1473892843 ^ 1474017529), FieldBox47.Text.Trim());
					// personId is added last, after every field value, so it must match the final
					// placeholder of the update text.
					cmd.Parameters.AddWithValue(StringDecoder.Get2(558172860 ^ 558318130), personId);
					// Runs the update. If it throws, the image copy below is skipped.
					cmd.ExecuteNonQuery();
					if (ImagePath != "")
					{
						// Overwrites the stored image for this person when a new one was chosen.
						// The name is built from personId, just as the insert builds it from the
						// new number.
						File.Copy(ImagePath, Setup.AppConfiguration.AppDirectory
						+ StringDecoder.Get2(-1143144413 << 4 ^ -1109878326) + personId.ToString() + StringDecoder.Get2(1369725996 << 3 ^ -1927215358), true);
					}
					#endregion
				}
				// Closes the shared connection after either branch. Anything further that needs
				// the database must open it again.
				DataAccess.DatabaseHelper.MainConnection.Close();
			 // Factor records are saved only for these three software selections. For other
			 // selections the person row alone is saved.
			 if (Setup.AppConfiguration.SelectedSoftware
				== ValdaLor.Classes.Constants.Softwares.Salary
				|| Setup.AppConfiguration.SelectedSoftware
				== ValdaLor.Classes.Constants.Softwares.SalaryPlus
					|| Setup.AppConfiguration.SelectedSoftware
				== ValdaLor.Classes.Constants.Softwares.AS)
			{
					// The factor records are saved only when the form shows more than two detail
					// tabs.
					if (detailTabs.TabCount > 2)
					{
						// Receives the number just inserted, or the existing id, because personId
						// was updated in the insert branch.
						SaveFactorRecords(personId);
					}
				}
				// Closing with DialogResult.OK tells a caller that used ShowDialog that the save
				// went through.
				base.DialogResult = DialogResult.OK;
				base.Close();
			}
		}
	}
}
