/*
 * Loads codeCityCountryType rows, ordered by cityCountryTypeNo, into dgCityCountryType after
 * InitializeComponent, which must run first because it creates the grid.
 */
namespace EduClient2016.Code
    {
    using System.Linq;

    public partial class codeCityCountryTypeInfo
        {

        public codeCityCountryTypeInfo()
            {
            InitializeComponent();
            try
                {
                dgCityCountryType.ItemsSource = null;
                // ToList runs the query here, inside the try, so a data error is caught now and
                // not later during binding.
                dgCityCountryType.ItemsSource = EduClientTools.DataDB.codeCityCountryType.OrderBy(p => p.cityCountryTypeNo).ToList();
                }
            catch
                { }
            }
        }
    }
