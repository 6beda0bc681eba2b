/*
 * Reads rows from one query on the shared MainConnection and keeps six text values, each taken
 * from a row whose tested column contains a given text, plus a numeric rate from the row that
 * matches the first test. For each of these values that is non-empty, it runs an update built from
 * the value and the person id. It then reads a scalar to seed a running id and inserts one record
 * per value. Which values get records depends on the number typed in QuantityTextBox. The sixth
 * value is used only when KindComboBox has its first entry selected, and the steps must run in
 * order (read, update, seed, insert) because each step uses values from the one before.
 */
using System;
using System.Windows.Forms;
using ValdaLor.Forms;

namespace EasyFactor.Framework
{
    public partial class PersonAddForm : LocalForm
    {
        /// <summary>
        /// Writes the related records for the person with the given id; personId is put into the
        /// update text and passed to every insert. Utils.OpenConnection is called first and
        /// MainConnection is closed at the end, so nothing else may rely on the connection staying
        /// open after this returns.
        /// </summary>
        private void SaveFactorRecords(int personId)
        {
            ValdaLor.Code.Utils.OpenConnection();
            // Set only when the first test matches; stays 0 otherwise, which makes the third
            // record's amount 0 in the quantity > 2 branch.
            double itemRate = 0;
            // An empty string means "no row matched", and every later step tests for it. If
            // several rows match the same test, the last matching row's value wins.
            String firstItemName = "";
            String secondItemName = "";
            String thirdItemName = "";
            String fourthItemName = "";
            String fifthItemName = "";
            String sixthItemName = "";
            // The query and all column names and search texts come from
            // StringResources.StringDecoder.Get2; the six tests below differ only in those texts.
            System.Data.OleDb.OleDbCommand command = new System.Data.OleDb.OleDbCommand(StringResources.StringDecoder.Get2(unchecked(-831825376 - 243525480) ^ -1074794840), DataAccess.DatabaseHelper.MainConnection);
            System.Data.OleDb.OleDbDataReader reader = command.ExecuteReader();
            // The six tests are independent ifs, not else-ifs, so a single row can fill more than
            // one of the values.
            while (reader.Read())
            {
                if (reader[StringResources.StringDecoder.Get2(545814328 << 4 ^ 143650750)].ToString().Contains(StringResources.StringDecoder.Get2(-1773599382 ^ -1774085832)))
                {
                    firstItemName = reader[StringResources.StringDecoder.Get2(-778106205 ^ -778594597)].ToString();
                    // double.Parse uses the current culture and throws on an empty or non-numeric
                    // field, which aborts the method before any update runs.
                    itemRate = double.Parse(reader[StringResources.StringDecoder.Get2(-1857935498 ^ -1857892798)].ToString());
                }
                if (reader[StringResources.StringDecoder.Get2(-1143144413 << 4 ^ -1109877234)].ToString().Contains(StringResources.StringDecoder.Get2(1473892843 ^ 1473334627)))
                {
                    secondItemName = reader[StringResources.StringDecoder.Get2(-662231444 ^ 1284178963 ^ -1811628537)].ToString();
                }
                if (reader[StringResources.StringDecoder.Get2(1473892843 ^ 1473334741)].ToString().Contains(StringResources.StringDecoder.Get2(-450545538 ^ -449993520)))
                {
                    thirdItemName = reader[StringResources.StringDecoder.Get2(-1691012628 << 6 ^ -851122312)].ToString();
                }
                if (reader[StringResources.StringDecoder.Get2(unchecked(158234570 - -2059050397) ^ -2078176935)].ToString().Contains(StringResources.StringDecoder.Get2(-(-1410287313) ^ 1409800755)))
                {
                    fourthItemName = reader[StringResources.StringDecoder.Get2(unchecked(-1257772556 - 389405695) ^ -1646620275)].ToString();
                }
                if (reader[StringResources.StringDecoder.Get2(1813535847 ^ 1813037145)].ToString().Contains(StringResources.StringDecoder.Get2(-1166804069 ^ -1166317921)))
                {
                    fifthItemName = reader[StringResources.StringDecoder.Get2(564380650 ^ 564879250)].ToString();
                }
                if (reader[StringResources.StringDecoder.Get2(unchecked(-1292180926 - -2121180457) ^ 828447573)].ToString().Contains(StringResources.StringDecoder.Get2(unchecked(336151720 - 614414412) ^ -278752910)))
                {
                    // Captured regardless of KindComboBox; the combo box is checked only when this
                    // value is used.
                    sixthItemName = reader[StringResources.StringDecoder.Get2(-125180007 ^ -125731871)].ToString();
                }
            }
            // The reader must be closed before the same connection runs any other command; an open
            // data reader on the connection blocks further commands.
            reader.Close();
            // Each update is built by joining two Get2 texts with the captured value and personId,
            // so the captured value becomes part of the command text itself.
            if (firstItemName != "")
            {
                command = new System.Data.OleDb.OleDbCommand(StringResources.StringDecoder.Get2(647633421 >> 4 ^ 39927020) + firstItemName + StringResources.StringDecoder.Get2(2121695152 ^ 2122244628) + personId.ToString(), DataAccess.DatabaseHelper.MainConnection);
                command.ExecuteNonQuery();
            }
            if (secondItemName != "")
            {
                command = new System.Data.OleDb.OleDbCommand(StringResources.StringDecoder.Get2(-(-1611020476) ^ 1611572720) + secondItemName + StringResources.StringDecoder.Get2(176115720 ^ 175623596) + personId.ToString(), DataAccess.DatabaseHelper.MainConnection);
                command.ExecuteNonQuery();
            }
            if (thirdItemName != "")
            {
                command = new System.Data.OleDb.OleDbCommand(StringResources.StringDecoder.Get2(-213156707 ^ -213655087) + thirdItemName + StringResources.StringDecoder.Get2(~-837411601 ^ 836861620) + personId.ToString(), DataAccess.DatabaseHelper.MainConnection);
                command.ExecuteNonQuery();
            }
            if (fourthItemName != "")
            {
                command = new System.Data.OleDb.OleDbCommand(StringResources.StringDecoder.Get2(-321811407 ^ -321318531) + fourthItemName + StringResources.StringDecoder.Get2(-1042894586 ^ -1042404190) + personId.ToString(), DataAccess.DatabaseHelper.MainConnection);
                command.ExecuteNonQuery();
            }
            if (fifthItemName != "")
            {
                command = new System.Data.OleDb.OleDbCommand(StringResources.StringDecoder.Get2(2144716526 ^ 2145213346) + fifthItemName + StringResources.StringDecoder.Get2(~-1354994359 ^ 1355484946) + personId.ToString(), DataAccess.DatabaseHelper.MainConnection);
                command.ExecuteNonQuery();
            }

            // The sixth update is skipped unless the first combo box entry (index 0) is selected;
            // with no selection, SelectedIndex is -1 and the update is skipped too.
            if (KindComboBox.SelectedIndex == 0 && sixthItemName != "")
            {
                command = new System.Data.OleDb.OleDbCommand(StringResources.StringDecoder.Get2(537376840 ^ 537863428) + sixthItemName + StringResources.StringDecoder.Get2(2144716526 ^ 2145213258) + personId.ToString(), DataAccess.DatabaseHelper.MainConnection);
                command.ExecuteNonQuery();
            }

            // The scalar seeds the ids given to the inserted records.
            command = new System.Data.OleDb.OleDbCommand(StringResources.StringDecoder.Get2(48350555 ^ 48846995), DataAccess.DatabaseHelper.MainConnection);
            int lastId = 0;
            try
            {
                // If the scalar is DBNull or not an Int32, the cast throws, the empty catch
                // swallows it, and lastId stays 0, so the first insert gets id 1.
                lastId = (Int32)command.ExecuteScalar();
            }
            catch
            {
            }
            int quantity;
            // int.Parse throws on empty or non-numeric text. That exception leaves the method
            // after the updates above have already run and before the connection is closed.
            quantity = int.Parse(QuantityTextBox.Text);
            // Quantity picks which of the first three values get a record. With 0 the first and
            // second get one, with 1 only the second, with 2 only the first, and with more than 2
            // all three. A negative number matches no branch, so only the fourth to sixth inserts
            // run.
            if (quantity == 0)
            {
                if (firstItemName != "")
                {
                    // lastId is raised before each insert, so ids are consecutive. For example, a
                    // scalar of 10 with quantity 0 and the first, second and fourth values set
                    // gives ids 11, 12 and 13.
                    lastId++;
                    command = new System.Data.OleDb.OleDbCommand(StringResources.StringDecoder.Get2(1016879652 >> 6 ^ 16445300), DataAccess.DatabaseHelper.MainConnection);
                    // OleDb binds parameters by position, not by name, so these four AddWithValue
                    // calls must stay in the order the command text expects: id, value, person,
                    // amount.
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(unchecked(1524887398 - 322993393) ^ 1202449785), lastId);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(786820408 ^ 1531673916 ^ 1973817126), firstItemName);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(-303464120 ^ -303314490), personId);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 437626780), 0);
                    command.ExecuteNonQuery();
                }
                if (secondItemName != "")
                {
                    lastId++;
                    command = new System.Data.OleDb.OleDbCommand(StringResources.StringDecoder.Get2(unchecked(-272625645 - -710748309) ^ 437626548), DataAccess.DatabaseHelper.MainConnection);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(1369725996 << 3 ^ -1926594964), lastId);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(-1730860563 ^ -1730300209), secondItemName);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(-1042894586 ^ -1043007096), personId);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(1369725996 << 3 ^ -1926594988), 0);
                    command.ExecuteNonQuery();
                }
            }
            else if (quantity == 1)
            {

                // Only the second value is written for quantity 1. The first is skipped here even
                // when it is non-empty.
                if (secondItemName != "")
                {
                    lastId++;
                    command = new System.Data.OleDb.OleDbCommand(StringResources.StringDecoder.Get2(647633421 >> 4 ^ 39927740), DataAccess.DatabaseHelper.MainConnection);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(493197347 ^ -773045114 ^ -863943767), lastId);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(unchecked(-874847825 - 1209823832) ^ -2085162891), secondItemName);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(-299622970 ^ -299477688), personId);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(2047778793 ^ 2047213789), 0);
                    command.ExecuteNonQuery();
                }

            }
            else if (quantity == 2)
            {
                // For quantity 2, only the first value gets a record, with amount 0.
                if (firstItemName != "")
                {
                    lastId++;
                    command = new System.Data.OleDb.OleDbCommand(StringResources.StringDecoder.Get2(961487082 ^ 961003254), DataAccess.DatabaseHelper.MainConnection);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(-1685278616 ^ -1685835932), lastId);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(~1779643806 ^ -1780198077), firstItemName);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(-929602541 ^ -929747811), personId);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(1138015777 >> 5 ^ 35011269), 0);
                    command.ExecuteNonQuery();
                }
            }
            else if (quantity > 2)
            {
                // For quantity above 2, up to three records are written. Only the third carries a
                // non-zero amount.
                if (firstItemName != "")
                {
                    lastId++;
                    command = new System.Data.OleDb.OleDbCommand(StringResources.StringDecoder.Get2(1016879652 >> 6 ^ 16445300), DataAccess.DatabaseHelper.MainConnection);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(-1166804069 ^ -1166318441), lastId);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(-939854242 ^ -940414596), firstItemName);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(1035180567 ^ 1035063961), personId);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(1249832216 ^ 1249276460), 0);
                    command.ExecuteNonQuery();
                }
                if (secondItemName != "")
                {
                    lastId++;
                    command = new System.Data.OleDb.OleDbCommand(StringResources.StringDecoder.Get2(1615516116 ^ 1614958536), DataAccess.DatabaseHelper.MainConnection);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(-1111184737 ^ -1110690413), lastId);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(-9440286 << 3 ^ -76087246), secondItemName);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(unchecked(-493630174 + 2033355860) ^ 1539576312), personId);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(unchecked(-283428767 + 328521904) ^ 45649445), 0);
                    command.ExecuteNonQuery();
                }
                if (thirdItemName != "")
                {
                    lastId++;
                    command = new System.Data.OleDb.OleDbCommand(StringResources.StringDecoder.Get2(1156651636 ^ 1157203048), DataAccess.DatabaseHelper.MainConnection);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(-583855799 ^ -583299515), lastId);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(997024041 ^ 996539915), thirdItemName);
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(537376840 ^ 537260230), personId);
                    // The amount is the rate times quantity; for example, a rate of 1.5 with
                    // quantity 4 gives 6.0. All other records use 0.
                    command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(1922056601 ^ 1922621101), itemRate * quantity);
                    command.ExecuteNonQuery();
                }
            }

            // The fourth and fifth records are written for any quantity, after the quantity
            // branch, so their ids follow whatever that branch used.
            if (fourthItemName != "")
            {
                lastId++;
                command = new System.Data.OleDb.OleDbCommand(StringResources.StringDecoder.Get2(2047778793 ^ 2047214069), DataAccess.DatabaseHelper.MainConnection);
                command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(1016879652 >> 6 ^ 16445028), lastId);
                command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(-1105873325 ^ -1105385103), fourthItemName);
                command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(-125180007 ^ -125063401), personId);
                command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(-321811407 ^ -321318139), 0);
                command.ExecuteNonQuery();
            }
            if (fifthItemName != "")
            {
                lastId++;
                command = new System.Data.OleDb.OleDbCommand(StringResources.StringDecoder.Get2(unchecked(-1892608876 + -1904521579) ^ 497351989), DataAccess.DatabaseHelper.MainConnection);
                command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(997024041 ^ 996539941), lastId);
                command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(1138015777 >> 5 ^ 35011283), fifthItemName);
                command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(-321811407 ^ -321665857), personId);
                command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(1579309698 ^ 1579861430), 0);
                command.ExecuteNonQuery();
            }


            // The same KindComboBox condition as the sixth update, so the sixth record is inserted
            // only when that update also ran.
            if (KindComboBox.SelectedIndex == 0 && sixthItemName != "")
            {
                lastId++;
                command = new System.Data.OleDb.OleDbCommand(StringResources.StringDecoder.Get2(1922056601 ^ 1922621317), DataAccess.DatabaseHelper.MainConnection);
                command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(-1166804069 ^ -1166318441), lastId);
                command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(1655987254 ^ 1656537876), sixthItemName);
                command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(-1042894586 ^ -1043007096), personId);
                command.Parameters.AddWithValue(StringResources.StringDecoder.Get2(1922056601 ^ 1922621101), 0);
                command.ExecuteNonQuery();
            }



            // The connection is closed only on this normal path; an exception thrown earlier
            // leaves the method before this line.
            DataAccess.DatabaseHelper.MainConnection.Close();
        }
    }
}
