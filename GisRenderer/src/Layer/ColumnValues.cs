/*
 * Describes how one attribute column is shown: a display alias, a visibility flag, two option
 * flags, the column's .NET type, and an owned list of allowed values, each with its own alias and
 * default flag. Callers fill Values through the list the getter returns, since there is no setter.
 * GetValueAlias and GetDefaultValue both scan that list from its start. Clone produces a copy
 * whose settings and entry list are separate from the original's.
 */
using System;
using System.Collections.Generic;
using DataProvider.Features;

namespace GisRenderer.Layer
{
    public class ColumnValues : ICloneable
    {
        private string m_alias;
        private Type m_columnType;
        private bool m_OnlyList;
        private bool m_useValueAliases = false;
        private bool m_visible = true;
        /// <summary>
        /// Created with the object and never replaced, so the Values getter returns the same list
        /// every time, and callers change that list directly.
        /// </summary>
        private IList<ColumnValue> m_values = new List<ColumnValue>();

        public ColumnValues()
        {
        }
        public ColumnValues(Type columnType, string alias)
        {
            ColumnType = columnType;
            Alias = alias;
        }
        public ColumnValues(Type columnType, string alias, bool visible)
        {
            ColumnType = columnType;
            Alias = alias;
            Visible = visible;
        }
        public ColumnValues(Type columnType, bool visible)
        {
            ColumnType = columnType;
            Visible = visible;
        }
        /// <summary>
        /// Only the column's DataType is taken. The column's name is not copied into Alias, which
        /// stays null here.
        /// </summary>
        public ColumnValues(FeatureDataColumn column, bool visible)
        {
            ColumnType = column.DataType;
            Visible = visible;
        }
        public ColumnValues(FeatureDataColumn column, string alias, bool visible)
        {
            ColumnType = column.DataType;
            Alias = alias;
            Visible = visible;
        }
        public string Alias
        {
            get
            {
                return m_alias;
            }
            set
            {
                m_alias = value;
            }
        }
        public bool Visible
        {
            get
            {
                return m_visible;
            }
            set
            {
                m_visible = value;
            }
        }
        public bool OnlyList
        {
            get
            {
                return m_OnlyList;
            }
            set
            {
                m_OnlyList = value;
            }
        }
        public bool UseValueAliases
        {
            get
            {
                return m_useValueAliases;
            }
            set
            {
                m_useValueAliases = value;
            }
        }
        public Type ColumnType
        {
            get
            {
                return m_columnType;
            }
            set
            {
                m_columnType = value;
            }
        }
        /// <summary>
        /// Returns the alias of the first entry whose Value equals the argument after
        /// Convert.ChangeType turns it into the argument's runtime type. For example, an entry
        /// holding the int 5 matches a cell value of 5L because it is first converted to long. The
        /// result is null for a null or DBNull argument, when no entry matches, or when a
        /// conversion or comparison throws; a throw also ends the scan at that entry. Entries with
        /// a null Value are passed over.
        /// </summary>
        public string GetValueAlias(object value)
        {
            if (value == null || value is DBNull)
            {
                return null;
            }
            try
            {
                foreach (ColumnValue cv in Values)
                {
                    if (cv.Value != null)
                    {
                        if (Convert.ChangeType(cv.Value, value.GetType()).Equals(value))
                        {
                            return cv.Alias;
                        }
                    }
                }
            }
            catch (Exception e)
            {
            }
            return null;
        }

        /// <summary>
        /// Returns the Value of the first entry flagged Default, so when several are flagged only
        /// the earliest counts. Returns null when none is flagged or the list is empty.
        /// </summary>
        public object GetDefaultValue()
        {
            foreach (ColumnValue cv in Values)
            {
                if (cv.Default)
                {
                    return cv.Value;
                }
            }
            return null;
        }

        public IList<ColumnValue> Values
        {
            get
            {
                return m_values;
            }
        }
        #region ICloneable Members

        /// <summary>
        /// Builds a new instance with the parameterless constructor and copies every setting. It
        /// then fills the new list with clones of each entry, so adding or removing entries on one
        /// copy leaves the other untouched.
        /// </summary>
        public object Clone()
        {
            ColumnValues res = new ColumnValues();
            res.Alias = Alias;
            res.ColumnType = ColumnType;
            res.OnlyList = OnlyList;
            res.UseValueAliases = UseValueAliases;
            res.Visible = Visible;
            foreach (ColumnValue cv in Values)
            {
                res.Values.Add(cv.Clone() as ColumnValue);
            }
            return res;
        }

        #endregion

        public class ColumnValue : ICloneable
        {
            private string m_alias;
            private object m_Value;
            private bool m_Default;
            public ColumnValue()
            {
            }
            public ColumnValue(object value, string alias, bool isDefault)
            {
                Value = value;
                Alias = alias;
                Default = isDefault;
            }
            public string Alias
            {
                get
                {
                    return m_alias;
                }
                set
                {
                    m_alias = value;
                }
            }
            public object Value
            {
                get
                {
                    return m_Value;
                }
                set
                {
                    m_Value = value;
                }
            }
            /// <summary>
            /// Стандартное значение ячейки
            /// </summary>
            public bool Default
            {
                get
                {
                    return m_Default;
                }
                set
                {
                    m_Default = value;
                }
            }
            #region ICloneable Members
            /// <summary>
            /// Copies the three fields. Value is assigned by reference, so a mutable object held
            /// there is shared between the original and the clone.
            /// </summary>
            public object Clone()
            {
                ColumnValue cv = new ColumnValue();
                cv.Alias = Alias;
                cv.Default = Default;
                cv.Value = Value;
                return cv;
            }
            #endregion
        }
    }
}
