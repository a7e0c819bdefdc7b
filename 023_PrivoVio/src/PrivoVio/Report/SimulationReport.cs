/*
 * Builds a complete printable HTML report of a simulation and returns it as one string.
 * GenerateReport collects the page one line at a time in a list: inline CSS, an embedded logo and
 * print button, a header of simulation metadata, and then one table row per log element. The lines
 * are joined with newlines at the end. For each row it relies on the private helpers for the time
 * column, the comment correctness icon, the colour swatch and the HTML-safe event text, and on two
 * converters configured with the chosen filter level.
 */
using PrivoVio.Converters;
using PrivoVio.Helpers;
using PrivoVio.Model;
using Zalrevel.SimulationLib;
using Zalrevel.UnifiedLogLib;
using static Zalrevel.UnifiedLogLib.Enumerations;
using Nustache.Core;
using System;
using System.Collections.Generic;
using System.Text;
using System.Windows;
using System.Windows.Browser;
using System.Windows.Controls;
using System.Windows.Media;
using Dramevan.Shared;

namespace PrivoVio.Report
{
    public class SimulationReport
    {
        private static string GetPath()
        {
            string serverPath = new Uri(HtmlPage.Document.DocumentUri,
                 Application.Current.Host.Source.ToString().Substring(0, Application.Current.Host.Source.ToString().IndexOf(@"ClientBin") - 1)).AbsolutePath;
            if (serverPath.Equals("/"))
            {
                serverPath = "";
            }
            return serverPath;
        }

        /// <summary>
        /// Returns base64 image data for a Comment log item, choosing the correct or wrong icon
        /// from CommentTypeA; not-applicable, any other value and every non-comment item return
        /// null.
        /// </summary>
        private static string CommentMarker(LogElementType logElement)
        {
            if (logElement.LogItem.ChoiceSelectedElement == "Comment")
            {
                switch (logElement.LogItem.Comment.CommentTypeA)
                {
                    case CorrectnessEnum.NOT_APPLICABLE: return null;
                    case CorrectnessEnum.CORRECT: return Base64ImageData.LogCorrect;
                    case CorrectnessEnum.WRONG: return Base64ImageData.LogIncorrect;
                    default: return null;
                }
            }

            return null;
        }

        /// <summary>
        /// LogFile and simulationActivityFile are dereferenced straight away, so both must be
        /// non-null; log elements are written in list order, and an empty list gives a table with
        /// no rows.
        /// </summary>
        public static string GenerateReport(List<LogElementType> logElementTypes, Log LogFile, Simulation simulationActivityFile, LogFilterLevel selectedFilter)
        {
            List<string> sb = new List<string>();
            // Metadata comes from both files: manikin and scenario from the log, simulation name
            // and server from the simulation file.
            string simulatorType = LogFile.ManikinUsed;
            string simulationName = simulationActivityFile.SimulationName;
            string scenarioName = LogFile.ScenarioName;
            string serverID = "";
            // The server name is shown only when the simulation marks it valid; otherwise serverID
            // stays empty and its header line is skipped.
            if (simulationActivityFile.IsValidServerName)
            {
                serverID = simulationActivityFile.ServerName;
            }
            string simulationDateAndTime = null;

            // Any failure while reading or converting the creation time is logged and swallowed,
            // which leaves simulationDateAndTime null so the date line is omitted.
            try
            {
                // The time is converted to local time before the midnight test, so a value that
                // falls on 00:00:00 locally prints as a short date ('d'), while 14:05:30 prints
                // date and time ('G').
                DateTime logCreationTime = simulationActivityFile.Created.AsDateTime;
                logCreationTime = logCreationTime.ToLocalTime();

                //check if logs have date time else only show date in the report
                if (logCreationTime.Hour == 0 && logCreationTime.Minute == 0 && logCreationTime.Second == 0)
                {
                    simulationDateAndTime = String.Format("{0:d}", logCreationTime);
                }
                else
                {
                    simulationDateAndTime = String.Format("{0:G}", logCreationTime);
                }
            }
            catch (Exception ex)
            {
                LoggerManager.LogException(ex);
            }

            // Each entry is one line of markup and the entries are joined in order at the end, so
            // the order of the Add calls is the order of the page.
            sb.Add("<!DOCTYPE html>");
            sb.Add("<html>");
            sb.Add("<head>");
            sb.Add("<style type='text/css'>");
            sb.Add("#outer{" +
                   "    margin:10px auto 11px 10px;" +
                   "}");
            sb.Add("body#r_b_d{" +
                   "    font-family: Verdana;" +
                   "    min-height:100%; -webkit-print-color-adjust:exact;" +
                "}");
            sb.Add("#outer .borderButtom {" +
                "    border-bottom: 1px solid black;" +
                "    padding-bottom:5px;" +
                "    margin-bottom: 11px;" +
                "}");
            sb.Add("#outer .borderTop {" +
                "    border-top:1px solid black;" +
                "    margin-top: -11px;" +
                "    padding-bottom: 5px;" +
                "  }");
            sb.Add("span.weak {" +
                "    font-weight: lighter;" +
                "}");
            sb.Add("#outer #report{" +
                "    padding-top: 70px;" +
                "}");
            sb.Add("#outer #contentReport table td{padding-top:2px; padding-bottom:2px; padding-right: 0;padding-left:0; }");
            sb.Add("#outer img.reportlogo{" +
                "    float:right;" +
                "    width:209px;" +
                "    height:43px;" +
                "}");
            sb.Add("#outer .print_btn{" +
                "  float: left;" +
                "  width: 37px;" +
                "  height: 31px;" +
                "  background: none;" +
                "  border: none;" +
                "}");
            sb.Add("#outer img.printIcon{" +
                "    width: 23px;" +
                "    height: 23px;" +
                "}");
            sb.Add("#outer td { vertical-align: top;}");
            sb.Add(".header { font-size: 75%; }");
            sb.Add("</style>");
            sb.Add("</head>");
            // The body id matches the body#r_b_d rule above, whose print-color-adjust setting
            // keeps background colours such as the comment swatches when the page is printed.
            sb.Add("<body id='r_b_d'>");
            sb.Add("<div id='outer'>");
            // Images are embedded as base64 data URIs, so the page needs no separate image files;
            // the button opens the browser's print dialog.
            sb.Add(string.Format("<img class='reportlogo' src='data:image/x-png;base64,{0}' />", Base64ImageData.SimCentreLogo));
            sb.Add(string.Format("<button class='print_btn' onclick='window.print()'> <img class='printIcon' src='data:image/png;base64,{0}'> </button>",Base64ImageData.PrintButton));
            sb.Add("<div id= 'report'>");
            sb.Add("<div class='borderTop'></div>");
            sb.Add("<div class='header'>");

            // Each header line appears only for a non-empty value; text from the files is
            // HTML-encoded, while resource labels and the formatted date are inserted unchanged.
            if (!string.IsNullOrEmpty(simulationDateAndTime))
            {
                sb.Add("<b>" + AppResources.SimulationReport_SimulationDateAndTime + " : <span class='weak'>" + simulationDateAndTime + "</span></b><br/>");
            }

            if (!string.IsNullOrEmpty(simulationName))
            {
                sb.Add("<b>" + AppResources.SimulationReport_SimulationName + " : <span class='weak'>" + HttpUtility.HtmlEncode(simulationName) + "</span></b><br/>");
            }

            if (!string.IsNullOrEmpty(simulatorType))
            {
                sb.Add("<b>" + AppResources.SimulationReport_SimulatorType + " : <span class='weak'>" + HttpUtility.HtmlEncode(simulatorType) + "</span></b><br/>");
            }

            if (!string.IsNullOrEmpty(scenarioName))
            {
                sb.Add("<b>" + AppResources.SimulationReport_ScenarioName + " : <span class='weak'>" + HttpUtility.HtmlEncode(scenarioName) + "</span></b><br/>");
            }

            if (!string.IsNullOrEmpty(serverID))
            {
                sb.Add("<b>" + AppResources.SimulationReport_ServerName + " : <span class='weak'>" + HttpUtility.HtmlEncode(serverID) + "</span></b><br/>");
            }

            //instructors and students
            if (LogFile.Instructors != null && LogFile.Instructors.PersonCol.Count > 0)
            {
                // Count > 0 guarantees at least one trailing ', ', so the Remove below always has
                // two characters to take: names A and B build 'A, B, ' and become 'A, B'.
                StringBuilder instructors = new StringBuilder();
                foreach (ParticipantType participant in LogFile.Instructors.PersonCol)
                {
                    instructors.Append(HttpUtility.HtmlEncode(participant.Name));
                    instructors.Append(", ");
                }

                //remove the last comma and space
                instructors.Remove(instructors.Length - 2, 2);
                sb.Add("<b>" + AppResources.SimulationReport_Instructors + " : <span class='weak'>" + instructors + "</span></b><br/>");
            }

            if (LogFile.Students != null && LogFile.Students.PersonCol.Count > 0)
            {
                // Built the same way as the instructor list, so the same two-character trim
                // applies.
                StringBuilder students = new StringBuilder();
                foreach (ParticipantType participant in LogFile.Students.PersonCol)
                {
                    students.Append(HttpUtility.HtmlEncode(participant.Name));
                    students.Append(", ");
                }

                //remove the last comma and space
                students.Remove(students.Length - 2, 2);


                sb.Add("<b>" + AppResources.SimulationReport_Students + " : <span class='weak'>" + students + "</span></b><br/>");
            }


            sb.Add("</div>");

            sb.Add("<div class='borderButtom'></div>");
            sb.Add("<b>Event Log </b>");
            sb.Add("<div  id='contentReport'>");
            // Each row holds the time, an icon cell, then for detailed comments a colour swatch
            // and a reporter cell, and finally the event text spanning three columns.
            sb.Add("<table>");
                    
            //Text in the table
            var logItemReporterToColorConverter = new LogItemReporterToColorConverter { SelectedFilter = selectedFilter };
            var logItemToReporterConverter = new LogItemToReporterConverter { SelectedFilter = selectedFilter };

            // Both converters above are built once with the selected filter and shared by every
            // row; each log element gives one row, plus a second row when it has a non-empty
            // debrief comment.
            foreach (LogElementType logElementType in logElementTypes)
            {
                                

                // Text is black by default; only detailed comments switch it to blue below.
                string fontColor = "#000000";
                string[] logEventContent = EventLogTextParser.Convert(logElementType.LogItem, null, false);


                sb.Add("<tr>");
                // The time cell is always written first, so every row starts with the time.
                sb.Add(string.Format("<td><div>{0}</div></td>", FormatTimeOnWhen_msec(logElementType.When_msec)));
                sb.Add("<td>");
                // The marker is looked up twice; a null result leaves the icon cell empty but
                // still present, which keeps the columns aligned.
                if (CommentMarker(logElementType) != null)
                    sb.Add(string.Format("<img src='data:image/x-png;base64,{0}'/>", CommentMarker(logElementType)));
                sb.Add("</td>");

                // Only Comment items in Detailed mode get the blue text, the swatch cell and the
                // reporter cell; both checks test the same condition, so the two cells always
                // appear together.
                if (logElementType.LogItem.ChoiceSelectedElement == "Comment" && selectedFilter == LogFilterLevel.Detailed)
                {
                    fontColor = "#006ADE";
                    // The colour string is read as #AARRGGBB, and characters 3 to 8 drop the '#'
                    // and the alpha pair: #FF006ADE gives 006ADE for bgcolor.
                    string hexColor = GetColorWithAlpha(logItemReporterToColorConverter, logElementType).Substring(3, 6);
                    sb.Add(string.Format("<td bgcolor='#{0}' width='15px'>",hexColor));
                    sb.Add("</td>");
                }

                if (logElementType.LogItem.ChoiceSelectedElement == "Comment" && selectedFilter == LogFilterLevel.Detailed)
                {
                    sb.Add("<td>");
                    // The reporter text is HTML-encoded because it is converted from log item
                    // data.
                    sb.Add(HttpUtility.HtmlEncode(logItemToReporterConverter.Convert(
                           logElementType.LogItem,
                           typeof(AnyLogItemType),
                           null,
                           null).ToString()));
                    sb.Add("</td>");
                }

                string text = string.Empty;
                // The parsed pieces are concatenated in order with no separator; an empty array
                // gives an empty text cell.
                for (int i = 0; i < logEventContent.Length; i++)
                {
                    text += logEventContent[i];
                }
                // The text goes through GetHtmlFormattedString, so its line breaks and four-space
                // indents are kept as markup.
                sb.Add(string.Format("<td style='color: {0}' colspan='3'>{1}</td>", fontColor, GetHtmlFormattedString(text)));
                    
                sb.Add("</tr>");

                //add debrief comment to that specific row if available
                if (logElementType.DebriefComment != null && !string.IsNullOrEmpty(logElementType.DebriefComment.PrimitiveValue))
                {
                    sb.Add(string.Format("<tr><td/><td/><td colspan='4' style='color: #006ADE;'>{0}</td></tr>", HttpUtility.HtmlEncode(logElementType.DebriefComment.PrimitiveValue)));
                }
            }

            sb.Add("</table>");
            sb.Add("</div>");
            sb.Add("</div>");
            sb.Add("<div id= 'footer'> </div>");
            sb.Add("</div>");
            sb.Add("</body>");
            sb.Add("</html>");

            // Each collected line is followed by Environment.NewLine, so the result also ends with
            // a newline after </html>.
            var sb1 = new StringBuilder();
            foreach (string s in sb)
            {
                sb1.Append(s.ToString());
                sb1.Append(Environment.NewLine);
            }

            return sb1.ToString();
        }

        /// <summary>
        /// Encoding has to come first, because encoding after the replacements would escape the
        /// inserted &lt;br /&gt; and span tags. Newlines become line breaks, each run of four
        /// spaces becomes four non-breaking spaces, shorter runs stay as ordinary spaces, and tabs
        /// are dropped.
        /// </summary>
        private static string GetHtmlFormattedString(string text)
        {
            text = HttpUtility.HtmlEncode(text);
            text = text.Replace("\n", "<br />");
            text = text.Replace("    ", @"<span>&nbsp;&nbsp;&nbsp;&nbsp;</span>");
            text = text.Replace("\t", string.Empty);
            return text;
        }

        /// <summary>
        /// Converts the log item to a colour value and back to a brush, then returns its string
        /// form; GenerateReport slices that string on the assumption that it has the #AARRGGBB
        /// form.
        /// </summary>
        private static string GetColorWithAlpha(LogItemReporterToColorConverter logItemReporterToColorConverter, LogElementType logElementType)
        {
            object type = logItemReporterToColorConverter.Convert(
                                                            logElementType.LogItem,
                                                            typeof(AnyLogItemType),
                                                            null,
                                                            null);

            return logItemReporterToColorConverter.ConvertBack(
                                                            type,
                                                            typeof(SolidColorBrush),
                                                            null,
                                                            null).ToString();
        }

        /// <summary>
        /// The int is turned into a double through its string form, which always parses. Times
        /// under one hour print as minutes and seconds, so 75000 gives 01:15; from 3,600,000 ms on,
        /// hours are added, so 3,725,000 gives 01:02:05.
        /// </summary>
        private static string FormatTimeOnWhen_msec(int when_msec)
        {
            double milliseconds = 0;
            double.TryParse(when_msec.ToString(), out milliseconds);
            TimeSpan time = TimeSpan.FromMilliseconds(milliseconds);
            string tformat = "{0:mm}:{0:ss}";
            if (milliseconds >= 3600000) tformat = "{0:hh}:{0:mm}:{0:ss}";
            return string.Format(tformat, time);
        }
    }
}
