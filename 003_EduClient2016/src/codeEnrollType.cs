/*
 * Maps rows of dbo.codeEnrollType for LINQ to SQL, pairing a degree string with an enrollType
 * value and its enrollTypeNo. Every setter follows one path: an unchanged value is ignored, and a
 * different one raises PropertyChanging, lands in the backing field, then raises PropertyChanged
 * with the property's name. Those two events let a DataContext learn about edits as they happen.
 * rowID, the only key, ties each object to its table row.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.codeEnrollType")]
	public class codeEnrollType : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// Static and shared by all instances; listeners get the same empty-named args on every
		/// changing event.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _description;
		
		private System.DateTime _updateTime;
		
		private int _sequenceID;
		
		private string _degree;
		
		private string _enrollType;
		
		private string _enrollTypeNo;

	    public codeEnrollType()
		{
		}

		/// <summary>
		/// Assign a distinct rowID before inserting: the parameterless constructor leaves
		/// Guid.Empty, and a second new object with that key would clash with the first.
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
				// Lifted comparison on int?: going from 3 to null or from null to 3 raises both
				// events, while null to null raises none.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateTime", DbType="DateTime NOT NULL")]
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
					this.SendPropertyChanging();
					this._sequenceID = value;
					this.SendPropertyChanged("sequenceID");
				}
			}
		}
		
		/// <summary>
		/// degree is stored as plain text; no association links it to another table in this
		/// mapping.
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
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_enrollType", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string enrollType
		{
			get
			{
				return this._enrollType;
			}
			set
			{
				if ((this._enrollType != value))
				{
					this.SendPropertyChanging();
					this._enrollType = value;
					this.SendPropertyChanged("enrollType");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_enrollTypeNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string enrollTypeNo
		{
			get
			{
				return this._enrollTypeNo;
			}
			set
			{
				if ((this._enrollTypeNo != value))
				{
					this.SendPropertyChanging();
					this._enrollTypeNo = value;
					this.SendPropertyChanged("enrollTypeNo");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Checks for subscribers first, so with no listener attached the setters just assign.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
		/// <summary>
		/// Called after the write, so a handler reading the property sees the new value, e.g.
		/// enrollTypeNo is already updated when "enrollTypeNo" arrives.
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
