namespace DatabaseMaintenance
{
    /// <summary>A permission row of the old layout, read before it is moved to UserAccess.</summary>
    internal class AccessRecord
    {
        public int Id;
        public int GroupId;
        public string FormName;
    }

    /// <summary>Finds an access form by its tag.</summary>
    internal class AccessFormQuery
    {
        public string FormName;

        public bool MatchesName(ValdaLor.Classes.AccessForm form)
        {
            return form.Tag == FormName;
        }
    }
}
