/*
 * Builds a Letter-size MigraDoc report of one simulation session from XML streams. The constructor
 * parses the event log, the optional original log and scenario file, and the simulation activity
 * file; if the activity file fails to parse, the error is logged, the field stays null and its
 * fields print empty. CreateDocument then runs DefineStyles, CreatePage and FillContent in that
 * order: the styles must exist before content names them, and CreatePage sets the shared section
 * field that FillContent writes into. FillContent emits a session information table, an optional
 * participants table, and a table of log entries chosen by the filter level through FilterLog.
 */
using PrivoVio.Helpers;
using Zalrevel.ScenarioFileLib;
using Zalrevel.SimulationLib;
using Zalrevel.UnifiedLogLib;
using static Zalrevel.UnifiedLogLib.Enumerations;
using MigraDocCore.DocumentObjectModel;
using MigraDocCore.DocumentObjectModel.Shapes;
using MigraDocCore.DocumentObjectModel.Tables;
using MigraDocCore.DocumentObjectModel.MigraDoc.DocumentObjectModel.Shapes;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;

namespace Dramevan.Web.Helpers.Report
{
    public class SimulationReport
    {
        /// <summary>
        /// Light gray shading for the time column of the log table.
        /// </summary>
        private static readonly Color TableGray = new Color(242, 242, 242);
        /// <summary>
        /// Custom format for the session time, rendered with the current UI culture so month
        /// abbreviations follow that culture.
        /// </summary>
        private static readonly string DateTimeFormat = "HH:mm:ss yyyy-MMM-dd";

        /// <summary>
        /// Both are replaced on each CreateDocument call; section is set by CreatePage and written
        /// to by FillContent.
        /// </summary>
        Document document;
        Section section;

        /// <summary>
        /// LogFile drives the report; OriginalLogFile is read only at the Original filter level,
        /// and ScenarioFile is handed to the text parser; either of those two may be null.
        /// </summary>
        Log LogFile;
        Log OriginalLogFile;
        Simulation SimulationActivityFile;
        ScenarioFile ScenarioFile;
        /// <summary>
        /// Added to the UTC session time so the report shows client-local time.
        /// </summary>
        TimeSpan ClientUTCOffset;

        LogFilterLevel logFilterLevel;

        /// <summary>
        /// Basic keeps a subset of entries, Detailed keeps every entry of LogFile, and Original
        /// prefers OriginalLogFile when one was supplied.
        /// </summary>
        public enum LogFilterLevel
        {
            Basic,
            Detailed,
            Original
        }

        /// <summary>
        /// The event log stream is parsed unconditionally; the original log and scenario streams
        /// are skipped when null, and the simulation stream is parsed inside a try so a bad file
        /// does not stop the report.
        /// </summary>
        public SimulationReport(Stream fsSimulation, Stream fsEventLog, Stream fsScenarioFile, Stream fsOriginalEventLog, TimeSpan clientUTCOffset, LogFilterLevel filterLevel = LogFilterLevel.Basic)
        {
            logFilterLevel = filterLevel;
            // MigraDocCore needs a process-wide image source implementation before
            // ImageSource.FromFile can load the logo and marks; an implementation that is already
            // set is kept.
            ImageSource.ImageSourceImpl = ImageSource.ImageSourceImpl ?? new PdfSharpCore.Utils.ImageSharpImageSource<SixLabors.ImageSharp.PixelFormats.Rgba32>();
            ClientUTCOffset = clientUTCOffset;

            LogFile = new Log();
            LogFile.FromXmlStream(fsEventLog);
            // Translated log text follows the session's language when the log reports that
            // language as valid.
            Dramevan.Shared.ResourcesManager.LogFileInstance.SetTranslatorLanguageToUse(LogFile.IsValidSessionLanguage ? LogFile.SessionLanguage : string.Empty);

            if (fsOriginalEventLog != null)
            {
                OriginalLogFile = new Log();
                OriginalLogFile.FromXmlStream(fsOriginalEventLog);
            }

            // Any exception here is logged and the field set to null, which FillContent checks
            // before each use.
            try
            {
                SimulationActivityFile = new Simulation();
                SimulationActivityFile.FromXmlStream(fsSimulation);
            }
            catch (Exception ex)
            {
                LoggerManager.LogException(ex);
                SimulationActivityFile = null;
            }

            if (fsScenarioFile != null)
            {
                ScenarioFile = new ScenarioFile();
                ScenarioFile.FromXmlStream(fsScenarioFile);
            }
        }

        /// <summary>
        /// Each call builds a new Document and overwrites the document and section fields; the Info
        /// title, subject and author are left empty.
        /// </summary>
        public Document CreateDocument()
        {
            this.document = new Document();
            this.document.Info.Title = "";
            this.document.Info.Subject = "";
            this.document.Info.Author = "";

            DefineStyles();

            CreatePage();

            FillContent();

            return this.document;
        }


        void DefineStyles()
        {
            // Every style added below derives from Normal, so it inherits this font.
            this.document.Styles["Normal"].Font.Name = "Arial Unicode MS";

            Style style = this.document.Styles["Header"];
            // Header paragraphs get a right tab stop at 16cm, footer paragraphs a centered stop at
            // 8cm.
            style.ParagraphFormat.AddTabStop("16cm", TabAlignment.Right);


            style = this.document.Styles["Footer"];
            style.ParagraphFormat.AddTabStop("8cm", TabAlignment.Center);

            // Create a new style called LogItemTable based on style Normal
            style = this.document.Styles.AddStyle("LogItemTable", "Normal");
            // Font sizes are in points: LogItemTable is used by the log table, HeadLine by
            // AddHeader and HeaderTable by the two information tables.
            style.Font.Size = 9;
            

            // Create a new style called HeadLine based on style Normal
            style = this.document.Styles.AddStyle("HeadLine", "Normal");
            style.Font.Size = 10;                       
            style.ParagraphFormat.SpaceBefore = "0.5cm";
            style.ParagraphFormat.SpaceAfter = "0.25cm";

            // Create a new style called HeaderTable based on style Normal
            style = this.document.Styles.AddStyle("HeaderTable", "Normal");
            style.Font.Size = 7;

            // Create a new style called Reference based on style Normal
            style = this.document.Styles.AddStyle("Reference", "Normal");
            style.ParagraphFormat.SpaceBefore = "5mm";
            style.ParagraphFormat.SpaceAfter = "5mm";
            style.ParagraphFormat.TabStops.AddTabStop("16cm", TabAlignment.Right);
        }

        /// <summary>
        /// Bare numbers convert to MigraDoc units in points, so the margins are 25pt at the top and
        /// right and 50pt at the left.
        /// </summary>
        void CreatePage()
        {
            // Each MigraDoc document needs at least one section.
            section = this.document.AddSection();

            // Set margins for print-preview
            section.PageSetup.TopMargin = 25;
            section.PageSetup.LeftMargin = 50;
            section.PageSetup.RightMargin = 25;
            section.PageSetup.PageFormat = PageFormat.Letter;
            
            // The logo file depends on SiteConfiguration.IsSimViewer and is read from
            // Content/Images/Print under the application base directory.
            var img = section.Headers.Primary.AddImage(ImageSource.FromFile(AppDomain.CurrentDomain.BaseDirectory + "/Content/Images/Print/" + (SiteConfiguration.IsSimViewer ? "SimViewer_logo.png" : "SimView_logo.png")));
            img.Height = "1cm";
            img.LockAspectRatio = true;
            // Placed 1cm from the top of the page and aligned to the right margin, with text kept
            // above and below it.
            img.RelativeVertical = RelativeVertical.Page;
            img.RelativeHorizontal = RelativeHorizontal.Margin;
            img.Top = "1cm";
            img.Left = ShapePosition.Right;
            img.WrapFormat.Style = WrapStyle.TopBottom;
        }

        /// <summary>
        /// Appends a bold paragraph in the HeadLine style to the end of the section.
        /// </summary>
        static void AddHeader(Section section, string title)
        {
            var par = section.AddParagraph();
            par.AddFormattedText(title, TextFormat.Bold);
            par.Style = "HeadLine";
        }

        void FillContent()
        {
            // Round-trips the UTC session time through its string form into a DateTime, then
            // shifts it by the client offset; for example 14:00:00 UTC with an offset of -5 hours
            // prints as 09:00:00.
            var dateTime = DateTime.Parse(LogFile.SessionDateTime_UTC.ToString());
            dateTime = dateTime.Add(ClientUTCOffset);

            var simulationDateTime = dateTime.ToString(DateTimeFormat, Thread.CurrentThread.CurrentUICulture);
            // Rows whose value is blank after trimming are dropped below; the time row is never
            // blank, so the table always gets at least one row.
            var simulationInfo = new[]
            {
                new { name = Dramevan.Shared.AppResources.LogViewInformationFieldTimeAndDate                , value = simulationDateTime },
                new { name = Dramevan.Shared.AppResources.LogViewInformationFieldSimulationActivityName     , value = this.SimulationActivityFile != null ? this.SimulationActivityFile.SimulationName : string.Empty },                
                new { name = Dramevan.Shared.AppResources.LogViewInformationFieldManikinType                , value = this.LogFile.ManikinUsed },
                new { name = Dramevan.Shared.AppResources.LogViewInformationFieldScenarioName               , value = this.LogFile.ScenarioName },
                new { name = Dramevan.Shared.AppResources.LogViewInformationFieldDebriefingSystemName       , value = this.SimulationActivityFile != null ? (this.SimulationActivityFile.IsValidServerName ? this.SimulationActivityFile.ServerName : string.Empty) : string.Empty },
                new { name = Dramevan.Shared.AppResources.LogViewSummaryNotesHeaderTitle                    , value = this.SimulationActivityFile != null ? this.SimulationActivityFile.Description : string.Empty }
            };

            // The footer reads the activity name, the session time and a page-number field that
            // MigraDoc fills in on each page.
            var p = section.Footers.Primary.AddParagraph();
            p.AddText((this.SimulationActivityFile != null ? this.SimulationActivityFile.SimulationName : string.Empty) + ". " + simulationDateTime + ". Page ");
            p.AddPageField();
            p.Format.Font.Size = 9;
            p.Format.Alignment = ParagraphAlignment.Center;

            var table = section.AddTable();
            table.Style = "HeaderTable";
            table.Rows.LeftIndent = 0;
            table.AddColumn(Unit.FromCentimeter(5)).Format.Alignment = ParagraphAlignment.Left;
            table.AddColumn(Unit.FromCentimeter(7)).Format.Alignment = ParagraphAlignment.Left;

            foreach (var si in simulationInfo.Where(x => x.value.Trim().Length > 0))
            {
                var row = table.AddRow();
                row.Cells[0].AddParagraph().AddText(si.name);
                row.Cells[1].AddParagraph().AddText(si.value);
            }

            // Row 0 exists because the formatted time is always non-empty; the table is framed by
            // a 1pt rule above its first row and below its last.
            table.Rows[0].Borders.Top.Width = Unit.FromPoint(1);
            table.Rows[table.Rows.Count - 1].Borders.Bottom.Width = Unit.FromPoint(1);
            
            // Instructor and student names are comma-joined by JoinCol; course and class names are
            // used only when the activity file marks them valid.
            var participants = new[]
            {
                new { name = Dramevan.Shared.AppResources.LogViewInformationFieldInstructors                , value = JoinCol(this.LogFile.Instructors.PersonCol) },
                new { name = Dramevan.Shared.AppResources.LogViewInformationFieldStudents                   , value = JoinCol(this.LogFile.Students.PersonCol) },
                new { name = Dramevan.Shared.AppResources.LogViewInformationFieldCourseName                 , value =  this.SimulationActivityFile != null ? (this.SimulationActivityFile.IsValidCourseName ? this.SimulationActivityFile.CourseName : string.Empty) : string.Empty },
                new { name = Dramevan.Shared.AppResources.LogViewInformationFieldClassName                  , value =  this.SimulationActivityFile != null ? (this.SimulationActivityFile.IsValidClassName ? this.SimulationActivityFile.ClassName : string.Empty) : string.Empty }                
            };

            // The second table is added only if at least one participant value is non-blank, which
            // also guarantees a last row for the bottom rule.
            if (participants.Where(x => x.value.Trim().Length > 0).Any())
            {
                table = section.AddTable();
                table.Style = "HeaderTable";
                table.Rows.LeftIndent = 0;
                table.AddColumn(Unit.FromCentimeter(5)).Format.Alignment = ParagraphAlignment.Left;
                table.AddColumn(Unit.FromCentimeter(7)).Format.Alignment = ParagraphAlignment.Left;

                foreach (var si in participants.Where(x => x.value.Trim().Length > 0))
                {
                    var row = table.AddRow();
                    row.Cells[0].AddParagraph().AddText(si.name);
                    row.Cells[1].AddParagraph().AddText(si.value);
                }

                table.Rows[table.Rows.Count - 1].Borders.Bottom.Width = Unit.FromPoint(1);
            }

            AddHeader(section, Dramevan.Shared.AppResources.LogViewSimulationLogTabHeaderTitle);

            var logTable = section.AddTable();
            logTable.Style = "LogItemTable";
            logTable.Rows.LeftIndent = 0;

            // Column 0 holds the time, column 1 the correctness mark and column 2 the text; in
            // entry rows column 1 is merged with column 2.
            var column = logTable.AddColumn("2cm");
            column.Format.Alignment = ParagraphAlignment.Right;
            column = logTable.AddColumn("0.5cm");
            column.Format.Alignment = ParagraphAlignment.Left;
            column = logTable.AddColumn("12cm");
            column.Format.Alignment = ParagraphAlignment.Left;

            var LogItems = new List<LogElementType>();

            // Original uses the unfiltered original log sorted by time; when no original log was
            // given it falls back to FilterLog on LogFile, which then returns all of its entries
            // in time order.
            if( logFilterLevel == LogFilterLevel.Original && OriginalLogFile != null)
            {
                LogItems.AddRange(OriginalLogFile.LogElements.LogElementCol);                
                LogItems = LogItems.OrderBy(x => x.When_msec).ToList();
            }
            else
                LogItems = this.FilterLog(LogFile.LogElements.LogElementCol, this.logFilterLevel);

            foreach (var log in LogItems)
            {
                // The parser turns an entry into one or more lines, using the scenario file when
                // present, and formatStringArray joins them with newlines.
                string itemText = formatStringArray(EventLogTextParser.Convert(log.LogItem, ScenarioFile, false));

                var row = logTable.AddRow();
                row.TopPadding = 1.5;
                row.Cells[0].Shading.Color = TableGray;
                row.Cells[0].AddParagraph(TimeHelper.FormatTime(log));

                row.Cells[1].Format.Alignment = ParagraphAlignment.Left;
                // MergeRight makes cell 1 span the mark and text columns, so the mark image and
                // the text share one paragraph.
                row.Cells[1].MergeRight = 1;
                var paragraph = row.Cells[1].AddParagraph();
                
                // A correct or wrong mark is placed before the text, with a separating space;
                // other entries get text only.
                var image = GetCommentImagePath(log);
                if (image != null)
                {
                    var img = paragraph.AddImage(ImageSource.FromFile(image));
                    img.Height = Unit.FromPoint(9);
                    img.LockAspectRatio = true;
                    img.RelativeVertical = RelativeVertical.Line;
                    img.RelativeHorizontal = RelativeHorizontal.Character;
                    img.Top = Unit.FromPoint(3);
                    img.Left = ShapePosition.Right;
                    img.WrapFormat.Style = WrapStyle.TopBottom;
                    paragraph.AddFormattedText(" " + itemText, TextFormat.Bold);
                }
                else
                {
                    paragraph.AddFormattedText(itemText, TextFormat.Bold);
                }

                // A debrief comment gets its own row; merging the time cell down one row keeps a
                // single shaded time cell beside both the entry and the comment, which sits in the
                // text column in regular weight.
                if (log.DebriefComment != null)
                {
                    var debriefingrow = logTable.AddRow();
                    row.Cells[0].MergeDown = 1;
                    paragraph = debriefingrow.Cells[2].AddParagraph();
                    paragraph.AddFormattedText(log.DebriefComment.PrimitiveValue, TextFormat.NotBold);
                }
            }
        }        

        /// <summary>
        /// Joins the lines with \n separators and no trailing one: ["a","b","c"] gives "a\nb\nc", a
        /// single element is returned as is, and an empty array gives an empty string.
        /// </summary>
        private string formatStringArray(string[] arr)
        {
            var res = new StringBuilder();
            if (arr.Length > 0)
            {
                res.Append(arr[0]);
            }

            for (int i = 1; i<arr.Length; i++)
            {
                res.Append("\n");
                res.Append(arr[i]);
            }

            return res.ToString();
        }

        /// <summary>
        /// Returns a mark image path only for entries whose selected choice is Comment and whose
        /// CommentTypeA is CORRECT or WRONG; NOT_APPLICABLE, any other value and non-comment
        /// entries yield null.
        /// </summary>
        private string GetCommentImagePath(LogElementType logElement)
        {
            if (logElement.LogItem.ChoiceSelectedElement == "Comment")
                switch (logElement.LogItem.Comment.CommentTypeA)
                {
                    case CorrectnessEnum.NOT_APPLICABLE:
                        return null;
                    case CorrectnessEnum.CORRECT:
                        return AppDomain.CurrentDomain.BaseDirectory + "/Content/Images/LogMarks/LogCorrectMark.png";
                    case CorrectnessEnum.WRONG:
                        return AppDomain.CurrentDomain.BaseDirectory + "/Content/Images/LogMarks/LogNotCorrectMark.png";
                }
            return null;
        }

        /// <summary>
        /// Formats a number followed by the lower-cased name of a unit value; 2.5 with a value that
        /// prints as Cm gives "2.5cm", and the number uses the current culture's formatting.
        /// </summary>
        private string JoinTwo(double p, IFormattable heightUnitEnum) 
        {
            return p.ToString() + (heightUnitEnum.ToString().ToLowerInvariant());
        }
        
        /// <summary>
        /// Picks the entries for the log table by filter level and returns them sorted by
        /// When_msec.
        /// </summary>
        private List<LogElementType> FilterLog(Zalrevel.UnifiedLogLib.XmlObjectCollection<Zalrevel.UnifiedLogLib.LogElementType> xmlObjectCollection, LogFilterLevel selectedLogFilterLevel)
        {
            var filteredLog = new List<LogElementType>();
            switch (selectedLogFilterLevel)
                {
                    case LogFilterLevel.Basic:
                        // Basic keeps every comment, drug event and event entry.
                        filteredLog = xmlObjectCollection.Where(
                            x =>
                                x.LogItem.Comment != null ||
                                x.LogItem.DrugEvent != null ||
                                x.LogItem.event_ != null
                            ).ToList();

                        // Of the instructor feedback entries, only those with the lowest and
                        // highest Id are added; with feedback Ids 4, 9 and 12, entries 4 and 12
                        // are kept, and a single feedback entry is added once because min equals
                        // max.
                        var anyInstructorFeedbackExist = xmlObjectCollection.Where(x => x.LogItem.InstructorFeedback != null).Any();

                        if (anyInstructorFeedbackExist)
                        {
                            var minIdInstructorFeedback = xmlObjectCollection.Where(x => x.LogItem.InstructorFeedback != null).Min(x => x.Id);
                            var maxIdInstructorFeedback = xmlObjectCollection.Where(x => x.LogItem.InstructorFeedback != null).Max(x => x.Id);

                            // If several entries share that Id, the first one in collection order
                            // is taken.
                            var item = xmlObjectCollection.Where(x => x.Id == minIdInstructorFeedback).FirstOrDefault();
                            if (item != null)
                                filteredLog.Add(item);

                            var itemMaxId = xmlObjectCollection.Where(x => x.Id == maxIdInstructorFeedback).FirstOrDefault();

                            if (itemMaxId != null && maxIdInstructorFeedback != minIdInstructorFeedback)
                                filteredLog.Add(itemMaxId);
                        }

                        break;

                    case LogFilterLevel.Detailed:
                        // Detailed and Original both keep every entry of the given collection.
                        filteredLog = xmlObjectCollection.ToList();
                        break;

                    case LogFilterLevel.Original:
                        filteredLog = xmlObjectCollection.ToList();
                        break;
                }

                // OrderBy is stable, so entries with equal When_msec keep their collection order.
                return filteredLog.OrderBy(x => x.When_msec).ToList();
            }
        
        /// <summary>
        /// Concatenates participant names with a comma and no space, so names A and B give "A,B";
        /// an empty collection gives an empty string, which makes FillContent drop that row.
        /// </summary>
        private string JoinCol(Zalrevel.UnifiedLogLib.XmlObjectCollection<ParticipantType> xmlObjectCollection)
        {
            var str = new StringBuilder();

            string prefix = string.Empty;

            foreach (var item in xmlObjectCollection)
            {
                str.Append(prefix);
                str.Append(item.Name);

                prefix = ",";
            }

            return str.ToString();
        }

    }
}
