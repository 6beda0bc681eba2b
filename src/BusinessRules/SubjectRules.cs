using DataAccess;
using ValdaLor.Controls;

namespace BusinessRules
{
    /// <summary>Whether a person (tblPersons.py_id) is still free of documents, and so may be deleted.</summary>
    internal static class SubjectRules
    {
        /// <summary>True when no invoice names the person; otherwise says so and returns false.</summary>
        public static bool IsActive(int personId)
        {
            if (!IsLocked(personId))
                return true;
            MessageBoxFa.Show("این شخص در فاکتورها به کار رفته است و حذف نمی شود.", "توجه", MessageBoxFaButtons.OK, MessageBoxFaIcon.Information);
            return false;
        }

        /// <summary>True when an invoice names the person.</summary>
        public static bool IsLocked(int personId)
        {
            bool opened = DatabaseHelper.OpenIfClosed();
            int count = (int)DatabaseHelper.ExecuteScalarQuery("SELECT COUNT(*) FROM Factor WHERE MoshtariId = " + personId);
            DatabaseHelper.CloseIfOpened(opened);
            return count > 0;
        }
    }
}
