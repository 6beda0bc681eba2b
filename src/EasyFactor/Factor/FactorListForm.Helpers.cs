/*
 * Helpers for the factor list form: one method tests whether an SMS section matches the form's
 * documentType, and two holder classes pair the form with a factorListView column index so a
 * CustomShow can be matched against that column's header text.
 */
using System;
using ValdaLor;
using System.Web;
using System.Windows.Forms;
using ValdaLor.Classes;
using ValdaLor.Forms;
using System.Management;


namespace EasyFactor.Factor
{
    public partial class FactorListForm : ValdaLor.Forms.LocalForm
    {
        private bool MatchesDocumentType(ValdaLor.Code.SMSSection c)
        {
            // The mapped section is cast to int because sections are matched by numeric ID.
            return c.ID == (int)DataAccess.DatabaseHelper.ToSmsSection(documentType);
        }

        private sealed class FilterState
        {
            public FactorListForm Form;
            public int ColumnIndex;
            public Predicate<CustomShow> Filter;

            internal bool MatchesColumnName(CustomShow cs)
            {
                // The header text is read on each call, so ColumnIndex must stay a valid column
                // index.
                return cs.ColumnNameFa == Form.factorListView.Columns[ColumnIndex].Text;
            }
        }

        private sealed class ColumnRemovalState
        {
            public FactorListForm Form;
            public int ColumnIndex;
            public Predicate<CustomShow> Filter;

            internal bool MatchesColumnName(CustomShow cs)
            {
                return cs.ColumnNameFa == Form.factorListView.Columns[ColumnIndex].Text;
            }
        }
    }
}
