namespace ValdaLor.Controls
{
    /// <summary>
    /// شیوه یافتن نوشته کاربر در گزینه های EasyCompletionToolStripComboBox
    /// </summary>
    public enum StringMatchingMethod
    {
        NoWildcards,
        UseWildcards,
        UseRegexs
    }
}
