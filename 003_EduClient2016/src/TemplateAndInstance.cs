/*
 * A bindable row model that pairs an organization with a business (ID, type and type number), an
 * instance (ID and approval state) and a report template's classification, number, name and
 * display number. Every property setter compares the new value with the stored one. Only when they
 * differ does it store the value and raise PropertyChanged with the property's name through
 * SendPropertyChanged. A data-bound view therefore refreshes only on real changes, and assigning
 * an equal value raises nothing.
 */
using System;
using System.ComponentModel;

namespace EduClient2016
{
    public class TemplateAndInstance : INotifyPropertyChanged
    {
        /// <summary>
        /// Until assigned, the string fields are null, the Guid fields are Guid.Empty and
        /// approveState is 0. The first assignment of a non-default value always notifies.
        /// </summary>
        private string _organizationNo;

        private string _organizationName;

        private System.Guid _businessID;

        private string _businessType;

        private string _businessTypeNo;

        private System.Guid _instanceID;

        private int _approveState;

        private string _templateBusinessGroup;

        private string _templateBusinessType;

        private string _templateCategory;

        private string _templateGroup;

        private string _templateType;

        private string _templateNo;

        private string _templateName;

        private string _templateNoDisplay;

        public string organizationNo
        {
            get
            {
                return this._organizationNo;
            }
            set
            {
                // String != compares contents, not references. An equal string from another source
                // raises no event, and setting null over null raises none either.
                if ((this._organizationNo != value))
                {
                    this._organizationNo = value;
                    // The literal must match the property name exactly. Binding listeners match on
                    // this text, so renaming the property without changing the string leaves
                    // bindings stale.
                    this.SendPropertyChanged("organizationNo");
                }
            }
        }

        public string organizationName
        {
            get
            {
                return this._organizationName;
            }
            set
            {
                if ((this._organizationName != value))
                {
                    this._organizationName = value;
                    this.SendPropertyChanged("organizationName");
                }
            }
        }

        public System.Guid businessID
        {
            get
            {
                return this._businessID;
            }
            set
            {
                // Guid != compares the 128-bit values. Setting Guid.Empty while the field still
                // holds its default raises no event.
                if ((this._businessID != value))
                {
                    this._businessID = value;
                    this.SendPropertyChanged("businessID");
                }
            }
        }

        public string businessType
        {
            get
            {
                return this._businessType;
            }
            set
            {
                if ((this._businessType != value))
                {
                    this._businessType = value;
                    this.SendPropertyChanged("businessType");
                }
            }
        }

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
                    this._businessTypeNo = value;
                    this.SendPropertyChanged("businessTypeNo");
                }
            }
        }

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
                    this._instanceID = value;
                    this.SendPropertyChanged("instanceID");
                }
            }
        }

        public int approveState
        {
            get
            {
                return this._approveState;
            }
            set
            {
                // Only a change in the number notifies. For example, 0 then 1 raises one event,
                // while 1 then 1 raises none.
                if ((this._approveState != value))
                {
                    this._approveState = value;
                    this.SendPropertyChanged("approveState");
                }
            }
        }

        public string templateBusinessGroup
        {
            get
            {
                return this._templateBusinessGroup;
            }
            set
            {
                if ((this._templateBusinessGroup != value))
                {
                    this._templateBusinessGroup = value;
                    this.SendPropertyChanged("templateBusinessGroup");
                }
            }
        }

        public string templateBusinessType
        {
            get
            {
                return this._templateBusinessType;
            }
            set
            {
                if ((this._templateBusinessType != value))
                {
                    this._templateBusinessType = value;
                    this.SendPropertyChanged("templateBusinessType");
                }
            }
        }

        public string templateCategory
        {
            get
            {
                return this._templateCategory;
            }
            set
            {
                if ((this._templateCategory != value))
                {
                    this._templateCategory = value;
                    this.SendPropertyChanged("templateCategory");
                }
            }
        }

        public string templateGroup
        {
            get
            {
                return this._templateGroup;
            }
            set
            {
                if ((this._templateGroup != value))
                {
                    this._templateGroup = value;
                    this.SendPropertyChanged("templateGroup");
                }
            }
        }

        public string templateType
        {
            get
            {
                return this._templateType;
            }
            set
            {
                if ((this._templateType != value))
                {
                    this._templateType = value;
                    this.SendPropertyChanged("templateType");
                }
            }
        }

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
                    this._templateNo = value;
                    this.SendPropertyChanged("templateNo");
                }
            }
        }

        public string templateName
        {
            get
            {
                return this._templateName;
            }
            set
            {
                if ((this._templateName != value))
                {
                    this._templateName = value;
                    this.SendPropertyChanged("templateName");
                }
            }
        }

        /// <summary>
        /// templateNoDisplay is stored separately from templateNo. Setting templateNo does not
        /// update it or raise its notification.
        /// </summary>
        public string templateNoDisplay
        {
            get
            {
                return this._templateNoDisplay;
            }
            set
            {
                if ((this._templateNoDisplay != value))
                {
                    this._templateNoDisplay = value;
                    this.SendPropertyChanged("templateNoDisplay");
                }
            }
        }

        /// <summary>
        /// The event is null until a listener subscribes, which is why SendPropertyChanged checks
        /// it before invoking.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Protected and virtual, so a derived class can override how notifications are raised.
        /// Every setter above routes through here.
        /// </summary>
        protected virtual void SendPropertyChanged(string propertyName)
        {
            // Without this check, a setter that runs while no listener is attached would throw
            // NullReferenceException.
            if ((PropertyChanged != null))
            {
                // The sender is this instance, and the args carry only the property name, not the
                // old or new value.
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
