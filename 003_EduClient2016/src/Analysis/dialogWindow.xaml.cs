/*
 * Confirmation window that records in isOk whether it was closed through the OK button (true) or
 * the Cancel button (false), so the caller can read the choice after it closes.
 */
using ALF.MSSQL;
using System.Windows;
using System.Windows.Controls;
using System.Data.SqlClient;

namespace EduClient2016.Analysis
{
    public partial class dialogWindow : Window
    {
        bool _isOk = false;
        public bool isOk
        {
            get
            {
                return _isOk;
            }
            set
            {
                _isOk = value;
            }
        }

        public dialogWindow()
        {
            InitializeComponent();
            // Starting at false means closing the window any other way, such as with the title-bar
            // close button, reads as a cancel.
            isOk = false;
        }

        private void okButton_Click(object sender, RoutedEventArgs e)
        {
            isOk = true;
            this.Close();
        }

        private void cancelButton_Click(object sender, RoutedEventArgs e)
        {
            isOk = false;
            this.Close();
        }
    }
}
