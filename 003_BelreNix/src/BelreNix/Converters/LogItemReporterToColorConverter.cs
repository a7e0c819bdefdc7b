/*
 * Holds a palette of reporter colours and a converter that exposes it alongside a SelectedFilter
 * dependency property. The constructor fills _reporterColors with eight colour strings, each
 * paired with an empty reporter name. Convert casts the bound value to AnyLogItemType and returns
 * null. ConvertBack goes the other way, reducing a SolidColorBrush to its colour text.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Data;
using System.Windows.Controls;
using System.Windows.Media;
using Zalrevel.UnifiedLogLib;

using BelreNix.Model;
using BelreNix.Properties;

namespace BelreNix.Converters
{
    /// <summary>
    /// Pairs a colour string with a reporter name; both are plain mutable strings with no
    /// validation.
    /// </summary>
    public class ReporterColor
    {
        public ReporterColor(string reporterColor, string reporterName)
        {
            ReporterName = reporterName;
            Color = reporterColor;
        }

        public string ReporterName
        {
            get;
            set;
        }

        public string Color
        {
            get;
            set;
        }
    }

    public class LogItemReporterToColorConverter : FrameworkElement, IValueConverter
    {
        public static readonly DependencyProperty SelectedFilterProperty =
            DependencyProperty.Register("SelectedFilter", typeof(LogFilterLevel), typeof(LogItemReporterToColorConverter),
            new PropertyMetadata(LogFilterLevel.Basic));

        /// <summary>
        /// Kept in insertion order; each converter instance builds its own list.
        /// </summary>
        private List<ReporterColor> _reporterColors;

        #region Constructor

        public LogItemReporterToColorConverter()
        {
            _reporterColors = new List<ReporterColor>();

            // Six-digit hex strings without a leading '#'.
            _reporterColors.Add(new ReporterColor("000AC7",""));
            _reporterColors.Add(new ReporterColor("D60000",""));
            _reporterColors.Add(new ReporterColor("1580B7",""));
            _reporterColors.Add(new ReporterColor("8000C7",""));
            _reporterColors.Add(new ReporterColor("FEA700",""));
            _reporterColors.Add(new ReporterColor("93C700",""));
            _reporterColors.Add(new ReporterColor("FFC801",""));
            _reporterColors.Add(new ReporterColor("A13408",""));
        }

        public LogFilterLevel SelectedFilter
        {
            get
            {
                object value = GetValue(SelectedFilterProperty);
                // The default metadata supplies Basic, so GetValue returns a boxed LogFilterLevel
                // even before any assignment.
                return (LogFilterLevel)value;
            }

            set { SetValue(SelectedFilterProperty, value); }
        }

        #endregion

        #region IValueConverter Members

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var logItem = (AnyLogItemType)value;
            string reporter = string.Empty;
            return null;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
                // A value that is not a SolidColorBrush throws InvalidCastException;
                // Color.ToString yields an eight-digit #AARRGGBB string, not the six-digit form
                // used in _reporterColors.
                SolidColorBrush colorBrush = (SolidColorBrush)value;
                return colorBrush.Color.ToString();
        }

        #endregion
    }
}
