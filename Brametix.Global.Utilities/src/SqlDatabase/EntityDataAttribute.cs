using System;

namespace Brametix.Global.Utilities.SqlDatabase
{
    /// <summary>
    /// Maps a property to a column of the entity's data.
    /// </summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Class, AllowMultiple = false)]
    public sealed class EntityDataAttribute : Attribute
    {
        public EntityDataAttribute(bool isMapped) : this(null, isMapped, -1) { }

        public EntityDataAttribute(string columnName, bool isMapped) : this(columnName, isMapped, -1) { }

        public EntityDataAttribute(string columnName, bool isMapped, int size)
        {
            ColumnName = columnName;
            IsMapped = isMapped;
            Size = size;
        }

        public string ColumnName { get; private set; }

        public bool IsMapped { get; private set; }

        public int Size { get; private set; }
    }
}
