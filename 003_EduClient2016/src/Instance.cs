 /*
  * Maps two SQL Server tables, dbo.instanceTable and dbo.sysConfig, to entity classes that LINQ to
  * SQL reads and writes through the storage fields named in each ColumnAttribute. Every mapped
  * property setter follows one order. It compares the new value with the stored one, raises
  * PropertyChanging, writes the field, and then raises PropertyChanged with the property's name,
  * so a listener such as a DataContext can see the entity before it changes. An equal value raises
  * nothing and leaves the field alone. Handlers are attached and detached through compare-and-swap
  * loops on each class's private delegate fields, so concurrent subscribers need no lock.
  */
 namespace EduClient2016{using System;
 using System.Collections.Generic;
 using System.ComponentModel;
 using System.Data;
 using System.Data.Linq;
 using System.Data.Linq.Mapping;
 using System.Linq.Expressions;
 using System.Threading;
 
 /// <summary>
 /// A row of dbo.instanceTable. Only rowID is marked as the primary key, so LINQ to SQL identifies
 /// a row by that Guid alone, and instanceID and businessID are ordinary non-null Guid columns
 /// here.
 /// </summary>
 [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.instanceTable")]
 public class instanceTable : INotifyPropertyChanging, INotifyPropertyChanged {
     
     /// <summary>
     /// A single args object with an empty property name is reused for every PropertyChanging
     /// notification, so raising the event allocates nothing. Handlers cannot learn from it which
     /// property is about to change.
     /// </summary>
     private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
     
     /// <summary>
     /// These are the backing fields named by Storage below. LINQ to SQL writes them directly when
     /// it materializes rows, which bypasses the setters, so loading a row raises no change events.
     /// </summary>
     private System.Guid _rowID;
     
     /// <summary>
     /// This maps a nullable Int column, so a row with no value reads back as null rather than 0.
     /// </summary>
     private System.Nullable<int> _state;
     
     private string _description;
     
     private System.DateTime _updateTime;
     
     private int _recordYear;
     
     private System.Guid _instanceID;
     
     private string _organizationNo;
     
     private System.Guid _businessID;
     
     private string _businessTypeNo;
     
     private string _templateNo;
     
     private string _templateName;
     
     private string _templateNoDisplay;
     
     private int _dataVer;
     
     private int _approveState;
     
     /// <summary>
     /// These private delegates sit behind the two public events. They stay null while nobody is
     /// subscribed, and the Send methods test for that before invoking.
     /// </summary>
     private PropertyChangingEventHandler PropertyChangingEvent;
     
     private PropertyChangedEventHandler PropertyChangedEvent;
     
     public instanceTable() {
     }
     
     [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
     public System.Guid rowID {
         get {
             return this._rowID;
         }
         set {
             // An equal value returns early, so assigning the same Guid again raises neither
             // event.
             if ((this._rowID != value)) {
                 this.SendPropertyChanging();
                 this._rowID = value;
                 this.SendPropertyChanged("rowID");
             }
         }
     }
     
     [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_state", DbType="Int")]
     public System.Nullable<int> state {
         get {
             return this._state;
         }
         set {
             // The Nullable<int> comparison is lifted. Null against null counts as equal and skips
             // the events, while null against 0 counts as a change and raises both.
             if ((this._state != value)) {
                 this.SendPropertyChanging();
                 this._state = value;
                 this.SendPropertyChanged("state");
             }
         }
     }
     
     [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="NVarChar(MAX)")]
     public string description {
         get {
             return this._description;
         }
         set {
             // For strings, != compares contents rather than references, so assigning an equal
             // copy raises nothing. This NVarChar(MAX) column has no CanBeNull setting and may
             // hold null.
             if ((this._description != value)) {
                 this.SendPropertyChanging();
                 this._description = value;
                 this.SendPropertyChanged("description");
             }
         }
     }
     
     /// <summary>
     /// This is a DateTime NOT NULL column. A new entity whose updateTime was never set keeps
     /// DateTime.MinValue, which lies below the range the SQL Server datetime type accepts.
     /// </summary>
     [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_updateTime", DbType="DateTime NOT NULL")]
     public System.DateTime updateTime {
         get {
             return this._updateTime;
         }
         set {
             if ((this._updateTime != value)) {
                 this.SendPropertyChanging();
                 this._updateTime = value;
                 this.SendPropertyChanged("updateTime");
             }
         }
     }
     
     [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_recordYear", DbType="Int NOT NULL")]
     public int recordYear {
         get {
             return this._recordYear;
         }
         set {
             // Any int is stored as given, because the setter checks only equality and applies no
             // range check to the year.
             if ((this._recordYear != value)) {
                 this.SendPropertyChanging();
                 this._recordYear = value;
                 this.SendPropertyChanged("recordYear");
             }
         }
     }
     
     [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_instanceID", DbType="UniqueIdentifier NOT NULL")]
     public System.Guid instanceID {
         get {
             return this._instanceID;
         }
         set {
             if ((this._instanceID != value)) {
                 this.SendPropertyChanging();
                 this._instanceID = value;
                 this.SendPropertyChanged("instanceID");
             }
         }
     }
     
     /// <summary>
     /// CanBeNull=false marks this NVarChar(50) column as non-null for LINQ to SQL. The setter
     /// itself accepts null and strings longer than 50 characters without complaint.
     /// </summary>
     [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_organizationNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
     public string organizationNo {
         get {
             return this._organizationNo;
         }
         set {
             if ((this._organizationNo != value)) {
                 this.SendPropertyChanging();
                 this._organizationNo = value;
                 this.SendPropertyChanged("organizationNo");
             }
         }
     }
     
     [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessID", DbType="UniqueIdentifier NOT NULL")]
     public System.Guid businessID {
         get {
             return this._businessID;
         }
         set {
             if ((this._businessID != value)) {
                 this.SendPropertyChanging();
                 this._businessID = value;
                 this.SendPropertyChanged("businessID");
             }
         }
     }
     
     [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_businessTypeNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
     public string businessTypeNo {
         get {
             return this._businessTypeNo;
         }
         set {
             if ((this._businessTypeNo != value)) {
                 this.SendPropertyChanging();
                 this._businessTypeNo = value;
                 this.SendPropertyChanged("businessTypeNo");
             }
         }
     }
     
     [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateNo", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
     public string templateNo {
         get {
             return this._templateNo;
         }
         set {
             if ((this._templateNo != value)) {
                 this.SendPropertyChanging();
                 this._templateNo = value;
                 this.SendPropertyChanged("templateNo");
             }
         }
     }
     
     [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
     public string templateName {
         get {
             return this._templateName;
         }
         set {
             if ((this._templateName != value)) {
                 this.SendPropertyChanging();
                 this._templateName = value;
                 this.SendPropertyChanged("templateName");
             }
         }
     }
     
     [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_templateNoDisplay", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
     public string templateNoDisplay {
         get {
             return this._templateNoDisplay;
         }
         set {
             if ((this._templateNoDisplay != value)) {
                 this.SendPropertyChanging();
                 this._templateNoDisplay = value;
                 this.SendPropertyChanged("templateNoDisplay");
             }
         }
     }
     
     /// <summary>
     /// The attribute sets no IsVersion flag, so LINQ to SQL treats dataVer as ordinary data.
     /// Nothing here increments it; it changes only when a caller assigns a different int.
     /// </summary>
     [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_dataVer", DbType="Int NOT NULL")]
     public int dataVer {
         get {
             return this._dataVer;
         }
         set {
             if ((this._dataVer != value)) {
                 this.SendPropertyChanging();
                 this._dataVer = value;
                 this.SendPropertyChanged("dataVer");
             }
         }
     }
     
     [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_approveState", DbType="Int NOT NULL")]
     public int approveState {
         get {
             return this._approveState;
         }
         set {
             if ((this._approveState != value)) {
                 this.SendPropertyChanging();
                 this._approveState = value;
                 this.SendPropertyChanged("approveState");
             }
         }
     }
     
     /// <summary>
     /// Lock-free subscription works in three steps. It reads the current delegate, builds the
     /// combined one, and publishes it with CompareExchange only if the field still holds what was
     /// read. If another thread changed the field in the meantime, h1 receives the newer value and
     /// the loop retries from it.
     /// </summary>
     public event PropertyChangingEventHandler PropertyChanging {
         add {
             PropertyChangingEventHandler h1 = PropertyChangingEvent;
             PropertyChangingEventHandler h2;
             do {
                 h2 = h1;
                 PropertyChangingEventHandler h3 = ((PropertyChangingEventHandler)(global::System.Delegate.Combine(h2, value)));
                 // CompareExchange returns whatever the field held before the call. When that
                 // equals h2 the swap took effect and the loop ends; otherwise the combine is
                 // redone.
                 h1 = System.Threading.Interlocked.CompareExchange(ref PropertyChangingEvent, h3, h2);
             }
             while ((h1 != h2));
         }
         // This is the same retry loop built on Delegate.Remove. Removing a handler that was never
         // added leaves the list unchanged, and removing the last one sets the field back to null.
         remove {
             PropertyChangingEventHandler h1 = PropertyChangingEvent;
             PropertyChangingEventHandler h2;
             do {
                 h2 = h1;
                 PropertyChangingEventHandler h3 = ((PropertyChangingEventHandler)(global::System.Delegate.Remove(h2, value)));
                 h1 = System.Threading.Interlocked.CompareExchange(ref PropertyChangingEvent, h3, h2);
             }
             while ((h1 != h2));
         }
     }
     
     /// <summary>
     /// PropertyChanged uses the same compare-and-swap scheme, applied to PropertyChangedEvent.
     /// </summary>
     public event PropertyChangedEventHandler PropertyChanged {
         add {
             PropertyChangedEventHandler h1 = PropertyChangedEvent;
             PropertyChangedEventHandler h2;
             do {
                 h2 = h1;
                 PropertyChangedEventHandler h3 = ((PropertyChangedEventHandler)(global::System.Delegate.Combine(h2, value)));
                 h1 = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, h3, h2);
             }
             while ((h1 != h2));
         }
         remove {
             PropertyChangedEventHandler h1 = PropertyChangedEvent;
             PropertyChangedEventHandler h2;
             do {
                 h2 = h1;
                 PropertyChangedEventHandler h3 = ((PropertyChangedEventHandler)(global::System.Delegate.Remove(h2, value)));
                 h1 = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, h3, h2);
             }
             while ((h1 != h2));
         }
     }
     
     /// <summary>
     /// Every setter calls this before the field is written, so handlers still observe the old
     /// value. It is virtual so a subclass can act around the notification.
     /// </summary>
     protected virtual void SendPropertyChanging() {
         if ((this.PropertyChangingEvent != null)) {
             this.PropertyChangingEvent(this, emptyChangingEventArgs);
         }
     }
     
     /// <summary>
     /// Setters call this after the write. Each call allocates a new args object carrying the name.
     /// For example, setting approveState from 0 to 2 produces one changing call with an empty
     /// name, followed by one changed call naming approveState.
     /// </summary>
     protected virtual void SendPropertyChanged(String propertyName) {
         if ((this.PropertyChangedEvent != null)) {
             this.PropertyChangedEvent(this, new PropertyChangedEventArgs(propertyName));
         }
     }
 }
 
 /// <summary>
 /// Configuration
 /// </summary>
 [global::System.Data.Linq.Mapping.TableAttribute(Name="dbo.sysConfig")]
 public class sysConfig : INotifyPropertyChanging, INotifyPropertyChanged {
     
     /// <summary>
     /// sysConfig repeats instanceTable's pattern with its own static empty args, delegate fields
     /// and notification methods. The two classes share no state.
     /// </summary>
     private static PropertyChangingEventArgs emptyChangingEventArgs = new PropertyChangingEventArgs(String.Empty);
     
     private System.Guid _rowID;
     
     private System.Nullable<int> _state;
     
     private string _description;
     
     /// <summary>
     /// These back the non-null name and value columns, limited to 50 and 255 characters in the
     /// database. The class enforces no uniqueness of itemName and offers no lookup by it.
     /// </summary>
     private string _itemName;
     
     private string _itemValue;
     
     private PropertyChangingEventHandler PropertyChangingEvent;
     
     private PropertyChangedEventHandler PropertyChangedEvent;
     
     public sysConfig() {
     }
     
     [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_rowID", DbType="UniqueIdentifier NOT NULL", IsPrimaryKey=true)]
     public System.Guid rowID {
         get {
             return this._rowID;
         }
         set {
             // The early return matches instanceTable's: an unchanged rowID raises no events.
             if ((this._rowID != value)) {
                 this.SendPropertyChanging();
                 this._rowID = value;
                 this.SendPropertyChanged("rowID");
             }
         }
     }
     
     [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_state", DbType="Int")]
     public System.Nullable<int> state {
         get {
             return this._state;
         }
         set {
             // The lifted nullable comparison means clearing an already null state is a no-op,
             // while moving between null and any number notifies.
             if ((this._state != value)) {
                 this.SendPropertyChanging();
                 this._state = value;
                 this.SendPropertyChanged("state");
             }
         }
     }
     
     [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_description", DbType="NVarChar(MAX)")]
     public string description {
         get {
             return this._description;
         }
         set {
             if ((this._description != value)) {
                 this.SendPropertyChanging();
                 this._description = value;
                 this.SendPropertyChanged("description");
             }
         }
     }
     
     [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_itemName", DbType="NVarChar(50) NOT NULL", CanBeNull=false)]
     public string itemName {
         get {
             return this._itemName;
         }
         set {
             // The equality check is by string contents, so rewriting the same item name does
             // nothing, while changing only its letter case counts as a change.
             if ((this._itemName != value)) {
                 this.SendPropertyChanging();
                 this._itemName = value;
                 this.SendPropertyChanged("itemName");
             }
         }
     }
     
     [global::System.Data.Linq.Mapping.ColumnAttribute(Storage="_itemValue", DbType="NVarChar(255) NOT NULL", CanBeNull=false)]
     public string itemValue {
         get {
             return this._itemValue;
         }
         set {
             // An empty string passes both this setter and the NOT NULL column. Null passes the
             // setter but conflicts with CanBeNull=false when the row is submitted.
             if ((this._itemValue != value)) {
                 this.SendPropertyChanging();
                 this._itemValue = value;
                 this.SendPropertyChanged("itemValue");
             }
         }
     }
     
     /// <summary>
     /// PropertyChanging here uses the same CAS add and remove loops as in instanceTable, retrying
     /// until no other thread has replaced the delegate between the read and the swap.
     /// </summary>
     public event PropertyChangingEventHandler PropertyChanging {
         add {
             PropertyChangingEventHandler h1 = PropertyChangingEvent;
             PropertyChangingEventHandler h2;
             do {
                 h2 = h1;
                 PropertyChangingEventHandler h3 = ((PropertyChangingEventHandler)(global::System.Delegate.Combine(h2, value)));
                 h1 = System.Threading.Interlocked.CompareExchange(ref PropertyChangingEvent, h3, h2);
             }
             while ((h1 != h2));
         }
         remove {
             PropertyChangingEventHandler h1 = PropertyChangingEvent;
             PropertyChangingEventHandler h2;
             do {
                 h2 = h1;
                 PropertyChangingEventHandler h3 = ((PropertyChangingEventHandler)(global::System.Delegate.Remove(h2, value)));
                 h1 = System.Threading.Interlocked.CompareExchange(ref PropertyChangingEvent, h3, h2);
             }
             while ((h1 != h2));
         }
     }
     
     public event PropertyChangedEventHandler PropertyChanged {
         add {
             PropertyChangedEventHandler h1 = PropertyChangedEvent;
             PropertyChangedEventHandler h2;
             do {
                 h2 = h1;
                 PropertyChangedEventHandler h3 = ((PropertyChangedEventHandler)(global::System.Delegate.Combine(h2, value)));
                 h1 = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, h3, h2);
             }
             while ((h1 != h2));
         }
         // The removal loop ends once CompareExchange confirms the field still held h2. A handler
         // added twice needs two removals, because Delegate.Remove drops only the last matching
         // entry.
         remove {
             PropertyChangedEventHandler h1 = PropertyChangedEvent;
             PropertyChangedEventHandler h2;
             do {
                 h2 = h1;
                 PropertyChangedEventHandler h3 = ((PropertyChangedEventHandler)(global::System.Delegate.Remove(h2, value)));
                 h1 = System.Threading.Interlocked.CompareExchange(ref PropertyChangedEvent, h3, h2);
             }
             while ((h1 != h2));
         }
     }
     
     /// <summary>
     /// This runs before the write with the shared empty-name args, so this class's handlers also
     /// cannot tell which column is about to change.
     /// </summary>
     protected virtual void SendPropertyChanging() {
         if ((this.PropertyChangingEvent != null)) {
             this.PropertyChangingEvent(this, emptyChangingEventArgs);
         }
     }
     
     /// <summary>
     /// This runs after the write with the exact name string each setter passes, such as itemValue,
     /// which listeners can match against to react to one column.
     /// </summary>
     protected virtual void SendPropertyChanged(String propertyName) {
         if ((this.PropertyChangedEvent != null)) {
             this.PropertyChangedEvent(this, new PropertyChangedEventArgs(propertyName));
         }
     }
 }
 }
