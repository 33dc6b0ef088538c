/*
 * Describes one named column for building data access commands. Each DataAccessProperty pairs a
 * column name with a role and an optional value: the role says whether the column is data or key
 * for an insert, data or key for an update, or key for a delete. DataAccessPropertyCollection
 * keeps an ordered list of these items on top of CollectionBase, so callers add, find and index
 * them without casting.
 */
using System;
using System.Collections;

namespace Branonor.ElsaLix.Business
{
    /// <summary>
    /// Represents a single property used when building data access commands
    /// </summary>
    public class DataAccessProperty
    {
        /// <summary>
        /// Column name, role and value; all three can still be changed after construction through
        /// the properties below.
        /// </summary>
        protected string name;
        protected DataAccessPropertyType propertyType;
        protected object propertyValue;

        /// <summary>
        /// The kinds of data access property
        /// </summary>
        public enum DataAccessPropertyType
        {
            /// <summary>
            /// Numbering starts at 1, so the default value 0 of an unset field matches none of the
            /// named roles.
            /// </summary>
            InsertData = 1,
            InsertKey = 2,
            UpdateData = 3,
            UpdateKey = 4,
            DeleteKey = 5
        }

        /// <summary>
        /// Leaves propertyValue null; a value can be supplied later through PropertyValue.
        /// </summary>
        public DataAccessProperty(string name, DataAccessPropertyType propertyType)
        {
            this.propertyType = propertyType;
            this.name = name;
        }

        public DataAccessProperty(string name, DataAccessPropertyType propertyType, object propertyValue)
        {
            this.propertyType = propertyType;
            this.name = name;
            this.propertyValue = propertyValue;
        }

        /// <summary>
        /// Row Accessor methods
        /// </summary>
        public object PropertyValue
        {
            get
            {
                return this.propertyValue;
            }
            set
            {
                this.propertyValue = value;
            }
        }
        public string Name
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
        public DataAccessPropertyType PropertyType
        {
            get
            {
                return this.propertyType;
            }
            set
            {
                this.propertyType = value;
            }
        }
    }

    /// <summary>
    /// A strongly typed collection of data access properties
    /// </summary>
    public class DataAccessPropertyCollection : CollectionBase
    {
        public DataAccessPropertyCollection()
        {
        }

        public DataAccessProperty this[int index]
        {
            get
            {
                // Items go in through the typed Add, Insert and setter, so the cast back to
                // DataAccessProperty is expected to hold.
                return (DataAccessProperty)List[index];
            }
            set
            {
                List[index] = value;
            }
        }

        /// <summary>
        /// Duplicates are accepted. Remove, Contains and IndexOf match items by equality, which for
        /// DataAccessProperty is reference equality because the class does not override Equals.
        /// </summary>
        public void Add(DataAccessProperty item)
        {
            List.Add(item);
        }

        public void Insert(int index, DataAccessProperty item)
        {
            List.Insert(index, item);
        }

        public void Remove(DataAccessProperty item)
        {
            List.Remove(item);
        }

        public bool Contains(DataAccessProperty item)
        {
            return List.Contains(item);
        }

        public int IndexOf(DataAccessProperty item)
        {
            return List.IndexOf(item);
        }

        public void CopyTo(DataAccessProperty[] array, int index)
        {
            List.CopyTo(array, index);
        }
    }
}
