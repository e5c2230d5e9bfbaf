// Stand-in for Entity Framework 4's entity base classes and mapping attributes
// (System.Data.Objects.DataClasses): only what the generated entities of the model use.
using System.ComponentModel;

namespace System.Data.Objects.DataClasses
{
    /// <summary>
    /// Names the conceptual entity type of a class. Name is also the table of its rows in the store.
    /// </summary>
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class EdmEntityTypeAttribute : Attribute
    {
        public string NamespaceName { get; set; }

        public string Name { get; set; }
    }

    /// <summary>
    /// Marks a property that maps to a column of the same name.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property)]
    public sealed class EdmScalarPropertyAttribute : Attribute
    {
        public bool EntityKeyProperty { get; set; }

        public bool IsNullable { get; set; }
    }

    /// <summary>
    /// Base of entities: reports property changes and checks values against the model.
    /// </summary>
    public abstract class StructuralObject : INotifyPropertyChanging, INotifyPropertyChanged
    {
        public event PropertyChangingEventHandler PropertyChanging;

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual void ReportPropertyChanging(string property)
        {
            if (this.PropertyChanging != null)
            {
                this.PropertyChanging(this, new PropertyChangingEventArgs(property));
            }
        }

        protected virtual void ReportPropertyChanged(string property)
        {
            if (this.PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(property));
            }
        }

        protected internal static T SetValidValue<T>(T value)
        {
            return value;
        }

        /// <summary>
        /// Returns the value; a null value for a column that is not nullable throws.
        /// </summary>
        protected internal static string SetValidValue(string value, bool isNullable)
        {
            if (value == null && !isNullable)
            {
                throw new ConstraintException("This property cannot be set to a null value.");
            }
            return value;
        }
    }

    public abstract class EntityObject : StructuralObject
    {
    }
}
