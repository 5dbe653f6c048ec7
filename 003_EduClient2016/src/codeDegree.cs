/*
 * Maps rows of the dbo.codeDegree table to objects for LINQ to SQL and reports every real change
 * to listeners. Each property setter compares the incoming value with its backing field. Only when
 * they differ does it raise PropertyChanging, store the value, then raise PropertyChanged with the
 * property name. A DataContext can use these events to track edits instead of keeping a copy of
 * each object's original values. Warning 1591, which flags public members lacking XML doc
 * comments, stays off until the restore at the end.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.codeDegree")]
	public class codeDegree : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// One shared args object with an empty property name serves every changing event, so no
		/// allocation happens per set, but PropertyChanging listeners cannot tell which property is
		/// about to change.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _description;
		
		private System.DateTime _updateTime;
		
		private int _sequenceID;
		
		private string _degree;
		
		private string _degreeNo;

	    public codeDegree()
		{
		}

		/// <summary>
		/// rowID is the primary key LINQ to SQL uses to identify the row; nothing here generates
		/// it, so a new instance keeps Guid.Empty until the caller assigns one.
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
				// Setting the current value again raises no events; for strings the comparison is
				// by content, so an equal copy also counts as no change.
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
		
		/// <summary>
		/// Must be assigned before insert: the default DateTime.MinValue falls below the range the
		/// SQL DateTime type accepts.
		/// </summary>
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
		
		[global::System.Data.Linq.Mapping.Column(Storage="_degreeNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string degreeNo
		{
			get
			{
				return this._degreeNo;
			}
			set
			{
				if ((this._degreeNo != value))
				{
					this.SendPropertyChanging();
					this._degreeNo = value;
					this.SendPropertyChanged("degreeNo");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		/// <summary>
		/// Raised before the field is written, so a listener still reads the old value.
		/// </summary>
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				this.PropertyChanging(this, emptyChangingEventArgs);
			}
		}
		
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
