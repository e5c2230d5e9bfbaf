using System;
using System.Linq;

namespace System.Windows.Controls
{
    /// <summary>
    /// Filterable item in datagrid.
    /// </summary>
    public class DataGridToolBarFilterItem
    {
        public string Title { get; set; }
        /// <summary>
        /// This must name a public property of the row type. DataGridToolBar looks it up with
        /// GetProperty.
        /// </summary>
        public string ColumnName { get; set; } //DataGrid column name

    }

    //MTF-231_MTF-230_MTF-015 Standard filters in datagridtoolbars
    public class DataGridToolBarFilterItemInternal
    {
        /// <summary>
        /// This is the display text shown for the column.
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// name of the column in Datagrid that defines the filtered type
        /// </summary>
        public string ColumnName { get; set; }
        
        /// <summary>
        /// Type of filtered data set from Colunm[ColumnName]
        /// </summary>
        public Type DataType { get; set; }
    }
}
