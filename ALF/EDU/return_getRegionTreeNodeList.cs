/*
 * Holds one row of the region tree node list as a LINQ to SQL mapped class with sixteen columns.
 * Six describe the node itself: name, number, level, organization type and two integer columns.
 * Five numbered name and level pairs follow. There is no change notification and no primary key.
 * LINQ to SQL treats a mapped class without a primary key as read-only, so these rows can be
 * queried but not inserted, updated or deleted through a DataContext.
 */
using System.Data.Linq;
using System.Data.Linq.Mapping;
using System.Data;
using System.Linq.Expressions;
using System.Data.SqlClient;

namespace ALF.EDU.DataModel
{
    /// <summary>
    /// Queries against this class read from the object named here, schema prefix included.
    /// </summary>
    [Table(Name = "dbo.return_getRegionTreeNodeList")]
    public class return_getRegionTreeNodeList
    {
        /// <summary>
        /// Every string column is declared NOT NULL, so rows read from the database fill these
        /// fields. An object created with new keeps them null until assigned.
        /// </summary>
        private string _nodeName;
        private string _nodeNo;
        private int _nodeLevel;
        private string _nodeOrganizationType;
        private int _nodeIsImmediacy;
        private int _nodeIsNation;
        /// <summary>
        /// node1 to node5 form five fixed name and level pairs, each string paired with the int
        /// field declared right after it. Code reads them by number, since no array or collection
        /// holds them.
        /// </summary>
        private string _node1;
        private int _node1Level;
        private string _node2;
        private int _node2Level;
        private string _node3;
        private int _node3Level;
        private string _node4;
        private int _node4Level;
        private string _node5;
        private int _node5Level;

        /// <summary>
        /// LINQ to SQL creates rows through this parameterless constructor and then writes the
        /// Storage fields directly.
        /// </summary>
        public return_getRegionTreeNodeList()
        {
        }

        /// <summary>
        /// No Name is given, so the property name selects the result column; renaming a property
        /// changes the column it reads.
        /// </summary>
        [Column(Storage = "_nodeName", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string nodeName
        {
            get { return this._nodeName; }
            set
            {
                // The inequality check only skips rewriting an equal value. With no events in this
                // class, the outcome matches a plain assignment.
                if (this._nodeName != value)
                {
                    this._nodeName = value;
                }
            }
        }

        [Column(Storage = "_nodeNo", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string nodeNo
        {
            get { return this._nodeNo; }
            set
            {
                if (this._nodeNo != value)
                {
                    this._nodeNo = value;
                }
            }
        }

        /// <summary>
        /// An int field starts at 0 on a new object, so an unfilled level cannot be told apart from
        /// a level of 0 read from the database.
        /// </summary>
        [Column(Storage = "_nodeLevel", DbType = "Int NOT NULL")]
        public int nodeLevel
        {
            get { return this._nodeLevel; }
            set
            {
                if (this._nodeLevel != value)
                {
                    this._nodeLevel = value;
                }
            }
        }

        [Column(Storage = "_nodeOrganizationType", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string nodeOrganizationType
        {
            get { return this._nodeOrganizationType; }
            set
            {
                if (this._nodeOrganizationType != value)
                {
                    this._nodeOrganizationType = value;
                }
            }
        }

        /// <summary>
        /// Both this and nodeIsNation are Int columns, not bits, so their setters accept any
        /// integer, not only 0 and 1.
        /// </summary>
        [Column(Storage = "_nodeIsImmediacy", DbType = "Int NOT NULL")]
        public int nodeIsImmediacy
        {
            get { return this._nodeIsImmediacy; }
            set
            {
                if (this._nodeIsImmediacy != value)
                {
                    this._nodeIsImmediacy = value;
                }
            }
        }

        [Column(Storage = "_nodeIsNation", DbType = "Int NOT NULL")]
        public int nodeIsNation
        {
            get { return this._nodeIsNation; }
            set
            {
                if (this._nodeIsNation != value)
                {
                    this._nodeIsNation = value;
                }
            }
        }

        [Column(Storage = "_node1", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string node1
        {
            get { return this._node1; }
            set
            {
                if (this._node1 != value)
                {
                    this._node1 = value;
                }
            }
        }

        [Column(Storage = "_node1Level", DbType = "Int NOT NULL")]
        public int node1Level
        {
            get { return this._node1Level; }
            set
            {
                if (this._node1Level != value)
                {
                    this._node1Level = value;
                }
            }
        }

        [Column(Storage = "_node2", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string node2
        {
            get { return this._node2; }
            set
            {
                if (this._node2 != value)
                {
                    this._node2 = value;
                }
            }
        }

        [Column(Storage = "_node2Level", DbType = "Int NOT NULL")]
        public int node2Level
        {
            get { return this._node2Level; }
            set
            {
                if (this._node2Level != value)
                {
                    this._node2Level = value;
                }
            }
        }

        [Column(Storage = "_node3", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string node3
        {
            get { return this._node3; }
            set
            {
                if (this._node3 != value)
                {
                    this._node3 = value;
                }
            }
        }

        [Column(Storage = "_node3Level", DbType = "Int NOT NULL")]
        public int node3Level
        {
            get { return this._node3Level; }
            set
            {
                if (this._node3Level != value)
                {
                    this._node3Level = value;
                }
            }
        }

        [Column(Storage = "_node4", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string node4
        {
            get { return this._node4; }
            set
            {
                if (this._node4 != value)
                {
                    this._node4 = value;
                }
            }
        }

        [Column(Storage = "_node4Level", DbType = "Int NOT NULL")]
        public int node4Level
        {
            get { return this._node4Level; }
            set
            {
                if (this._node4Level != value)
                {
                    this._node4Level = value;
                }
            }
        }

        [Column(Storage = "_node5", DbType = "NVarChar(50) NOT NULL", CanBeNull = false)]
        public string node5
        {
            get { return this._node5; }
            set
            {
                if (this._node5 != value)
                {
                    this._node5 = value;
                }
            }
        }

        /// <summary>
        /// Last of the five pairs. A sixth level would need its own field, property and Column
        /// mapping matching a result column of the same name.
        /// </summary>
        [Column(Storage = "_node5Level", DbType = "Int NOT NULL")]
        public int node5Level
        {
            get { return this._node5Level; }
            set
            {
                if (this._node5Level != value)
                {
                    this._node5Level = value;
                }
            }
        }
    }
}
