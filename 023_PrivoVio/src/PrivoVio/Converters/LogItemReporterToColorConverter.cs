/*
 * Gives each comment reporter in the log its own colour so entries by the same reporter can be
 * told apart, but only when the detailed filter is selected. The converter keeps a list of
 * ReporterColor slots, each holding a six-digit hex RGB string and a reporter name, where an empty
 * name marks a free slot. The first time a reporter is seen it claims the first free slot in list
 * order and keeps it for the life of the converter instance. Once the preset slots are taken, new
 * reporters get a random colour appended to the list. Items without a reporter, and all items
 * under the basic filter, get a transparent brush.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Data;
using System.Windows.Media;
using PrivoVio.Model;
using Zalrevel.UnifiedLogLib;

namespace PrivoVio.Converters
{
    /// <summary>
    /// Pairs a hex colour string with the reporter name that owns it. The name is settable so a
    /// free slot can be claimed in place.
    /// </summary>
    public class ReporterColor
    {
        public ReporterColor(string reporterColor, string reporterName)
        {
            ReporterName = reporterName;
            Color = reporterColor;
        }

        public string ReporterName { get; set; }
        public string Color { get; set; }
    }

    /// <summary>
    /// Derives from FrameworkElement so SelectedFilter can be a dependency property and receive a
    /// binding.
    /// </summary>
    public class LogItemReporterToColorConverter : FrameworkElement, IValueConverter
    {
        /// <summary>
        /// Order matters: free slots are claimed from the front, so the first reporter seen gets
        /// the first preset colour.
        /// </summary>
        private readonly List<ReporterColor> _reporterColors;

        public LogItemReporterToColorConverter()
        {
            _reporterColors = new List<ReporterColor>();

            _reporterColors.Add(new ReporterColor("000AC7", ""));
            _reporterColors.Add(new ReporterColor("D60000", ""));
            _reporterColors.Add(new ReporterColor("1580B7", ""));
            _reporterColors.Add(new ReporterColor("8000C7", ""));
            _reporterColors.Add(new ReporterColor("FEA700", ""));
            _reporterColors.Add(new ReporterColor("93C700", ""));
            _reporterColors.Add(new ReporterColor("FFC801", ""));
            _reporterColors.Add(new ReporterColor("A13408", ""));
        }

        /// <summary>
        /// Defaults to Basic, under which every item is transparent.
        /// </summary>
        public LogFilterLevel SelectedFilter
        {
            get { return (LogFilterLevel)GetValue(SelectedFilterProperty); }
            set { SetValue(SelectedFilterProperty, value); }
        }

        public static readonly DependencyProperty SelectedFilterProperty =
            DependencyProperty.Register("SelectedFilter", typeof(LogFilterLevel), typeof(LogItemReporterToColorConverter), new PropertyMetadata(LogFilterLevel.Basic));

        public object Convert(object value, Type targetType,
                             object parameter, CultureInfo culture)
        {
            var any = (AnyLogItemType)value;
            string reporter = string.Empty;

            SolidColorBrush brush = null;
            if (SelectedFilter == LogFilterLevel.Detailed)
            {
                // Only comments carry a reporter. Every other element leaves it empty and so ends
                // up transparent.
                switch (any.ChoiceSelectedElement)
                {
                    case "Comment":
                        reporter = any.Comment.Reporter;
                        break;

                    case "InstructorFeedback":
                        break;

                    case "DrugEvent":
                        break;

                    case "ParameterValues":
                        break;

                    case "event_":
                        break;

                    case "FastForwardStart":
                        break;

                    case "FastForwardStop":
                        break;

                    case "InitialParameterValues":
                        break;
                }

                // Entries reported as DEBRIEFVIEWER are treated as having no reporter, so they get
                // no colour.
                if (reporter == "DEBRIEFVIEWER")
                {
                    reporter = string.Empty;
                }
                if (string.IsNullOrEmpty(reporter))
                {
                    return new SolidColorBrush(System.Windows.Media.Colors.Transparent);
                }

                var color = string.Empty;

                // A reporter already holding a slot reuses its colour, so repeated conversions of
                // its entries keep the same colour.
                var existingReporter = _reporterColors.Where(x => x.ReporterName == reporter).FirstOrDefault();
                if (existingReporter == null)
                {
                    // Claims the first slot whose name is still empty.
                    var unassignedColor = _reporterColors.Where(x => x.ReporterName == string.Empty).FirstOrDefault();
                    if (unassignedColor == null)
                    {
                        // With every slot taken, a random value below 0x1000000 is formatted as
                        // six hex digits so it parses the same way as the presets. For example,
                        // 1193046 becomes 123456.
                        var rnd = new Random();
                        unassignedColor = new ReporterColor(string.Format("{0:X6}", rnd.Next(0x1000000)), reporter);
                        _reporterColors.Add(unassignedColor);
                    }

                    unassignedColor.ReporterName = reporter;
                    color = unassignedColor.Color;
                }
                else
                {
                    color = existingReporter.Color;
                }

                // Splits the six hex digits into red, green and blue byte pairs with full opacity.
                // For example, 123456 gives red 0x12, green 0x34 and blue 0x56.
                brush = new SolidColorBrush(System.Windows.Media.Color.FromArgb(255, System.Convert.ToByte(color.Substring(0, 2), 16), System.Convert.ToByte(color.Substring(2, 2), 16), System.Convert.ToByte(color.Substring(4, 2), 16)));
            }
            else
            {
                brush = new SolidColorBrush(System.Windows.Media.Colors.Transparent);
            }

            return brush;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Returns the brush colour as text in the #AARRGGBB form that Color.ToString gives,
            // not as a ReporterColor.
            return ((SolidColorBrush)value).Color.ToString();
        }
    }
}
