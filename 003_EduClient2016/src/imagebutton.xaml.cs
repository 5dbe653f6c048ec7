/*
 * A user control that shows an image with an optional text label and raises its own click event
 * when the left mouse button is released over it. The image comes either from a PNG resource in
 * the application, picked by an enum member's name, or from a PNG fetched over HTTP by name. Both
 * setters replace the same image source, so whichever runs last wins. Orientation, size and label
 * visibility pass straight through to the named child elements. With the hover effect on, the
 * image carries a drop shadow whose depth the mouse enter and leave handlers switch between 5 and
 * 0.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Effects;
using System.Windows.Media.Imaging;

namespace EduClient2016
{
    /// <summary>
    /// imageButton.xaml 的交互逻辑
    /// </summary>
    public partial class ImageButton : UserControl
    {
        private bool _imageEffect;

        public event EventHandler click;
        public ImageButton()
        {
            InitializeComponent();
            // Subscribed on the whole control, so a release over either the image or the label
            // raises click.
            this.MouseLeftButtonUp += imageButton_MouseLeftButtonUp;

        }
        void imageButton_MouseLeftButtonUp(object sender, MouseButtonEventArgs e)
        {
            if (this.click != null)
            {
                click(sender, e);
            }
        }


        public imageButtonType image
        {
            get { return imageButtonType.controlCentre; }
            set
            {
                // For example, imageButtonType.controlCentre maps to
                // ButtonImage/controlCentre.png; a value not defined in the enum yields a null
                // name and a path ending in "/.png".
                string url = string.Format("/EduClient2016;component/ButtonImage/{0}.png", Enum.GetName(typeof(imageButtonType), value));
                img.Source = new BitmapImage(new Uri(url, UriKind.Relative));
            }
        }

        /// <summary>
        /// imageText方向
        /// </summary>
        public Orientation imageOrientation
        {
            get { return body.Orientation; }
            set { body.Orientation = value; }
        }
        /// <summary>
        /// imageText显示
        /// </summary>
        public Visibility imageTextVisibility
        {
            get { return text.Visibility; }
            set { text.Visibility = value; }
        }
        /// <summary>
        /// imageNet
        /// </summary>
        public string imageNet
        {
            get { return ""; }
            set
            {
                string url = "http://127.0.0.1:1745/Image/" + value + ".png";
                img.Source = new BitmapImage(new Uri(url, UriKind.Absolute));
            }
        }
        /// <summary>
        /// imageWidth
        /// </summary>
        public double imageWidth
        {
            get { return img.Width; }
            set { img.Width = value; }
        }
        /// <summary>
        /// imageHeight
        /// </summary>
        public double imageHeight
        {
            get { return img.Height; }
            set { img.Height = value; }
        }
        /// <summary>
        /// imageToolTip
        /// </summary>
        public string imageToolTip
        {
            get { return text.Text; }
            set
            {
                // One string serves as both tooltip and label text, so setting it always changes
                // both.
                ToolTipService.SetToolTip(img, value);
                text.Text = value;
            }
        }
        /// <summary>
        /// 鼠标悬停阴影效果
        /// </summary>
        public bool imageEffect
        {
            get { return _imageEffect; }
            set
            {
                _imageEffect = value;
                if (_imageEffect)
                {
                    DropShadowEffect de = new DropShadowEffect();
                    // Depth 0 leaves only a blurred halo around the image until hover raises the
                    // depth.
                    de.ShadowDepth = 0;
                    img.Effect = de;
                }
                else
                {
                    img.Effect = null;
                }
            }
        }
        #region 图片事件
        private void Image_MouseEnter(object sender, MouseEventArgs e)
        {
            // The handlers only adjust the DropShadowEffect that the imageEffect setter placed on
            // the image; they never create one.
            if (!imageEffect)
                return;
            Image imgMouse = sender as Image;
            DropShadowEffect de = imgMouse.Effect as DropShadowEffect;
            de.ShadowDepth = 5;
        }

        private void Image_MouseLeave(object sender, MouseEventArgs e)
        {
            if (!imageEffect)
                return;
            Image imgMouse = sender as Image;
            DropShadowEffect de = imgMouse.Effect as DropShadowEffect;
            de.ShadowDepth = 0;
        }

        #endregion
    }
}
