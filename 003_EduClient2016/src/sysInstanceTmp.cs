/*
 * Maps rows of dbo.sysInstanceTmp to a LINQ to SQL entity with two columns. Each setter raises
 * PropertyChanging, writes the field, then raises PropertyChanged, and does nothing when the value
 * is unchanged.
 */
namespace EduClient2016
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sysInstanceTmp")]
	public class sysInstanceTmp : INotifyPropertyChanging, INotifyPropertyChanged
	{		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private System.Guid _instanceID;
		
		private string _templateNo;

		public sysInstanceTmp()
		{
		}

		/// <summary>
		/// instanceID alone is the mapped key that LINQ to SQL uses to identify the row.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_instanceID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid instanceID
		{
			get
			{
				return this._instanceID;
			}
			set
			{
				if ((this._instanceID != value))
				{
					this.SendPropertyChanging();
					this._instanceID = value;
					this.SendPropertyChanged("instanceID");
				}
			}
		}
		
		/// <summary>
		/// Unlike the key, this column is not NOT NULL, so null is a valid value; setting null over
		/// null raises no events.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateNo", DbType="NVarChar(50)")]
		public string templateNo
		{
			get
			{
				return this._templateNo;
			}
			set
			{
				if ((this._templateNo != value))
				{
					this.SendPropertyChanging();
					this._templateNo = value;
					this.SendPropertyChanged("templateNo");
				}
			}
		}
		
		public event PropertyChangingEventHandler PropertyChanging;
		
		public event PropertyChangedEventHandler PropertyChanged;
		
		protected virtual void SendPropertyChanging()
		{
			if ((this.PropertyChanging != null))
			{
				// All instances share the one empty-name args object, so handlers learn only that
				// some property of this object is about to change.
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
