// Stand-in for FontAwesome.WPF (not served): ImageAwesome draws its icon's glyph (here the spinner, a ring of dots)
// in Foreground and turns it round once every SpinDuration seconds while Spin is set.
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using System.Windows.Media.Animation;
using System.Windows.Shapes;

[assembly: XmlnsDefinition("http://schemas.fontawesome.io/icons/", "FontAwesome.WPF")]

namespace FontAwesome.WPF
{
    public enum FontAwesomeIcon
    {
        None,
        Spinner,
        CircleOutlineNotch,
        Refresh
    }

    public class ImageAwesome : Viewbox
    {
        public static readonly DependencyProperty IconProperty = DependencyProperty.Register("Icon", typeof(FontAwesomeIcon), typeof(ImageAwesome), new PropertyMetadata(FontAwesomeIcon.None, OnChanged));
        public static readonly DependencyProperty ForegroundProperty = DependencyProperty.Register("Foreground", typeof(Brush), typeof(ImageAwesome), new PropertyMetadata(Brushes.Black, OnChanged));
        public static readonly DependencyProperty SpinProperty = DependencyProperty.Register("Spin", typeof(bool), typeof(ImageAwesome), new PropertyMetadata(false, OnSpinChanged));
        public static readonly DependencyProperty SpinDurationProperty = DependencyProperty.Register("SpinDuration", typeof(double), typeof(ImageAwesome), new PropertyMetadata(1d, OnSpinChanged));

        private readonly Canvas glyph = new Canvas { Width = 100, Height = 100 };
        private readonly RotateTransform rotation = new RotateTransform(0, 50, 50);

        public ImageAwesome()
        {
            glyph.RenderTransform = rotation;
            Child = glyph;
        }

        public FontAwesomeIcon Icon
        {
            get { return (FontAwesomeIcon)GetValue(IconProperty); }
            set { SetValue(IconProperty, value); }
        }

        public Brush Foreground
        {
            get { return (Brush)GetValue(ForegroundProperty); }
            set { SetValue(ForegroundProperty, value); }
        }

        public bool Spin
        {
            get { return (bool)GetValue(SpinProperty); }
            set { SetValue(SpinProperty, value); }
        }

        public double SpinDuration
        {
            get { return (double)GetValue(SpinDurationProperty); }
            set { SetValue(SpinDurationProperty, value); }
        }

        private static void OnChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var image = (ImageAwesome)d;
            image.glyph.Children.Clear();
            if (image.Icon == FontAwesomeIcon.None)
                return;
            for (var i = 0; i < 8; i++)
            {
                var angle = i * Math.PI / 4;
                var dot = new Ellipse { Width = 18, Height = 18, Fill = image.Foreground, Opacity = 0.3 + 0.7 * i / 7 };
                Canvas.SetLeft(dot, 50 + 38 * Math.Cos(angle) - 9);
                Canvas.SetTop(dot, 50 + 38 * Math.Sin(angle) - 9);
                image.glyph.Children.Add(dot);
            }
        }

        private static void OnSpinChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            var image = (ImageAwesome)d;
            if (!image.Spin)
            {
                image.rotation.BeginAnimation(RotateTransform.AngleProperty, null);
                return;
            }
            var turn = new DoubleAnimation(0, 360, new Duration(TimeSpan.FromSeconds(image.SpinDuration))) { RepeatBehavior = RepeatBehavior.Forever };
            image.rotation.BeginAnimation(RotateTransform.AngleProperty, turn);
        }
    }
}
