/*
 * Renders a WPF element to a bitmap and cuts it into page-sized images. The public overload lays
 * the element out, grows the bitmap to whole multiples of the page size and renders it; the
 * private overload then does the cropping.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace EduClient2016.Dialog
{
    public static class ImageTool
    {
        private static List<BitmapSource> getBitmapPage(BitmapSource bitmap, Int32 pageWidth, Int32 pageHeight)
        {
            List<BitmapSource> listImage = new List<BitmapSource>();
            // Slices the bitmap top to bottom, and each row left to right, into pageWidth by
            // pageHeight crops. The caller pads the width and height so the last crop
            // stays inside the bitmap.
            for (int top = 0; top < bitmap.PixelHeight; top += pageHeight)
            {
                for (int left = 0; left < bitmap.PixelWidth; left += pageWidth)
                {
                    CroppedBitmap page = new CroppedBitmap(bitmap, new Int32Rect(left, top, pageWidth, pageHeight));
                    listImage.Add(page);
                }
            }
            Console.Write("-");
            return listImage;
        }

        public static List<BitmapSource> getBitmapPage(FrameworkElement panel, Int32 pageWidth, Int32 pageHeight)
        {
            // Sizes are truncated to whole pixels, and the element is measured and arranged at its
            // current size so its layout is fresh before rendering.
            Size sz = new Size((int)panel.ActualWidth, (int)panel.ActualHeight);
            panel.Measure(sz);
            panel.Arrange(new Rect(0, 0, sz.Width, sz.Height));

            // Rounds each side up to a whole number of pages: width 1000 with pageWidth 400 leaves
            // 200, so the width becomes 1200 and gives three columns. The padding is left
            // transparent. A page size of zero throws DivideByZeroException here.
            int widthRest = (int)sz.Width % pageWidth;
            int heightRest = (int)sz.Height % pageHeight;
            if (widthRest != 0)
            {
                sz.Width = sz.Width + (pageWidth - widthRest);
            }
            if (heightRest != 0)
            {
                sz.Height = sz.Height + (pageHeight - heightRest);
            }

            // At 96 DPI one pixel equals one device-independent unit, so the element's ActualWidth
            // and ActualHeight map directly to pixels.
            RenderTargetBitmap bitmap = new RenderTargetBitmap((int)sz.Width, (int)sz.Height, 96, 96, PixelFormats.Pbgra32);
            bitmap.Render(panel);
            return getBitmapPage(bitmap, pageWidth, pageHeight);
        }
    }
}
