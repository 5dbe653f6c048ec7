/*
 * Maps rows of dbo.codeDegreeLevel for LINQ to SQL, carrying a degree string next to its own
 * degreeLevel and degreeLevelNo columns. Every setter skips an unchanged value; otherwise it
 * raises PropertyChanging, writes the field and raises PropertyChanged naming the property. The
 * degree column is a plain string with no association attribute, so any link to another table is
 * left to queries.
 */
#pragma warning disable 1591

namespace EduClient2016
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.codeDegreeLevel")]
	public class codeDegreeLevel : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Reused for every changing notification; its empty name means some property is changing,
		/// never a particular one.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _description;
		
		private System.DateTime _updateTime;
		
		private int _sequenceID;
		
		private string _degree;
		
		private string _degreeLevel;
		
		private string _degreeLevelNo;

	    public codeDegreeLevel()
		{
		}

		/// <summary>
		/// Primary key column: LINQ to SQL matches updates and deletes to the table row by this
		/// value, and treats two tracked objects with the same rowID as the same row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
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
					this.SendPropertyChanging();
					this._rowID = value;
					this.SendPropertyChanged("rowID");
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
				// The comparison on int? is lifted: null to null is no change, null to 0 is a
				// change, so clearing a state raises both events.
				if ((this._state != value))
				{
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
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
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.Column(Storage="_updateTime", DbType="DateTime NOT NULL")]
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
					this.SendPropertyChanging();
					this._updateTime = value;
					this.SendPropertyChanged("updateTime");
				}
			}
		}
		
		/// <summary>
		/// No IsDbGenerated flag, so the value set here, 0 if never set, is what gets inserted.
		/// </summary>
		[global::System.Data.Linq.Mapping.Column(Storage="_sequenceID", DbType="Int NOT NULL")]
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
					this.SendPropertyChanging();
					this._sequenceID = value;
					this.SendPropertyChanged("sequenceID");
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false with the NOT NULL DbType tells LINQ to SQL the column is required; the
		/// setter itself does not reject null.
		/// </summary>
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
					this.SendPropertyChanging();
					this._degree = value;
					this.SendPropertyChanged("degree");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_degreeLevel", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string degreeLevel
		{
			get
			{
				return this._degreeLevel;
			}
			set
			{
				if ((this._degreeLevel != value))
				{
					this.SendPropertyChanging();
					this._degreeLevel = value;
					this.SendPropertyChanged("degreeLevel");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_degreeLevelNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string degreeLevelNo
		{
			get
			{
				return this._degreeLevelNo;
			}
			set
			{
				if ((this._degreeLevelNo != value))
				{
					this.SendPropertyChanging();
					this._degreeLevelNo = value;
					this.SendPropertyChanged("degreeLevelNo");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// A new args object per call carries the name passed by the setter, e.g. "degreeLevelNo"
		/// from that property.
		/// </summary>
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
#pragma warning restore 1591
