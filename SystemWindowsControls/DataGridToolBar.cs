/*
 * Filters the grid's ICollectionView with a predicate compiled from the toolbar's Filter items.
 * ApplyFiltr writes a readable summary of the conditions into FilterMessage, drops the cached
 * delegate and installs FilterFce as the view's filter. FilterFce builds that delegate lazily from
 * the first row it receives, then, for each row, reads the matching properties, uppercases strings
 * and invokes it. _filter and _afilterParametrs are the state shared between the two methods, so
 * ApplyFiltr must run after Filter changes for the new items to take effect. Loading, submitting
 * and change flags are constant false here.
 */
using System;
using System.Windows.Controls;
using System.Windows.Media;
using System.Reflection;
using System.Linq.Expressions;
using System.ComponentModel;
using System.Windows.Documents;
using System.Windows;
using System.Windows.Automation;
using System.Windows.Controls.Primitives;
using System.Windows.Threading;
using System.Windows.Controls.LangResources;

namespace System.Windows.Controls
{
    /// <summary>
    /// Implementation DataGridToolbar
    /// </summary>
    public class DataGridToolBar : DataGridToolBarBase
    {
        public DataGridToolBar()
        {
            ButtonRefreshVisible = false;
        }

        /// <summary>
        /// Constant false, so this toolbar never reports a load in progress.
        /// </summary>
        public override bool IsLoading
        {
            get { return false; }
        }

        public override bool IsSubmitting
        {
            get { return false; }
        }

        /// <summary>
        /// Compiled lambda with one parameter per Filter item, in Filter order, returning bool;
        /// null means it has not been built since the last ApplyFiltr.
        /// </summary>
        private Delegate _filter = null;
        /// <summary>
        /// Properties resolved from the first filtered row's type, in the same order as the
        /// lambda's parameters; FilterFce reads every row through these.
        /// </summary>
        private PropertyInfo[] _afilterParametrs = null;
       
        /// <summary>
        /// Apply filter
        /// </summary>
        public override void ApplyFiltr()
        {
            #region Set filter
            // Only a collection view has a Filter, so with any other ItemsSource nothing is
            // filtered and the message is left as it was.
            ICollectionView pg = DataGrid.ItemsSource as ICollectionView;
            if (pg == null) return;
            #region View filter
            bool first = true;

            //Filter message
            FilterMessage.Inlines.Clear();

            // Each item adds Title, Mark and Value, joined by the localized "and"; two items might
            // read "Name = SMITH and Age > 30", with the value in black weight.
            foreach (DataGridToolBarFilterItemDef item in this.Filter)
            {
                if (!first)
                {
                    FilterMessage.Inlines.Add(new Run() { Text = " " + LocalizedStrings.DGTB_and + " " } );
                }

                FilterMessage.Inlines.Add(new Run() { Text = item.Title });
                FilterMessage.Inlines.Add(new Run() { Text = " " + item.Mark + " ", Foreground = MessageOperatorBrush }); //← = ≠ < >
                FilterMessage.Inlines.Add(new Run() { Text = item.Value, FontWeight = FontWeights.Black });
                first = false;
            }
            #endregion View filter

            //Set filter
            pg.Filter = null;
            // Clearing the cache before assigning the predicate makes the next FilterFce call
            // compile the current Filter items instead of reusing the old delegate.
            _filter = null;
            pg.Filter = new Predicate<object>(FilterFce);
            #endregion Set filter
        }

        /// <summary>
        /// Filter data
        /// </summary>
        /// <param name="value"></param>
        /// <returns></returns>
        private bool FilterFce(object value_)
        {
            // Stays false, so both the filter value and the row value of string columns are
            // uppercased, making string conditions case-insensitive.
            bool auppercase = false;

            #region Filter definition
            if (_filter == null)
            {
                // The first row's runtime type decides which property each ColumnName maps to.
                Type rowType = value_.GetType();

                _afilterParametrs = new PropertyInfo[Filter.Count];

                int index = -1;
                foreach (var itemf in Filter)
                {
                    index++;

                    //Help variable
                    _afilterParametrs[index] = rowType.GetProperty(itemf.ColumnName);
                    // The item's DataType is overwritten with the property's real type, which then
                    // drives parsing, the constant's type and the string branches below.
                    Filter[index].DataType = _afilterParametrs[index].PropertyType;
                }

                ParameterExpression[] parameters = new ParameterExpression[Filter.Count];
                Expression andExpression = null;

                index = -1;
                foreach (var itemf in Filter)
                {
                    index++;
                    Expression biExpression = null;
                    // One parameter per item, so two items on the same column get separate
                    // parameters, each fed that column's value.
                    parameters[index] = Expression.Parameter(itemf.DataType, "par" + index.ToString());
                    object value = itemf.Value;

                    #region To Upper
                    if (itemf.DataType == typeof(string) && !auppercase)
                    {
                        // Matches the uppercasing applied to row values before the delegate is
                        // invoked.
                        value = ((string)value).ToUpper();
                    }
                    #endregion To Upper

                    #region Convert
                    // Non-string values are parsed with the current culture. A type not in this
                    // list, such as a nullable number or date or a boolean, is converted to its
                    // underlying type.
                    if (itemf.DataType != typeof(string))
                    {
                        // A value that does not parse for the column type, e.g. "abc" for an int
                        // column, lands in the catch below.
                        try
                        {
                            if (itemf.DataType == typeof(byte)) { value = byte.Parse(itemf.Value); }
                            else if (itemf.DataType == typeof(SByte)) { value = SByte.Parse(itemf.Value); }
                            else if (itemf.DataType == typeof(short)) { value = short.Parse(itemf.Value); }
                            else if (itemf.DataType == typeof(int)) { value = int.Parse(itemf.Value); }
                            else if (itemf.DataType == typeof(Int64)) { value = Int64.Parse(itemf.Value); }
                            else if (itemf.DataType == typeof(UInt16)) { value = UInt16.Parse(itemf.Value); }
                            else if (itemf.DataType == typeof(UInt32)) { value = UInt32.Parse(itemf.Value); }
                            else if (itemf.DataType == typeof(UInt64)) { value = UInt64.Parse(itemf.Value); }
                            else if (itemf.DataType == typeof(decimal)) { value = decimal.Parse(itemf.Value); }
                            else if (itemf.DataType == typeof(double)) { value = double.Parse(itemf.Value); }
                            else if (itemf.DataType == typeof(float)) { value = float.Parse(itemf.Value); }
                            else if (itemf.DataType == typeof(DateTime)) { value = DateTime.Parse(itemf.Value); }
                            else { value = Convert.ChangeType(itemf.Value, Nullable.GetUnderlyingType(itemf.DataType) ?? itemf.DataType, null); }
                        }
                        catch
                        {


                            //Filter message
                            FilterMessage.Inlines.Clear();
                            // The summary is replaced by the error text, the view's filter is
                            // removed and this row is rejected; the delegate is not built.
                            FilterMessage.Inlines.Add(new Run() { Text = "Wrong value: " + itemf.Value, Foreground = new SolidColorBrush(Colors.Red) });

                            ICollectionView pg = DataGrid.ItemsSource as ICollectionView;
                            pg.Filter = null;
                            return false;
                        }
                    }
                    #endregion Convert

                    // The constant takes the column's type, nullable included. Equal, NotEqual and
                    // the comparisons need it to match the parameter's type exactly.
                    ConstantExpression cons = Expression.Constant(value, itemf.DataType);
                    switch (itemf.Operator)
                    {
                        case FilterOperator_DGTB.Contains:
                            // The string operators call the instance method on the row value, e.g.
                            // row "SMITH" with Contains "MI" passes.
                            biExpression = Expression.Call(parameters[index], typeof(string).GetMethod("Contains", new Type[] { typeof(string) }), cons);
                            break;
                        case FilterOperator_DGTB.EndsWith:
                            biExpression = Expression.Call(parameters[index], typeof(string).GetMethod("EndsWith", new Type[] { typeof(string) }), cons);
                            break;
                        case FilterOperator_DGTB.StartsWith:
                            biExpression = Expression.Call(parameters[index], typeof(string).GetMethod("StartsWith", new Type[] { typeof(string) }), cons);
                            break;
                        case FilterOperator_DGTB.IsEqualTo:
                            biExpression = Expression.Equal(parameters[index], cons);
                            break;
                        case FilterOperator_DGTB.IsGreaterThan:

                            if (itemf.DataType == typeof(string)) //If string
                            {
                                // Strings have no > operator in expression trees, so CompareTo is
                                // used; row "BETA" against "ALPHA" gives a positive result and
                                // passes.
                                biExpression = Expression.GreaterThan(Expression.Call(parameters[index], typeof(string).GetMethod("CompareTo", new Type[] { typeof(string) }), cons), Expression.Constant(0));
                            }
                            else
                            {
                                biExpression = Expression.GreaterThan(parameters[index], cons);
                            }
                            break;
                        case FilterOperator_DGTB.IsGreaterThanOrEqualTo:

                            if (itemf.DataType == typeof(string)) //If string
                            {
                                biExpression = Expression.GreaterThanOrEqual(Expression.Call(parameters[index], typeof(string).GetMethod("CompareTo", new Type[] { typeof(string) }), cons), Expression.Constant(0));
                            }
                            else
                            {
                                biExpression = Expression.GreaterThanOrEqual(parameters[index], cons);
                            }
                            break;
                        case FilterOperator_DGTB.IsLessThan:

                            if (itemf.DataType == typeof(string)) //If string
                            {
                                // The run of Z characters raises the bound past values that start
                                // with the filter text: with filter "AB", row "ABC" compares below
                                // "ABZZ…" and passes, while "AC" does not.
                                cons = Expression.Constant(value + "ZZZZZZZZZZZZZZ");
                                biExpression = Expression.LessThan(Expression.Call(parameters[index], typeof(string).GetMethod("CompareTo", new Type[] { typeof(string) }), cons), Expression.Constant(0));
                            }
                            else
                            {
                                biExpression = Expression.LessThan(parameters[index], cons);
                            }
                            break;
                        case FilterOperator_DGTB.IsLessThanOrEqualTo:

                            if (itemf.DataType == typeof(string)) //If string
                            {
                                cons = Expression.Constant(value + "ZZZZZZZZZZZZZZ");
                                biExpression = Expression.LessThanOrEqual(Expression.Call(parameters[index], typeof(string).GetMethod("CompareTo", new Type[] { typeof(string) }), cons), Expression.Constant(0));
                            }
                            else
                            {
                                biExpression = Expression.LessThanOrEqual(parameters[index], cons);
                            }
                            break;
                        case FilterOperator_DGTB.IsNotEqualTo:
                            biExpression = Expression.NotEqual(parameters[index], cons);
                            break;
                    }

                    // Items are joined with AndAlso, so a row must meet every condition and
                    // evaluation stops at the first one that fails.
                    if (andExpression == null)
                    {
                        andExpression = biExpression;
                    }
                    else
                    {
                        andExpression = Expression.AndAlso(andExpression, biExpression);
                    }
                }
                // With an empty Filter no expression exists, _filter stays null and every row
                // passes.
                if (andExpression != null)
                {
                    _filter = Expression.Lambda(andExpression, parameters).Compile();
                }
            }
            #endregion Filter definition

            bool ret = true;
            if (_filter != null)
            {

                #region Invoke filter
                // Values are gathered in the same order as the lambda's parameters.
                object[] propertyValues = new object[_afilterParametrs.Length];
                for (int i = 0; i < _afilterParametrs.Length; i++)
                {
                    object propertyValue = _afilterParametrs[i].GetValue(value_, null);
                    // A null in any filtered column rejects the row before the delegate runs, so
                    // even IsNotEqualTo excludes rows with an empty cell.
                    if (propertyValue == null) return false;

                    if (_afilterParametrs[i].PropertyType == typeof(string) && !auppercase)
                    {
                        propertyValue = ((string)propertyValue).ToUpper();
                    }
                    propertyValues[i] = propertyValue;
                }

                // The delegate's parameter types are only known at run time, so it is invoked
                // late-bound with the boxed values and the result unboxed.
                ret = (bool)_filter.DynamicInvoke(propertyValues);
                #endregion Invoke filter

            }
            return ret;
        }





        #region Property Extenders

        /// <summary>
        /// Test if DataContext has changes -- for DatagridBox property extender
        /// </summary>
        public override bool DataHasChanges
        {
            // Constant false, so no pending changes are ever reported for this toolbar.
            get { return false; }
        }

        #endregion Property Extenders
    }
}
