/*
 * Builds a self-contained HTML debrief report for one simulation and returns it as a single
 * string. GenerateReport collects HTML fragments in a list: inline CSS, the Base64 logo and print
 * button from Base64ImageData, a header of optional simulation facts, then table rows for each log
 * element. It finally joins the fragments with line breaks. Helpers supply the per-row pieces:
 * CommentMarker picks a correctness icon, FormatTimeOnWhen_msec renders elapsed time,
 * GetColorWithAlpha gets a converter colour, and GetHtmlFormattedString escapes and lays out text.
 * The selected filter level decides whether comment rows get the extra colour and reporter
 * columns.
 */
using Dramevan.Shared;
using BelreNix.Converters;
using BelreNix.Helpers;
using BelreNix.Model;
using BelreNix.Utilities;
using Zalrevel.SimulationLib;
using Zalrevel.UnifiedLogLib;
using static Zalrevel.UnifiedLogLib.Enumerations;
using System;
using System.Collections.Generic;
using System.Net;
using System.Text;

namespace BelreNix.Report
{
    public class SimulationReport
    {
        private static string GetPath()
        {
            return string.Empty;
        }

        /// <summary>
        /// Returns the Base64 icon for a comment's correctness: the correct mark for CORRECT and
        /// the incorrect mark for WRONG. It returns null for NOT_APPLICABLE, for any other value,
        /// and for a log item that is not a comment.
        /// </summary>
        private static string CommentMarker(LogElementType logElement)
        {
            if (logElement.LogItem.ChoiceSelectedElement == "Comment")
            {
                switch (logElement.LogItem.Comment.CommentTypeA)
                {
                    case CorrectnessEnum.NOT_APPLICABLE:
                        return null;
                    case CorrectnessEnum.CORRECT:
                        return Base64ImageData.LogCorrect;
                    case CorrectnessEnum.WRONG:
                        return Base64ImageData.LogIncorrect;   
                    default:
                        return null;
                }
            }
            return null;
        }

        /// <summary>
        /// Header facts that are null or empty are left out, user-provided text is HTML-encoded,
        /// and an empty logElementTypes list gives an empty event table.
        /// </summary>
        public static string GenerateReport(List<LogElementType> logElementTypes, Log LogFile, Simulation simulationActivityFile, LogFilterLevel selectedFilter)
        {
            var report = new List<string>();
            var manikin = LogFile.ManikinUsed;
            var simName = simulationActivityFile.SimulationName;
            var scenario = LogFile.ScenarioName;
            var server = "";
            if (simulationActivityFile.IsValidServerName)
            {
                server = simulationActivityFile.ServerName;
            }
            // Stays null if reading or converting the creation date throws; the exception is
            // logged and the date line is then omitted from the header.
            string dateString = null;
            try
            {
                DateTime created = simulationActivityFile.Created.AsDateTime;
                created = created.ToLocalTime();
                // A local time of exactly midnight is shown as a short date only ({0:d}); any
                // other time uses the general long-time format ({0:G}). Both formats follow the
                // current culture.
                if (created.Hour == 0 && created.Minute == 0 && created.Second == 0)
                {
                    dateString = string.Format("{0:d}", created);
                }
                else
                {
                    dateString = string.Format("{0:G}", created);
                }
            }
            catch (Exception ex)
            {
                LoggerManager.LogException(ex);
            }

            report.Add("<!DOCTYPE html>");
            report.Add("<html>");
            report.Add("<head>");
            report.Add("<style type='text/css'>");
            report.Add("#outer{    margin:10px auto 11px 10px;}");
            report.Add("body#r_b_d{    font-family: Verdana;    min-height:100%; -webkit-print-color-adjust:exact;}");
            report.Add("#outer .borderButtom {    border-bottom: 1px solid black;    padding-bottom:5px;    margin-bottom: 11px;}");
            report.Add("#outer .borderTop {    border-top:1px solid black;    margin-top: -11px;    padding-bottom: 5px;  }");
            report.Add("span.weak {    font-weight: lighter;}");
            report.Add("#outer #report{    padding-top: 70px;}");
            report.Add("#outer #contentReport table td{padding-top:2px; padding-bottom:2px; padding-right: 0;padding-left:0; }");
            report.Add("#outer img.reportlogo{    float:right;    width:209px;    height:43px;}");
            report.Add("#outer .print_btn{  float: left;  width: 37px;  height: 31px;  background: none;  border: none;}");
            report.Add("#outer img.printIcon{    width: 23px;    height: 23px;}");
            report.Add("#outer td { vertical-align: top;}");
            report.Add(".header { font-size: 75%; }");
            report.Add("</style>");
            report.Add("</head>");
            report.Add("<body id='r_b_d'>");
            report.Add("<div id='outer'>");

            // Images are embedded as data URIs, so the report needs no external files; the print
            // button calls window.print() in whatever browser shows the report.
            report.Add(string.Format("<img class='reportlogo' src='data:image/x-png;base64,{0}' />", Base64ImageData.SimCentreLogo));
            report.Add(string.Format("<button class='print_btn' onclick='window.print()'> <img class='printIcon' src='data:image/png;base64,{0}'> </button>", Base64ImageData.PrintButton));

            report.Add("<div id= 'report'>");
            report.Add("<div class='borderTop'></div>");
            report.Add("<div class='header'>");
            if (!string.IsNullOrEmpty(dateString))
            {
                report.Add("<b>" + AppResources.SimulationReport_SimulationDateAndTime + " : <span class='weak'>" + dateString + "</span></b><br/>");
            }

            if (!string.IsNullOrEmpty(simName))
            {
                report.Add("<b>" + AppResources.SimulationReport_SimulationName + " : <span class='weak'>" + WebUtility.HtmlEncode(simName) + "</span></b><br/>");
            }

            if (!string.IsNullOrEmpty(manikin))
            {
                report.Add("<b>" + AppResources.SimulationReport_SimulatorType + " : <span class='weak'>" + WebUtility.HtmlEncode(manikin) + "</span></b><br/>");
            }
          
            if (!string.IsNullOrEmpty(scenario))
            {
                report.Add("<b>" + AppResources.SimulationReport_ScenarioName + " : <span class='weak'>" + WebUtility.HtmlEncode(scenario) + "</span></b><br/>");
            }

            if (!string.IsNullOrEmpty(server))
            {
                report.Add("<b>" + AppResources.SimulationReport_ServerName + " : <span class='weak'>" + WebUtility.HtmlEncode(server) + "</span></b><br/>");
            }

            // Names are encoded and joined with ", ". The Count > 0 check guarantees at least one
            // trailing separator, so removing the last two characters stays in range; for example
            // "A, B, " becomes "A, B".
            if (LogFile.Instructors != null && LogFile.Instructors.PersonCol.Count > 0)
            {
                StringBuilder sbInstructors = new StringBuilder();
                foreach (var instructor in LogFile.Instructors.PersonCol)
                {
                    sbInstructors.Append(WebUtility.HtmlEncode(instructor.Name));
                    sbInstructors.Append(", ");
                }

                sbInstructors.Remove(sbInstructors.Length - 2, 2);
                report.Add("<b>" + AppResources.SimulationReport_Instructors + " : <span class='weak'>" + sbInstructors.ToString() + "</span></b><br/>");
            }

            if (LogFile.Students != null && LogFile.Students.PersonCol.Count > 0)
            {
                StringBuilder sbStudents = new StringBuilder();
                foreach (var student in LogFile.Students.PersonCol)
                {
                    sbStudents.Append(WebUtility.HtmlEncode(student.Name));
                    sbStudents.Append(", ");
                }
                sbStudents.Remove(sbStudents.Length - 2, 2);
                report.Add("<b>" + AppResources.SimulationReport_Students + " : <span class='weak'>" + sbStudents.ToString() + "</span></b><br/>");
            }
            report.Add("</div>");
            report.Add("<div class='borderButtom'></div>");

            report.Add("<b>Event Log </b>");
            report.Add("<div  id='contentReport'>");
            report.Add("<table>");

            // Both converters receive the selected filter, so the colour and reporter text they
            // produce follow the same filter level as the report.
            var logItemReporterToColorConverter = new LogItemReporterToColorConverter() { SelectedFilter = selectedFilter };
            var logItemReporterToTextConverter = new LogItemToReporterConverter() { SelectedFilter = selectedFilter };
            foreach (var logElementType in logElementTypes)
            {
                var txtColor = "#000000";
                // Text fragments for the row's action column; they are concatenated below into one
                // string.
                var texts = EventLogTextParser.Convert(logElementType.LogItem, null, false);
                report.Add("<tr>");

                report.Add(string.Format("<td><div>{0}</div></td>", FormatTimeOnWhen_msec(logElementType.When_msec)));
                report.Add("<td>");
                // The icon cell is written even when there is no marker, so every row keeps the
                // same column layout.
                if (CommentMarker(logElementType) != null)
                {
                    report.Add(string.Format("<img src='data:image/x-png;base64,{0}'/>", CommentMarker(logElementType)));
                }
                report.Add("</td>");

                var isComment = (logElementType.LogItem.ChoiceSelectedElement == "Comment");

                // Only comments in Detailed mode get blue text and a 15px colour swatch cell; all
                // other rows keep black text and have neither extra cell.
                if (isComment && selectedFilter == LogFilterLevel.Detailed)
                {
                    txtColor = "#006ADE";
                    // The colour string is expected as #AARRGGBB; Substring(3, 6) skips '#' and
                    // the alpha pair, so #FF006ADE becomes 006ADE for the bgcolor attribute.
                    var col = GetColorWithAlpha(logItemReporterToColorConverter, logElementType).Substring(3, 6);
                    report.Add(string.Format("<td bgcolor='#{0}' width='15px'>", col));
                    report.Add("</td>");
                }


                // A second cell under the same condition holds the reporter text from the text
                // converter, HTML-encoded.
                if (isComment && selectedFilter == LogFilterLevel.Detailed)
                {
                    report.Add("<td>");
                    report.Add(WebUtility.HtmlEncode(logItemReporterToTextConverter.Convert(logElementType.LogItem, typeof(AnyLogItemType), null, null).ToString()));
                    report.Add("</td>");
                }

                var actionText = string.Empty;
                for (int i = 0; i < texts.Length; i++)
                {
                    actionText += texts[i];
                }

                // colspan 3 lets the action text span the remaining columns.
                // GetHtmlFormattedString keeps its line breaks and indentation.
                report.Add(string.Format("<td style='color: {0}' colspan='3'>{1}</td>", txtColor, GetHtmlFormattedString(actionText)));
                report.Add("</tr>");

                // A non-empty debrief comment adds its own row under the entry, with two empty
                // leading cells so the comment starts after the time and icon columns.
                if (logElementType.DebriefComment != null &&
                    !string.IsNullOrEmpty(logElementType.DebriefComment.PrimitiveValue))
                {
                    report.Add(string.Format("<tr><td/><td/><td colspan='4' style='color: #006ADE;'>{0}</td></tr>", WebUtility.HtmlEncode(logElementType.DebriefComment.PrimitiveValue)));

                }
            }
            report.Add("</table>");

            report.Add("</div>");
            
            report.Add("</div>");
            report.Add("<div id= 'footer'> </div>");
            report.Add("</div>");



            report.Add("</body>");
            report.Add("</html>");

            // Fragments are joined with Environment.NewLine, so each appended fragment ends on its
            // own line.
            var repor = new StringBuilder();
            foreach (var item in report)
            {
                repor.Append( item.ToString());
                repor.Append(Environment.NewLine);
            }

            return repor.ToString();
        }

        /// <summary>
        /// Encodes first and then inserts markup, so the added &lt;br /&gt; and &amp;nbsp; are not
        /// escaped. Each newline becomes &lt;br /&gt;, each run of four spaces becomes four
        /// non-breaking spaces in a span, and tabs are dropped. For example "a\n    b" becomes
        /// "a&lt;br /&gt;&lt;span&gt;&amp;nbsp;&amp;nbsp;&amp;nbsp;&amp;nbsp;&lt;/span&gt;b".
        /// </summary>
        private static string GetHtmlFormattedString(string text)
        {
            text = WebUtility.HtmlEncode(text);
            text = text.Replace("\n", "<br />");
            text = text.Replace("    ", "<span>&nbsp;&nbsp;&nbsp;&nbsp;</span>");
            text = text.Replace("\t", string.Empty);

            return text;
        }

        /// <summary>
        /// Converts the log item to a colour with the converter, converts that back towards a
        /// SolidColorBrush, and returns its text form, which the caller trims to RRGGBB.
        /// </summary>
        private static string GetColorWithAlpha(LogItemReporterToColorConverter logItemReporterToColorConverter, LogElementType logElementType)
        {
            return logItemReporterToColorConverter.ConvertBack(logItemReporterToColorConverter.Convert(logElementType.LogItem, typeof(AnyLogItemType), null, null), typeof(System.Windows.Media.SolidColorBrush), null, null).ToString();
        }

        /// <summary>
        /// Renders milliseconds as mm:ss, or as hh:mm:ss from one hour (3,600,000 ms) upward. For
        /// example 125,000 ms gives 02:05 and 3,725,000 ms gives 01:02:05. hh is only the hours
        /// component, so days are not shown.
        /// </summary>
        private static string FormatTimeOnWhen_msec(int when_msec)
        {
            double result = 0;
            // The int's own text parses back to the same value as a double, which
            // TimeSpan.FromMilliseconds then takes.
            double.TryParse(when_msec.ToString(), out result);
            TimeSpan ts = TimeSpan.FromMilliseconds(result);

            string format = "{0:mm}:{0:ss}";
            if (result >= 3600000)
            {
                format = "{0:hh}:{0:mm}:{0:ss}";
            }

            return string.Format(format, ts);
        }
    }
}
