/*
 * Holds one editable row of school information: the template fields that describe an item (type,
 * name, unit, allowed choices, data type, key, order, fill flag) plus the value entered for it.
 * Every setter stores the new value and then raises PropertyChanged with that property's own name,
 * so a bound grid cell refreshes. The event fires even when the new value equals the old one,
 * because no setter compares them.
 */
using System.ComponentModel;


namespace EduClient2016.Dialog
{
    public class KeyValueData : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Raises PropertyChanged only when a handler is attached; with no subscribers, setters
        /// just store the value.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        private string _infoType;
        public string infoType
        {
            get { return _infoType; }
            set
            {
                _infoType = value;
                SendPropertyChanged("infoType");
            }
        }


        private string _infoName;
        public string infoName
        {
            get { return _infoName; }
            set
            {
                _infoName = value;
                SendPropertyChanged("infoName");
            }
        }

        private string _infoItem;
        public string infoItem
        {
            get { return _infoItem; }
            set
            {
                _infoItem = value;
                SendPropertyChanged("infoItem");
            }
        }

        private string _dataUnit;
        public string dataUnit
        {
            get { return _dataUnit; }
            set
            {
                _dataUnit = value;
                SendPropertyChanged("dataUnit");
            }
        }

        private string _enumerateValue;
        public string enumerateValue
        {
            get { return _enumerateValue; }
            set
            {
                _enumerateValue = value;
                SendPropertyChanged("enumerateValue");
            }
        }

        private string _dataType;
        public string dataType
        {
            get { return _dataType; }
            set
            {
                _dataType = value;
                SendPropertyChanged("dataType");
            }
        }

        private string _keyID;
        public string keyID
        {
            get { return _keyID; }
            set
            {
                _keyID = value;
                SendPropertyChanged("keyID");
            }
        }

        /// <summary>
        /// The Access load query orders rows by this field, so it sets the row order in the grid.
        /// </summary>
        private int _sequenceID;
        public int sequenceID
        {
            get { return _sequenceID; }
            set
            {
                _sequenceID = value;
                SendPropertyChanged("sequenceID");
            }
        }

        private int _isSchoolFill;
        public int isSchoolFill
        {
            get { return _isSchoolFill; }
            set
            {
                _isSchoolFill = value;
                SendPropertyChanged("isSchoolFill");
            }
        }

        /// <summary>
        /// Typed as object because it carries an integer, a float or text depending on dataType.
        /// KeyValuePanel.check replaces a null numeric value with 0 on this same object.
        /// </summary>
        private object _dataValue;
        public object dataValue
        {
            get { return _dataValue; }
            set
            {
                _dataValue = value;
                SendPropertyChanged("dataValue");
            }
        }
    }
}
