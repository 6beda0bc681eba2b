/*
 * Matches person entries against the name combo box text or against an integer column of the
 * current database reader row.
 */
using System.Data.OleDb;
using System.Windows.Forms;
using ValdaLor.Controls;
using ValdaLor.Forms;

namespace EasyFactor.Framework
{
    public partial class PersonAddForm : LocalForm
    {
        private struct PersonItem
        {
            public int Id;
            public string Name;
            public int Number;

            /// <summary>
            /// Returning Name makes list controls display each entry by its name.
            /// </summary>
            public override string ToString()
            {
                return Name;
            }
        }

        private bool MatchesSelectedName(PersonAddForm.PersonItem c)
        {
            return c.Name == nameComboBox.Text;
        }
        private sealed class IdRowMatcher
        {
            public OleDbDataReader Reader;

            internal bool MatchesId(PersonItem x)
            {
                // Parses the column on every call, so a non-numeric value throws FormatException;
                // Reader must be set and positioned on a row.
                return x.Id == int.Parse(Reader[StringResources.StringDecoder.Get2(unchecked(1171668362 + 620960528) ^ 1792666728)].ToString());
            }
        }
    }
}
