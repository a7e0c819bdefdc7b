// Joined from 003_BelreNix (Zalrevel.SessionViewer/Report/Base64ImageData.cs), the WPF port of this viewer, under the namespace this code names.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Resources;

namespace PrivoVio.Report
{
    public class Base64ImageData
    {
        public static string SimCentreLogo
        {
            get
            {
                StreamResourceInfo info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/SimCenterLogo.png", UriKind.Relative));
                return Convert.ToBase64String(StreamToArray(info.Stream));
            }
        }

        public static string PrintButton
        {
            get
            {
                StreamResourceInfo info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/print_icon.png", UriKind.Relative));
                return Convert.ToBase64String(StreamToArray(info.Stream));
            }
        }

        public static string LogCorrect
        {
            get
            {
                StreamResourceInfo info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/LogCorrectMark.png", UriKind.Relative));
                return Convert.ToBase64String(StreamToArray(info.Stream));
            }
        }

        public static string LogIncorrect
        {
            get
            {
                StreamResourceInfo info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/LogNotCorrectMark.png", UriKind.Relative));
                return Convert.ToBase64String(StreamToArray(info.Stream));
            }
        }

        public static string RQIPartnersLogo
        {
            get
            {
                StreamResourceInfo info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/RQI_Partners_LLC-logo_Red+Gray_148x55.png", UriKind.Relative));
                return Convert.ToBase64String(StreamToArray(info.Stream));
            }
        }

        public static string RescusitationAcademyLogo
        {
            get
            {
                StreamResourceInfo info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/RA_Logo_symbol_158x122.png", UriKind.Relative));
                return Convert.ToBase64String(StreamToArray(info.Stream));
            }
        }

        public static string CPRScoreInfoGraphic
        {
            get
            {
                StreamResourceInfo info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/Cpr_Score.png", UriKind.Relative));
                return Convert.ToBase64String(StreamToArray(info.Stream));
            }
        }

        public static string ChestCompressionFraction
        {
            get
            {
                StreamResourceInfo info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/Chest_Compression_Fraction.png", UriKind.Relative));
                return Convert.ToBase64String(StreamToArray(info.Stream));
            }
        }

        public static string HPCPRThumbsUpGreen
        {
            get
            {
                StreamResourceInfo info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/HPCPR-thumbs-up-green.png", UriKind.Relative));
                return Convert.ToBase64String(StreamToArray(info.Stream));
            }
        }

        public static string HPCPRYellowFlag
        {
            get
            {
                StreamResourceInfo info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/HPCPR-flag-yellow.png", UriKind.Relative));
                return Convert.ToBase64String(StreamToArray(info.Stream));
            }
        }

        public static string GetNAButton(bool naSelected)
        {
            StreamResourceInfo info;
            if (naSelected)
            {
                info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/Button_NA_Selected.png", UriKind.Relative));
            }
            else
            {
                info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/Button_NA_Unselected.png", UriKind.Relative));
            }
            return Convert.ToBase64String(StreamToArray(info.Stream));
        }
 
        public static string GetNoButton(bool noSelected)
        {
            StreamResourceInfo info;

            if (noSelected)
            {
                info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/Button_No_Selected.png", UriKind.Relative));
            }
            else
            {
                info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/Button_No_Unselected.png", UriKind.Relative));
            }
            return Convert.ToBase64String(StreamToArray(info.Stream));
        }
        public static string GetYesButton(bool yesSelected)
        {
            StreamResourceInfo info;
            if (yesSelected)
            {
                info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/Button_Yes_Selected.png", UriKind.Relative));
            }
            else
            {
                info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/Button_Yes_Unselected.png", UriKind.Relative));
            }
            return Convert.ToBase64String(StreamToArray(info.Stream));
        }

        public static string BLSCompressionsHandPosition
        {
            get
            {
                StreamResourceInfo info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/BLSCompressions_Hand_Position.png", UriKind.Relative));
                return Convert.ToBase64String(StreamToArray(info.Stream));
            }
        }

        public static string BLSCompressionsDepthRelease
        {
            get
            {
                StreamResourceInfo info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/BLSCompressions_Depth_Release.png", UriKind.Relative));
                return Convert.ToBase64String(StreamToArray(info.Stream));
            }
        }

        public static string BLSChestCompressionFractionPercentage
        {
            get
            {
                StreamResourceInfo info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/BLSChestCompressionFraction_Percentage.png", UriKind.Relative));
                return Convert.ToBase64String(StreamToArray(info.Stream));
            }
        }

        public static string BLSChestCompressionFractionPauses
        {
            get
            {
                StreamResourceInfo info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/BLSChestCompressionFraction_Pauses.png", UriKind.Relative));
                return Convert.ToBase64String(StreamToArray(info.Stream));
            }
        }

        public static string GetCompNeedleGauge(int pcntCompMeanRate)
        {
            StreamResourceInfo info;
            if (pcntCompMeanRate <= 33)
            {
                info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/BLSCompressions_Meter_Low.png", UriKind.Relative));
            }
            else if (pcntCompMeanRate > 33 && pcntCompMeanRate <= 66)
            {
                info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/BLSCompressions_Meter_Green.png", UriKind.Relative));
            }
            else
            {
                info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/BLSCompressions_Meter_High.png", UriKind.Relative));
            }
            return Convert.ToBase64String(StreamToArray(info.Stream));
        }

        public static string GetVentNeedleGauge(int pcntVentMeanRate)
        {
            StreamResourceInfo info;
            if (pcntVentMeanRate <= 33)
            {
                info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/BLSVentilations_Meter_Low.png", UriKind.Relative));
            }
            else if (pcntVentMeanRate > 33 && pcntVentMeanRate <= 66)
            {
                info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/BLSVentilations_Meter_Green.png", UriKind.Relative));
            }
            else
            {
                info = Application.GetResourceStream(new Uri(@"/PrivoVio;component/Images/BLSVentilations_Meter_High.png", UriKind.Relative));
            }
            return Convert.ToBase64String(StreamToArray(info.Stream));
        }

        private static byte[] StreamToArray(Stream input)
        {
            using (MemoryStream baos = new MemoryStream())
            {
                input.CopyTo(baos);

                input.Seek(0, SeekOrigin.Begin);
                return baos.ToArray();
            }
        }
    }
}
