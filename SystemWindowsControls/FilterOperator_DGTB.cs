namespace System.Windows.Controls
{
    //MTF-231_MTF-230_MTF-015 Standard filters in datagridtoolbars

    /// <summary>
    /// Filtering operator
    /// </summary>
    public enum FilterOperator_DGTB
    {
        IsLessThan,
        IsLessThanOrEqualTo,
        IsEqualTo,
        IsNotEqualTo,
        IsGreaterThanOrEqualTo,
        IsGreaterThan,
        /// <summary>
        /// StartsWith, EndsWith and Contains call string methods, so they apply only to string
        /// columns.
        /// </summary>
        StartsWith,
        EndsWith,
        Contains,
        /// <summary>
        /// Only the members with a case in DataGridToolBar.FilterFce produce a condition.
        /// </summary>
        IsContainedIn
    }
}
