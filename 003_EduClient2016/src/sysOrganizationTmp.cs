/*
 * Maps rows of dbo.sysOrganizationTmp to a LINQ to SQL entity that holds an organization number, a
 * business type number and a Guid key. Setters raise PropertyChanging, write the field and raise
 * PropertyChanged, but only when the value differs from the stored one.
 */
namespace EduClient2016
{
	using System.Data.Linq;
	using System.Data.Linq.Mapping;
	using System.Data;
	using System.Linq.Expressions;
	using System.ComponentModel;
	using System;

	[global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sysOrganizationTmp")]
	public class sysOrganizationTmp : INotifyPropertyChanging, INotifyPropertyChanged
	{		
		private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
		
		private string _organizationNo;
		
		private string _businessTypeNo;
		
		private System.Guid _businessID;

		public sysOrganizationTmp()
		{
		}

		/// <summary>
		/// Here organizationNo is a nullable NVarChar(50) column and not a key, unlike in
		/// schoolDetail, where the same name is NOT NULL and the primary key.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationNo", DbType="NVarChar(50)")]
		public string organizationNo
		{
			get
			{
				return this._organizationNo;
			}
			set
			{
				if ((this._organizationNo != value))
				{
					this.SendPropertyChanging();
					this._organizationNo = value;
					this.SendPropertyChanged("organizationNo");
				}
			}
		}
		
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessTypeNo", DbType="NVarChar(50)")]
		public string businessTypeNo
		{
			get
			{
				return this._businessTypeNo;
			}
			set
			{
				if ((this._businessTypeNo != value))
				{
					this.SendPropertyChanging();
					this._businessTypeNo = value;
					this.SendPropertyChanged("businessTypeNo");
				}
			}
		}
		
		/// <summary>
		/// businessID is the only key in this class, so rows are identified by it rather than by
		/// organizationNo or businessTypeNo.
		/// </summary>
		[global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
		public System.Guid businessID
		{
			get
			{
				return this._businessID;
			}
			set
			{
				// Guid comparison is by value, so assigning an equal Guid raises neither event.
				if ((this._businessID != value))
				{
					this.SendPropertyChanging();
					this._businessID = value;
					this.SendPropertyChanged("businessID");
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
		
		protected virtual void SendPropertyChanged(String propertyName)
		{
			if ((this.PropertyChanged != null))
			{
				// Sent after the field is written, so a handler that reads the property sees the
				// new value.
				this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
			}
		}
	}
}
