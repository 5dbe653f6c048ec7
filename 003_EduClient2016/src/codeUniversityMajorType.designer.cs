using System;
using System.Data;
using System.Data.Linq;
using System.Data.Linq.Mapping;
namespace EduClient2016
{
    using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System;
	using System.ComponentModel.Design.Serialization;
	
	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.codeUniversityMajorType")]
	public class codeUniversityMajorType
	{
		
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _description;
		
		private System.DateTime _updateTime;
		
		private int _recordYear;
		
		private int _sequenceID;
		
		private string _degree;
		
		private int _degreeType;
		
		private string _majorCategory;
		
		private string _majorCategoryNo;
		
		private string _majorType;
		
		private string _majorTypeNo;
		
		private int _Y2002;
		
		private int _Y2003;
		
		private int _Y2004;
		
		private int _Y2005;
		
		private int _Y2006;
		
		private int _Y2007;
		
		private int _Y2008;
		
		private int _Y2009;
		
		private int _Y2010;
		
		private int _Y2011;
		
		private int _Y2012;
		
		private int _Y2013;
		
		private int _Y2014;
		
		private int _Y2015;
		
		private int _Y2016;
		
		private int _Y2017;
		
		private int _Y2018;
		
		private int _Y2019;
		
		private int _Y2020;
		
		public codeUniversityMajorType()
		{
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowID", DbType="UniqueIdentifier NOT NULL")]
		public System.Guid rowID
		{
			get
			{
				return this._rowID;
			}
			set
			{
				if ((this._rowID != value))
				{
					this._rowID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_state", DbType="Int")]
		public System.Nullable<int> state
		{
			get
			{
				return this._state;
			}
			set
			{
				if ((this._state != value))
				{
					this._state = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="NVarChar(MAX)")]
		public string description
		{
			get
			{
				return this._description;
			}
			set
			{
				if ((this._description != value))
				{
					this._description = value;
				}
			}
		}

        [global::System.Data.Linq.Mapping.ColumnAttribute(Storage = "_updateTime", DbType = "DateTime NOT NULL")]
        public System.DateTime updateTime
        {
            get
            {
                return this._updateTime;
            }
            set
            {
                if ((this._updateTime != value))
                {
                    this._updateTime = value;
                }
            }
        }
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_recordYear", DbType="Int NOT NULL")]
		public int recordYear
		{
			get
			{
				return this._recordYear;
			}
			set
			{
				if ((this._recordYear != value))
				{
					this._recordYear = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_sequenceID", DbType="Int NOT NULL")]
		public int sequenceID
		{
			get
			{
				return this._sequenceID;
			}
			set
			{
				if ((this._sequenceID != value))
				{
					this._sequenceID = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_degree", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string degree
		{
			get
			{
				return this._degree;
			}
			set
			{
				if ((this._degree != value))
				{
					this._degree = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_degreeType", DbType="Int NOT NULL")]
		public int degreeType
		{
			get
			{
				return this._degreeType;
			}
			set
			{
				if ((this._degreeType != value))
				{
					this._degreeType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_majorCategory", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string majorCategory
		{
			get
			{
				return this._majorCategory;
			}
			set
			{
				if ((this._majorCategory != value))
				{
					this._majorCategory = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_majorCategoryNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string majorCategoryNo
		{
			get
			{
				return this._majorCategoryNo;
			}
			set
			{
				if ((this._majorCategoryNo != value))
				{
					this._majorCategoryNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_majorType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string majorType
		{
			get
			{
				return this._majorType;
			}
			set
			{
				if ((this._majorType != value))
				{
					this._majorType = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_majorTypeNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string majorTypeNo
		{
			get
			{
				return this._majorTypeNo;
			}
			set
			{
				if ((this._majorTypeNo != value))
				{
					this._majorTypeNo = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2002", DbType="Int NOT NULL")]
		public int Y2002
		{
			get
			{
				return this._Y2002;
			}
			set
			{
				if ((this._Y2002 != value))
				{
					this._Y2002 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2003", DbType="Int NOT NULL")]
		public int Y2003
		{
			get
			{
				return this._Y2003;
			}
			set
			{
				if ((this._Y2003 != value))
				{
					this._Y2003 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2004", DbType="Int NOT NULL")]
		public int Y2004
		{
			get
			{
				return this._Y2004;
			}
			set
			{
				if ((this._Y2004 != value))
				{
					this._Y2004 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2005", DbType="Int NOT NULL")]
		public int Y2005
		{
			get
			{
				return this._Y2005;
			}
			set
			{
				if ((this._Y2005 != value))
				{
					this._Y2005 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2006", DbType="Int NOT NULL")]
		public int Y2006
		{
			get
			{
				return this._Y2006;
			}
			set
			{
				if ((this._Y2006 != value))
				{
					this._Y2006 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2007", DbType="Int NOT NULL")]
		public int Y2007
		{
			get
			{
				return this._Y2007;
			}
			set
			{
				if ((this._Y2007 != value))
				{
					this._Y2007 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2008", DbType="Int NOT NULL")]
		public int Y2008
		{
			get
			{
				return this._Y2008;
			}
			set
			{
				if ((this._Y2008 != value))
				{
					this._Y2008 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2009", DbType="Int NOT NULL")]
		public int Y2009
		{
			get
			{
				return this._Y2009;
			}
			set
			{
				if ((this._Y2009 != value))
				{
					this._Y2009 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2010", DbType="Int NOT NULL")]
		public int Y2010
		{
			get
			{
				return this._Y2010;
			}
			set
			{
				if ((this._Y2010 != value))
				{
					this._Y2010 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2011", DbType="Int NOT NULL")]
		public int Y2011
		{
			get
			{
				return this._Y2011;
			}
			set
			{
				if ((this._Y2011 != value))
				{
					this._Y2011 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2012", DbType="Int NOT NULL")]
		public int Y2012
		{
			get
			{
				return this._Y2012;
			}
			set
			{
				if ((this._Y2012 != value))
				{
					this._Y2012 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2013", DbType="Int NOT NULL")]
		public int Y2013
		{
			get
			{
				return this._Y2013;
			}
			set
			{
				if ((this._Y2013 != value))
				{
					this._Y2013 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2014", DbType="Int NOT NULL")]
		public int Y2014
		{
			get
			{
				return this._Y2014;
			}
			set
			{
				if ((this._Y2014 != value))
				{
					this._Y2014 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2015", DbType="Int NOT NULL")]
		public int Y2015
		{
			get
			{
				return this._Y2015;
			}
			set
			{
				if ((this._Y2015 != value))
				{
					this._Y2015 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2016", DbType="Int NOT NULL")]
		public int Y2016
		{
			get
			{
				return this._Y2016;
			}
			set
			{
				if ((this._Y2016 != value))
				{
					this._Y2016 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2017", DbType="Int NOT NULL")]
		public int Y2017
		{
			get
			{
				return this._Y2017;
			}
			set
			{
				if ((this._Y2017 != value))
				{
					this._Y2017 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2018", DbType="Int NOT NULL")]
		public int Y2018
		{
			get
			{
				return this._Y2018;
			}
			set
			{
				if ((this._Y2018 != value))
				{
					this._Y2018 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2019", DbType="Int NOT NULL")]
		public int Y2019
		{
			get
			{
				return this._Y2019;
			}
			set
			{
				if ((this._Y2019 != value))
				{
					this._Y2019 = value;
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_Y2020", DbType="Int NOT NULL")]
		public int Y2020
		{
			get
			{
				return this._Y2020;
			}
			set
			{
				if ((this._Y2020 != value))
				{
					this._Y2020 = value;
				}
			}
		}
	}
}
