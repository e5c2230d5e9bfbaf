using System;
using System.Linq;

namespace System.Windows.Controls
{
    //MTF-231_MTF-230_MTF-015 Standard filters in datagridtoolbars
    public class DataGridToolBarFilterItemDef
    {
        /// <summary>
        /// Title is shown before Mark and Value in the filter message.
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



        /// <summary>
        /// Value of filtered type
        /// </summary>
        public string Value { get; set; }


        /// <summary>
        /// Operator of filter
        /// </summary>
        public FilterOperator_DGTB Operator { get; set; }

        /// <summary>
        /// mark in message
        /// </summary>
        public string Mark { get; set; }
    }
}
