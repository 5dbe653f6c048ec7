/*
 * Loads codeCountry rows into dgCountry after InitializeComponent; the rows reach the grid ordered
 * by continentName.
 */
namespace EduClient2016.Code
    {
    using System.Linq;

    public partial class codeCountryInfo
        {

        public codeCountryInfo()
            {
            InitializeComponent();
            // If the query throws, the empty catch leaves ItemsSource null and construction
            // continues.
            try
                {
                dgCountry.ItemsSource = null;
                dgCountry.ItemsSource = EduClientTools.DataDB.codeCountry.OrderBy(p => p.countryNo).OrderBy(p => p.continentName).ToList();
                }
            catch
                { }
            }
        }
    }
