/*
 * Converts map coordinates between decimal degrees and degree-minute-second fields, and passes a
 * longitude/latitude pair to an external program. The decimal boxes x and y feed xTo and yTo,
 * which split the value through Degree's decimal constructor into x1–x3 and y1–y3. The reverse
 * handlers build a Degree from three parts and write its rounded decimal value back. The first
 * text change in x or y converts once and then detaches, so later conversions come from the x and
 * y buttons.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Globalization;
using ALF.SYSTEM;

namespace EduClient2016.Analysis
{
    /// <summary>
    /// 经纬度，转换控件
    /// </summary>
    public partial class GpsControl : UserControl
    {
        public GpsControl()
        {
            InitializeComponent();
            // These handlers fire on the first edit of each decimal box only, because each one
            // removes itself after converting.
            x.TextChanged += new TextChangedEventHandler(xt_TextChanged);
            y.TextChanged += new TextChangedEventHandler(yt_TextChanged);
        }

        private void xt_TextChanged(object sender, TextChangedEventArgs e)
        {
            xTo();
            x.TextChanged -= xt_TextChanged;
        }

        private void yt_TextChanged(object sender, TextChangedEventArgs e)
        {
            yTo();
            y.TextChanged -= yt_TextChanged;
        }
        /// <summary>
        /// Writes x only when all three parts parse; otherwise the previous decimal value stays in
        /// place.
        /// </summary>
        private void x_TextChanged(object sender, TextChangedEventArgs e)
        {
            double d;
            if (!double.TryParse(x1.Text, out d))
                return;
            double m;
            if (!double.TryParse(x2.Text, out m))
                return;
            double s;
            if (!double.TryParse(x3.Text, out s))
                return;

            // For example, 116, 23 and 28 give 116 + 23/60 + 28/3600 = 116.39111111, rounded to
            // eight places.
            Degree dd = new Degree(d, m, s);
            x.Text = dd.dd.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        private void y_TextChanged(object sender, TextChangedEventArgs e)
        {
            double d;
            if (!double.TryParse(y1.Text, out d))
                return;
            double m;
            if (!double.TryParse(y2.Text, out m))
                return;
            double s;
            if (!double.TryParse(y3.Text, out s))
                return;

            Degree dd = new Degree(d, m, s);
            y.Text = dd.dd.ToString(System.Globalization.CultureInfo.InvariantCulture);

        }

        private void imageButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The program path depends on the operating year, so each year's run folder has its
            // own copy.
            string regionFile = EduClientTools.DataPath + "\\Run" + EduClientTools.OperateYear + "\\ReportControl\\region.exe";
            double lon, lat;
            // Nothing is launched unless both boxes hold numbers.
            if (!double.TryParse(x.Text, out lon) || !double.TryParse(y.Text, out lat))
                return;
            // The argument is "lon,lat" in invariant culture, so a comma decimal separator cannot
            // split either number.
            WindowsTools.ExecCmd(regionFile, lon.ToString(CultureInfo.InvariantCulture) + "," + lat.ToString(CultureInfo.InvariantCulture), false,false,true); 
        }


        private void xTo()
        {
            double d;
            if (!double.TryParse(x.Text, out d))
                return;
            Degree degree = new Degree(d);
            x1.Text = degree.d.ToString(System.Globalization.CultureInfo.InvariantCulture);
            x2.Text = degree.m.ToString(System.Globalization.CultureInfo.InvariantCulture);
            x3.Text = degree.s.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }
        private void yTo()
        {
            double d;
            if (!double.TryParse(y.Text, out d))
                return;
            Degree degree = new Degree(d);
            y1.Text = degree.d.ToString(System.Globalization.CultureInfo.InvariantCulture);
            y2.Text = degree.m.ToString(System.Globalization.CultureInfo.InvariantCulture);
            y3.Text = degree.s.ToString(System.Globalization.CultureInfo.InvariantCulture);
        }

        private void xButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            xTo();
        }

        private void yButton_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            yTo();
        }

       
    }
    /// <summary>
    /// Holds one angle both as a decimal value (dd) and as whole degrees, minutes and seconds (d,
    /// m, s).
    /// </summary>
    public class Degree
    {
        private const double P = 60;
        public string DUnit = "°";
        public string MUnit = "′";
        public string SUnit = "″";
        /// <summary>
        /// For 116.3912: d=116, fraction .3912, m=(int)23.472=23, s=round(0.472*60=28.32)=28.
        /// Negative input truncates toward zero, so every part is negative. Any exception is
        /// ignored, leaving the fields set so far.
        /// </summary>
        public Degree(double dd)
        {
            try
            {
            this.dd = Math.Round(dd, 8);

            this.d = (int)dd;
            dd = (dd - d);
            this.m = (int)(dd * P);
            this.s = (int)Math.Round((dd * P - m) * P);
            // Rounding can make seconds reach 60; that carries into minutes, and 60 minutes
            // carries into degrees.
            if ((int)this.s == 60)
            {
                this.m += 1;
                this.s = 0;
            }
            if ((int)this.m == 60)
            {
                this.m = 0;
                this.d += 1;
            }
            }
            catch { }
        }
        /// <summary>
        /// 带分秒的度
        /// </summary>
        /// <param name="d"></param>
        /// <param name="m"></param>
        /// <param name="s"></param>
        public Degree(double d, double m, double s)
        {
            this.d = d;
            this.m = m;
            this.s = s;
            this.dd = Math.Round(d + m / P + s / P/P, 8);
        }
        /// <summary>
        /// Expects exactly three parts, for example "116°23′28″" becomes "116,23,28". Unlike the
        /// other constructors, dd is not rounded.
        /// </summary>
        public Degree(string dmsString)
        {
            dmsString = dmsString.Replace(DUnit, ",");
            dmsString = dmsString.Replace(MUnit, ",");
            dmsString = dmsString.Replace(SUnit, "");
            string[] ss = dmsString.Split(',');
            this.d = double.Parse(ss[0]);
            this.m = double.Parse(ss[1]);
            this.s = double.Parse(ss[2]);
            this.dd = this.d + this.m / P + this.s / P/P;
        }
        public double d { get; set; }
        public double m { get; set; }
        public double s { get; set; }

        public double dd { get; set; }
        /// <summary>
        /// Uses the current culture for the numbers, unlike the invariant text the control writes.
        /// </summary>
        public override string ToString()
        {
            return string.Format("{0}{1}{2}{3}{4}{5}",
                this.d, this.DUnit, this.m, this.MUnit, this.s, this.SUnit);
        }
    }
}
