/*
 * Print preview surface: print renders each element into page-sized bitmaps through ImageTool and
 * appends each as a bordered, slightly scaled image to body. The print button wraps body in a
 * PrintDocument, which turns every Border into one printed page. The Border, then StackPanel, then
 * Image nesting built here is what PrintDocument reads, so both sides must change together.
 */
using ALF.MSSQL;
using ALF.OFFICE;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Media.Imaging;
using System.Windows.Media.Effects;
using System.Windows.Markup;

namespace EduClient2016.Dialog
{
    public partial class PrintControl : UserControl
    {
        public PrintControl()
        {
            InitializeComponent();
        }

        public void print(FrameworkElement panel, Int32 pageWidth, Int32 pageHeight)
        {
            // 计算尺寸
            Size sz = new Size(panel.ActualWidth, panel.ActualHeight);
            panel.Measure(sz);
            panel.Arrange(new Rect(0, 0, sz.Width, sz.Height));

            // 渲染成图片
            List<BitmapSource> listImage = ImageTool.getBitmapPage(panel, pageWidth, pageHeight);
            // One Border is appended per page bitmap; nothing is cleared, so repeated calls add
            // pages after the existing ones.
            foreach (BitmapSource bitmap in listImage)
            {
                Image o = new Image() { Margin = new Thickness(0), Source = bitmap };
                Border border = new Border() {  BorderThickness = new Thickness(1), Margin = new Thickness(10), HorizontalAlignment = System.Windows.HorizontalAlignment.Left, VerticalAlignment = System.Windows.VerticalAlignment.Top, BorderBrush = new SolidColorBrush(Colors.Black), Background = new SolidColorBrush(Colors.White) };
                StackPanel child = new StackPanel();

                // The 95% scale is a RenderTransform, which does not change layout, so the
                // StackPanel still sizes to the full bitmap plus margins while the image draws
                // smaller inside it.
                TransformGroup group = new TransformGroup();  
                ScaleTransform st = new ScaleTransform();  
                st.ScaleX = 0.95;  
                st.ScaleY = 0.95;
                group.Children.Add(st);
          
                o.RenderTransform = group;
                o.Margin = new Thickness(40, 20, 0, 10);
                child.Children.Add(o);

                // PrintDocument takes border.Child as a StackPanel to form each page.
                border.Child = child;
                body.Children.Add(border);
            }
        }

        /// <summary>
        /// Pages for each element are appended in list order.
        /// </summary>
        public void print(List<FrameworkElement> list, Int32 pageWidth, Int32 pageHeight)
        {
            foreach (FrameworkElement panel in list)
            {
                print(panel, pageWidth, pageHeight);
            }
        }

        private void printButton_Click(object sender, RoutedEventArgs e)
        {
            PrintDialog printDialog = new PrintDialog();
            // The document is built from body before the dialog opens; if the dialog is cancelled
            // nothing is printed.
            PrintDocument document = new PrintDocument(body);
            if (printDialog.ShowDialog() == true)
                printDialog.PrintDocument(document, "");
        }
    }
}
