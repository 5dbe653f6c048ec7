/*
 * Defines a DataGrid column whose display and editing cells are both borderless TextBoxes, bound
 * two-way to the path stored in binding. Settings are kept in plain fields and read each time a
 * cell element is built, so later changes affect only cells created afterwards. Loaded, KeyDown,
 * TextChanged and GotFocus on every generated TextBox are forwarded to handlers registered on the
 * column's own events, so one subscription covers every row.
 */
using System;
using System.Linq.Expressions;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;

namespace EduClient2016.Analysis
{
    public class dataGridColumn: DataGridBoundColumn
    {
        private string bindingString = "";
        private string _showType = "text";
        private EventHandler loadedEvent;
        private KeyEventHandler keyDownEvent;
        private TextChangedEventHandler textChangedEvent;
        private RoutedEventHandler gotFocusEvent;
        private string _stringItems;
        private TextAlignment _textAlignment;

        /// <summary>
        /// Editing and display both return a fresh TextBox, so a cell looks the same in and out of
        /// edit mode; whether typing is allowed depends only on the column's IsReadOnly, copied
        /// into the box.
        /// </summary>
        protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            return createElementTextBox(cell, dataItem);
        }

        protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            return createElementTextBox(cell, dataItem);
        }

        public string binding
        {
            get { return bindingString; }
            set { bindingString = value; }
        }
        public string showType
        {
            get { return _showType; }
            set { _showType = value; }
        }

        public string stringItems
        {
            get { return _stringItems; }
            set { _stringItems = value; }
        }

        public event EventHandler loaded
        {
            add { loadedEvent += value; }
            remove { loadedEvent -= value; }
        }
        public event KeyEventHandler keyDown
        {
            add { keyDownEvent += value; }
            remove { keyDownEvent -= value; }
        }
        public event TextChangedEventHandler textChanged
        {
            add { textChangedEvent += value; }
            remove { textChangedEvent -= value; }
        }
        public event RoutedEventHandler gotFocus
        {
            add { gotFocusEvent += value; }
            remove { gotFocusEvent -= value; }
        }

        public TextAlignment textAlignment
        {
            get { return _textAlignment; }
            set { _textAlignment = value; }
        }

        private FrameworkElement createElementTextBox(DataGridCell cell, object dataItem)
        {
            // Tag holds the binding path string, so a handler receiving this TextBox as sender can
            // read which path it edits.
            var info = new TextBox {
                    BorderBrush = null,
                    AcceptsReturn = false,
                    BorderThickness = new Thickness (0, 0, 0, 0),
                    HorizontalAlignment = HorizontalAlignment.Stretch,
                    VerticalAlignment = VerticalAlignment.Stretch,
                    AllowDrop = false,
                    IsReadOnly = IsReadOnly,
                    Padding = new Thickness (0, 2, 0, 2),
                    TextAlignment = textAlignment,
                    Tag = binding
                };
            // The lambdas read the column's handler fields when the event fires, not when the box
            // is built, so handlers added later still run; with none registered the null check
            // skips the call.
            info.Loaded += (ss, ee) => 
                {
                    if (loadedEvent != null) loadedEvent(ss, ee);
                };
            info.KeyDown += (ss, ee) => 
                {
                    if (keyDownEvent != null) keyDownEvent(ss, ee);
                };
            info.TextChanged += (ss, ee) => 
                {
                    if (textChangedEvent != null) textChangedEvent(ss, ee);
                };
            info.GotFocus += (ss, ee) => 
                {
                    if (gotFocusEvent != null) gotFocusEvent(ss, ee);
                };
            // Source is fixed to the cell's DataContext at creation. TwoWay with the
            // PropertyChanged trigger writes every keystroke to the item, and data errors and
            // setter exceptions show as validation errors on the box.
            var myBinding = new Binding (bindingString);
            myBinding.Source = cell.DataContext;
            myBinding.Mode = BindingMode.TwoWay;
            myBinding.ValidatesOnDataErrors = true;
            myBinding.ValidatesOnExceptions = true;
            myBinding.UpdateSourceTrigger = UpdateSourceTrigger.PropertyChanged;
            info.SetBinding (TextBox.TextProperty, myBinding);
            cell.BorderBrush = null;
            cell.BorderThickness = new Thickness (0, 0, 0, 0);
            // Focus landing on the cell is passed to the TextBox and its text selected, so typing
            // replaces the whole value.
            cell.GotFocus += (ss, ee) => 
                {
                    info.Focus ();
                    info.SelectAll ();
                };
            return info;
        }
    }
}
