/*
 * Shows the result of any SQL query in a grid. loadData opens its own connection, reads every row
 * into a DataTable and binds a view of it, and clear unbinds the grid.
 */
namespace EduClient2016.Analysis
{
    using System.Data;
    using System.Data.Linq;
    using System.Linq.Expressions;
    using System.Data.Linq.Mapping;
    using System.Windows.Controls;

    using System.Windows;
    using System.Data.SqlClient;

    public partial class dataGridControl : UserControl
    {
        public dataGridControl()
        {
            this.InitializeComponent();
        }

        public void clear()
        {
            dataGrid.ItemsSource = null;
        }

        public void loadData(string sqlString)
        {
            SqlConnection conn = new SqlConnection(EduClientTools.ConnectionString);
            conn.Open();

            SqlCommand comm = conn.CreateCommand();
            comm.CommandText = sqlString;

            System.Data.DataTable dt = new System.Data.DataTable();
            dt.Load(comm.ExecuteReader());

            // The table is fully filled before the connection closes, so the bound view still
            // works afterward.
            dataGrid.ItemsSource = dt.AsDataView();
            conn.Close();
        }
    }
}
