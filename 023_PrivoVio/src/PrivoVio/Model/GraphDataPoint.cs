/*
 * Data point for a graph, with an optional time, end time, value, id and description, plus a
 * colour resource key. Brush resolves that key against the application's resources each time it is
 * read, and NegatedValue mirrors the value below zero.
 */
using System.Windows;
using System.Windows.Media;

namespace PrivoVio.Model
{
    public class GraphDataPoint
    {
        /// <summary>
        /// Number of milliseconds 
        /// </summary>
        public long? Time
        {
            get;
            set;
        }

        /// <summary>
        /// End time of event 
        /// </summary>
        public long? EndTime
        {
            get;
            set;
        }

        public double? Value
        {
            get;
            set;
        }

        public int? Id
        {
            get;
            set;
        }

        public string Color
        {
            get;
            set;
        }

        public SolidColorBrush Brush
        {
            // Color is used as the resource key; a resource that is not a SolidColorBrush comes
            // back as null through the as cast.
            get { return Application.Current.Resources[Color] as SolidColorBrush; }
        }

        public double? NegatedValue
        {
            get
            {
                double? val = Value;
                double negtVal = -1.0;
                // Nullable arithmetic keeps a null Value null; otherwise a Value of 2.5 gives
                // -2.5.
                return (val * negtVal);
            }
        }

        public string Description
        {
            get;
            set;
        }
    }
}
