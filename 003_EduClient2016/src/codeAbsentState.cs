/*
 * Holds one row of the dbo.codeAbsentState table as a LINQ to SQL entity, and the mapping reads
 * and writes each column through the private field named as its Storage. Every setter follows one
 * order: skip if the value is unchanged, call the Changing hook, raise PropertyChanging, store the
 * value, raise PropertyChanged with the column name, then call the Changed hook. Because
 * PropertyChanging comes before the store, a listening change tracker sees the row before its
 * value moves.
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

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.codeAbsentState")]
	public partial class codeAbsentState : INotifyPropertyChanging, INotifyPropertyChanged
	{
		
		/// <summary>
		/// A single static args object with an empty property name is reused for every
		/// PropertyChanging event, so listeners learn that this row is about to change but not
		/// which column.
		/// </summary>
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _rowID;
		
		private System.Nullable<int> _state;
		
		private string _description;
		
		/// <summary>
		/// Not nullable and mapped NOT NULL; left unset it holds DateTime.MinValue, which the SQL
		/// datetime type cannot store, so it needs a value before the row is inserted.
		/// </summary>
		private System.DateTime _updateTime;

		private int _sequenceID;

		private string _absentState;

		private string _absentReason;
		
		#region 可扩展性方法定义
		/// <summary>
		/// These are partial methods: when no other part of this partial class gives one a body,
		/// its declaration and every call to it are dropped; a body added elsewhere runs at the
		/// point shown in each setter.
		/// </summary>
		partial void OnLoaded();
		partial void OnValidate(ChangeAction action);
		partial void OnCreated();
		partial void OnrowIDChanging(System.Guid value);
		partial void OnrowIDChanged();
		partial void OnstateChanging(System.Nullable<int> value);
		partial void OnstateChanged();
		partial void OndescriptionChanging(string value);
		partial void OndescriptionChanged();
		partial void OnupdateTimeChanging(System.DateTime value);
		partial void OnupdateTimeChanged();
		partial void OnsequenceIDChanging(int value);
		partial void OnsequenceIDChanged();
		partial void OnabsentStateChanging(string value);
		partial void OnabsentStateChanged();
		partial void OnabsentReasonChanging(string value);
		partial void OnabsentReasonChanged();
		#endregion
		
		public codeAbsentState()
		{
			OnCreated();
		}
		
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
					this.OnrowIDChanging(value);
					this.SendPropertyChanging();
					this._rowID = value;
					this.SendPropertyChanged("rowID");
					this.OnrowIDChanged();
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
				// Lifted comparison on int?: null != null is false and null != 0 is true, so
				// reassigning null raises nothing while changing null to 0 runs the full sequence.
				if ((this._state != value))
				{
					this.OnstateChanging(value);
					this.SendPropertyChanging();
					this._state = value;
					this.SendPropertyChanged("state");
					this.OnstateChanged();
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
					this.OndescriptionChanging(value);
					this.SendPropertyChanging();
					this._description = value;
					this.SendPropertyChanged("description");
					this.OndescriptionChanged();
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
					this.OnupdateTimeChanging(value);
					this.SendPropertyChanging();
					this._updateTime = value;
					this.SendPropertyChanged("updateTime");
					this.OnupdateTimeChanged();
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
					this.OnsequenceIDChanging(value);
					this.SendPropertyChanging();
					this._sequenceID = value;
					this.SendPropertyChanged("sequenceID");
					this.OnsequenceIDChanged();
				}
			}
		}
		
		/// <summary>
		/// CanBeNull=false marks the column as required for the mapping, but the setter itself
		/// accepts null and does not check the NVarChar(50) length.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_absentState", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string absentState
		{
			get
			{
				return this._absentState;
			}
			set
			{
				if ((this._absentState != value))
				{
					this.OnabsentStateChanging(value);
					this.SendPropertyChanging();
					this._absentState = value;
					this.SendPropertyChanged("absentState");
					this.OnabsentStateChanged();
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_absentReason", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
		public string absentReason
		{
			get
			{
				return this._absentReason;
			}
			set
			{
				if ((this._absentReason != value))
				{
					this.OnabsentReasonChanging(value);
					this.SendPropertyChanging();
					this._absentReason = value;
					this.SendPropertyChanged("absentReason");
					this.OnabsentReasonChanged();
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
		/// Called after the field is stored; unlike the changing notice it builds a fresh args
		/// object on each call carrying the column name, e.g. "absentReason".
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
