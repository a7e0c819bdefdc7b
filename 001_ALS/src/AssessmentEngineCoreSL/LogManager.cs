/*
 * Reads a scenario definition and a simulation log, then answers scoring queries about what the
 * log recorded. Init must run first. It parses the scenario, which fills the composite-event table
 * and picks the starting phase name, and only then parses the log. Log parsing files every log
 * element into per-phase lists of events, drug events, parameter snapshots and user-variable
 * values, using that starting name until a phase activation switches it. The public Find methods
 * read these four maps: the item-time searches expand a composite id into its member ids before
 * scanning, while FindEvent, FindDrugEvent and FindEventWithValue match the given id only.
 */
using System.Collections.Generic;
using Zalrevel.ScenarioFileLib;
using Zalrevel.UnifiedLogLib;
using System.IO;
using System; 

namespace AssessmentEngineCoreSL
{
    public class LogManager
    {
        /// <summary>
        /// The parsed log; set by either Init overload and read only by ParseLog.
        /// </summary>
        Log log;

        /// <summary>
        /// Phase name used for log elements before the first phase activation; it stays empty
        /// unless the scenario's start frame is found with a display name, and it must be set
        /// before ParseLog runs.
        /// </summary>
        string startPhase = ""; 
        /// <summary>
        /// Maps a composite event id to the set of ids that count as it: the id itself plus every
        /// non-enum view item nested under it at any depth. Example: composite A holding leaf B and
        /// composite C with leaf D gives A -&gt; {A, B, C, D} and C -&gt; {C, D}. Ids absent from
        /// this map stand only for themselves.
        /// </summary>
        private Dictionary<string, HashSet<string>> compositeEvents = new Dictionary<string, HashSet<string>>();

        // key = phaseName, value = list of events logged in that phase
        private Dictionary<string, List<EventItemType>> logEventsMap = new Dictionary<string, List<EventItemType>>();
        /// <summary>
        /// Same per-phase layout as logEventsMap, for drug events; NewPhaseFound gives every phase
        /// an entry in all four maps, so the maps always share one key set.
        /// </summary>
        private Dictionary<string, List<DrugItemType>> logDrugEventsMap = new Dictionary<string, List<DrugItemType>>();
        private Dictionary<string, List<ParamItemsType>> logParamsMap = new Dictionary<string, List<ParamItemsType>>();
        /// <summary>
        /// Holds timer values, user variables and initial and final UDV values alike, so
        /// FindLastUserVariableValue sees all of them.
        /// </summary>
        private Dictionary<string, List<UserVariableItemsType>> logUserVariablesMap = new Dictionary<string, List<UserVariableItemsType>>();

        /// <summary>
        /// Parses the scenario before the log because ParseLog files elements under startPhase and
        /// the searches rely on compositeEvents; the returned comment groups describe the
        /// scenario's event views and are not yet matched against the log.
        /// </summary>
        public ScoreManager.ScoreComments Init(Stream logAsXml, Stream scenarioAsXml)
        {
            var scenarios = ParseScenarioForEventDefinitions(scenarioAsXml);
            log = new Log();
            log.FromXmlStream(logAsXml);
            ParseLog();
            return scenarios;
        }

        /// <summary>
        /// Takes already parsed objects, so the lenient retry that the stream overload applies to
        /// the scenario is not used here.
        /// </summary>
        public ScoreManager.ScoreComments Init(Log _log, ScenarioFile scenario)
        {
            var scenarios = ParseScenarioForEventDefinitions(scenario); 
            log = _log;
            ParseLog();
            return scenarios;
        }

        /// <summary>
        /// True if any event logged in the phase has exactly this id; an unknown phase, or a
        /// composite id with no direct log entry, gives false because compositeEvents is not
        /// consulted here.
        /// </summary>
        public bool FindEvent(string phase, string eventId)
        {
            if (logEventsMap.ContainsKey(phase))
            {
                foreach (var eventItem in logEventsMap[phase])
                {
                    if (eventItem.eventItem.EventId == eventId)
                        return true; 
                }
            }
            return false; 
        }

        /// <summary>
        /// Same lookup over drug events, comparing each drug id with eventId.
        /// </summary>
        public bool FindDrugEvent(string phase, string eventId)
        {
            if (logDrugEventsMap.ContainsKey(phase))
            {
                foreach (var drugItem in logDrugEventsMap[phase])
                {
                    if (drugItem.drugItem.DrugId == eventId)
                        return true; 
                }
            }
            return false; 
        }

        /// <summary>
        /// True only when an event with this id in the phase carries value among its EventValueCol
        /// entries; string == is an ordinal, case-sensitive comparison.
        /// </summary>
        public bool FindEventWithValue(string phase, string eventId, string value)
        {
            if (logEventsMap.ContainsKey(phase))
            {
                foreach (var eventItem in logEventsMap[phase])
                {
                    if (eventItem.eventItem.EventId == eventId)
                    {
                        var values = eventItem.eventItem.EventValueCol;
                        foreach (var v in values)
                        {
                            if (value == v)
                                return true;
                        }
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Tries each phase in the drug map's key order, which is the key set all four maps share,
        /// and returns the first phase's result that is not -1, or -1 if none. The count restarts
        /// per phase, so nth=2 means the second match within one phase, not across phases.
        /// </summary>
        public int FindNthLogItemAfterTime(uint nth, uint fromTimeMs, string itemId, bool relativePhase, string value = null) 
        {
            int time = -1; 

            foreach (var phase in logDrugEventsMap.Keys)
            {
                time = FindNthLogItemAfterTime(phase, nth, fromTimeMs, itemId, relativePhase, value); 
                if (time > -1)
                    return time; 
            }

            return time; 
        }

        /// <summary>
        /// Returns the time in ms of the nth log item in the phase that matches itemId, or any
        /// member of its composite set, strictly after fromTimeMs. The clock is phase-relative or
        /// time since log start, depending on relativePhase. The value filter applies to non-drug
        /// events only. Returns -1 when fewer than nth items match; nth=0 also yields -1 because
        /// count is incremented before it is compared.
        /// </summary>
        public int FindNthLogItemAfterTime(string phase, uint nth, uint fromTimeMs, string itemId, bool relativePhase, string value = null)
        {
            HashSet<string> allItems = new HashSet<string>(); 
            if (compositeEvents.ContainsKey(itemId))
            {
                // allItems now refers to the stored set itself rather than a copy.
                allItems = compositeEvents[itemId]; 
            }
            else
            {
                allItems.Add(itemId); 
            }

            int foundTime = -1;
            // count is shared across all member ids and advances in set order first and log order
            // second, not in time order. Example: nth=2, fromTimeMs=0, member A logged at 100 and
            // 300 and member B at 200, with A enumerated first: A's 100 gives count 1 and A's 300
            // gives count 2, so 300 is returned.
            int count = 0; 
            foreach (var item in allItems)
            {
                // Ids with this prefix are looked up among drug events; all others are looked up
                // among ordinary events.
                if (item.StartsWith("Zalrevel.Drug."))
                {
                    if (logDrugEventsMap.ContainsKey(phase))
                    {
                        foreach (var drugItem in logDrugEventsMap[phase])
                        {
                            // The clock chosen by relativePhase serves both the after-time test
                            // and the returned time; comparing int with uint is done in long, so a
                            // negative time compares as smaller instead of wrapping.
                            if (drugItem.drugItem.DrugId == item && (relativePhase ? drugItem.timeSincePhaseStartMs : drugItem.timeSinceStartMs) > fromTimeMs)
                            {
                                count++;
                                // Once count passes nth it never equals nth again, so later
                                // members only keep counting and foundTime keeps its first value.
                                if (count == nth)
                                {
                                    if (relativePhase)
                                    {
                                        if (drugItem.timeSincePhaseStartMs > fromTimeMs)
                                        {
                                            if (foundTime == -1 || drugItem.timeSincePhaseStartMs < foundTime)
                                            {
                                                foundTime = drugItem.timeSincePhaseStartMs;
                                                // break leaves only the loop over log entries; the
                                                // loop over member ids goes on.
                                                break; 
                                            }
                                        }
                                    }
                                    else
                                    {
                                        if (drugItem.timeSinceStartMs > fromTimeMs)
                                        {
                                            if (foundTime == -1 || drugItem.timeSinceStartMs < foundTime)
                                            {
                                                foundTime = drugItem.timeSinceStartMs;
                                                break; 
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                else
                {
                    if (logEventsMap.ContainsKey(phase))
                    {
                        foreach (var eventItem in logEventsMap[phase])
                        {
                            if (eventItem.eventItem.EventId == item)
                            {
                                // A null value means any occurrence of the id matches; otherwise
                                // at least one of the event's values must equal value exactly.
                                bool match = (value == null); 
                                if (!match)
                                {
                                    var values = eventItem.eventItem.EventValueCol;
                                    foreach (var v in values)
                                    {
                                        if (v == value)
                                            match = true;
                                    }
                                }

                                if (match && (relativePhase ? eventItem.timeSincePhaseStartMs : eventItem.timeSinceStartMs) > fromTimeMs)
                                {
                                    count++;
                                    if (count == nth)
                                    {
                                        if (relativePhase)
                                        {
                                            if (eventItem.timeSincePhaseStartMs > fromTimeMs)
                                            {
                                                if (foundTime == -1 || eventItem.timeSincePhaseStartMs < foundTime)
                                                {
                                                    foundTime = eventItem.timeSincePhaseStartMs;
                                                    break;
                                                }
                                            }
                                        }
                                        else
                                        {
                                            if (eventItem.timeSinceStartMs > fromTimeMs)
                                            {
                                                if (foundTime == -1 || eventItem.timeSinceStartMs < foundTime)
                                                {
                                                    foundTime = eventItem.timeSinceStartMs;
                                                    break;
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            return foundTime;
        }

        /// <summary>
        /// Returns the latest time since log start, strictly after fromTimeMs, of any item in the
        /// phase that matches itemId or a member of its composite set, or -1 when none does.
        /// Phase-relative times are not used. Starting foundTime at -1 lets the first qualifying
        /// match pass the greater-than test.
        /// </summary>
        public int FindLastLogItemAfterTime(string phase, uint fromTimeMs, string itemId)
        {
            HashSet<string> allItems = new HashSet<string>();
            if (compositeEvents.ContainsKey(itemId))
            {
                allItems = compositeEvents[itemId];
            }
            else
            {
                allItems.Add(itemId);
            }

            int foundTime = -1;
            foreach (var item in allItems)
            {
                if (item.StartsWith("Zalrevel.Drug."))
                {
                    if (logDrugEventsMap.ContainsKey(phase))
                    {
                        foreach (var drugItem in logDrugEventsMap[phase])
                        {
                            if (drugItem.drugItem.DrugId == item && drugItem.timeSinceStartMs > fromTimeMs && drugItem.timeSinceStartMs > foundTime)
                            {
                                foundTime = drugItem.timeSinceStartMs;
                            }
                        }
                    }
                }
                else
                {
                    if (logEventsMap.ContainsKey(phase))
                    {
                        foreach (var eventItem in logEventsMap[phase])
                        {
                            if (eventItem.eventItem.EventId == item && eventItem.timeSinceStartMs > fromTimeMs && eventItem.timeSinceStartMs > foundTime)
                            {
                                foundTime = eventItem.timeSinceStartMs;
                            }
                        }
                    }
                }
            }
            return foundTime;
        }

        public string Test()
        {
            return compositeEvents.Keys.ToString(); 
        }

        /// <summary>
        /// Scans the parameter snapshots of every phase for paramId and returns its value from the
        /// snapshot with the largest time since log start, or null if no snapshot holds it. The
        /// test is &gt;=, and time only advances when a snapshot contains paramId, so a
        /// later-enumerated snapshot at an equal time overrides an earlier one. Example: the id
        /// valued "5" at 1000 ms and "7" at 2000 ms yields "7".
        /// </summary>
        public string FindLastParamValue(string paramId)
        {
            string lastValue = null;
            int time = 0; 
            foreach (var phase in logParamsMap.Keys)
            {
                foreach (var paramItem in logParamsMap[phase])
                {
                    if (paramItem.timeSinceStartMs >= time)
                    {
                        var paramValues = paramItem.paramItems.ParameterValueCol;
                        foreach (var paramValue in paramValues)
                        {
                            if (paramValue.ParamId == paramId)
                            {
                                time = paramItem.timeSinceStartMs;
                                lastValue = paramValue.ParamValue; 
                                // Only the first entry for paramId within one snapshot is used.
                                break;
                            }
                        }
                    }
                }
            }
            return lastValue; 
        }

        /// <summary>
        /// Applies the same latest-time rule to user-variable entries, which include timer values
        /// and initial and final UDV snapshots; on a tie the entry enumerated last wins. Returns
        /// null if the name never appears.
        /// </summary>
        public string FindLastUserVariableValue(string variableName)
        {
            string lastValue = null;
            int time = 0;
            foreach (var phase in logUserVariablesMap.Keys)
            {
                foreach (var udvValue in logUserVariablesMap[phase])
                {
                    if (udvValue.timeSinceStartMs >= time && udvValue.variableName == variableName)
                    {
                        time = udvValue.timeSinceStartMs;
                        lastValue = udvValue.variableValue;
                    }
                }
            }
            return lastValue;
        }

        public string FindLastParamOrUserVariableValue(string name)
        {
            // Names with this prefix are read from parameter snapshots; all other names are read
            // from user variables.
            if (name.StartsWith("Zalrevel.Response"))
            {
                return FindLastParamValue(name); 
            }
            else
            {
                return FindLastUserVariableValue(name); 
            }
        }

        /// <summary>
        /// Each of these structs pairs one log payload with two clocks: the When_msec of its log
        /// element, and that value minus the When_msec of the latest phase activation (0 before the
        /// first).
        /// </summary>
        struct EventItemType
        {
            public int timeSinceStartMs;
            public int timeSincePhaseStartMs;
            public Zalrevel.UnifiedLogLib.EventType eventItem; 
        }

        struct DrugItemType
        {
            public int timeSinceStartMs;
            public int timeSincePhaseStartMs; 
            public Zalrevel.UnifiedLogLib.DrugEventType drugItem; 
        }

        struct ParamItemsType
        {
            public int timeSinceStartMs;
            public int timeSincePhaseStartMs; 
            public Zalrevel.UnifiedLogLib.ParameterValuesType paramItems; 
        }

        struct UserVariableItemsType
        {
            public int timeSinceStartMs;
            public int timeSincePhaseStartMs; 
            public string variableName; 
            /// <summary>
            /// For initial and final UDVs these come from the UDV id and value; for timer and
            /// user-variable feedback, a missing argument leaves its field null.
            /// </summary>
            public string variableValue;
        }

        /// <summary>
        /// Walks the log elements in order, tracks the current phase, and files each element in
        /// that phase's map. An element is filed by the first non-null payload in the order tested
        /// below, so it lands in at most one list. Instructor feedback other than phase
        /// activations, timer variables and user variables is dropped.
        /// </summary>
        private void ParseLog()
        {
            //simulation phase by default by until a phase change event is found
            string phaseName = startPhase;
            int previousPhaseStart = 0;
            // Registers the starting phase so the map indexers below find a list even before any
            // phase activation.
            NewPhaseFound(phaseName);

            LogElementsType logElements = log.LogElements;
            foreach (LogElementType logElement in logElements.LogElementCol)
            {
                AnyLogItemType logElementItem = logElement.LogItem;
                // Computed before the phase-change check, so it is measured from the start of the
                // phase in force up to this element.
                int timeSincePhaseStartMs = logElement.When_msec - previousPhaseStart; 

                if (logElementItem.InstructorFeedback != null)
                {
                    // A phase activation is recognised only by this exact feedback text, and the
                    // new phase name comes from the first argument. Re-entering a phase name
                    // appends to its existing lists, with phase-relative times measured from the
                    // latest activation.
                    if (logElementItem.InstructorFeedback.Feedback.PrimitiveValue == "Phase activated: {Phase}")
                    {
                        //new phase
                        phaseName = logElementItem.InstructorFeedback.Arguments.NameValueCol[0].Value;
                        previousPhaseStart = logElement.When_msec; 
                        NewPhaseFound(phaseName);
                    }
                    else if (logElementItem.InstructorFeedback.Tag == "TimerVariable")
                    {
                        UserVariableItemsType timerValue = new UserVariableItemsType();
                        timerValue.timeSinceStartMs = logElement.When_msec; 
                        timerValue.timeSincePhaseStartMs = timeSincePhaseStartMs; 
                        foreach (var timerArguments in logElementItem.InstructorFeedback.Arguments.NameValueCol)
                        {
                            if (timerArguments.Name == "TimerName")
                            {
                                timerValue.variableName = timerArguments.Value; 
                            }
                            else if (timerArguments.Name == "TimerValue")
                            {
                                timerValue.variableValue = timerArguments.Value;
                            }
                        }
                        // Timer values share the user-variable map, so FindLastUserVariableValue
                        // also returns timer values by name.
                        logUserVariablesMap[phaseName].Add(timerValue); 
                    }
                    else if (logElementItem.InstructorFeedback.Tag == "UserVariable")
                    {
                        UserVariableItemsType udvValue = new UserVariableItemsType();
                        udvValue.timeSinceStartMs = logElement.When_msec;
                        udvValue.timeSincePhaseStartMs = timeSincePhaseStartMs; 
                        foreach (var udvArguments in logElementItem.InstructorFeedback.Arguments.NameValueCol)
                        {
                            if (udvArguments.Name == "VariableName")
                            {
                                udvValue.variableName = udvArguments.Value;
                            }
                            else if (udvArguments.Name == "VariableValue")
                            {
                                udvValue.variableValue = udvArguments.Value;
                            }
                        }
                        logUserVariablesMap[phaseName].Add(udvValue);
                    }
                }
                else if (logElementItem.InitialUdvValues != null)
                {
                    UserVariableItemsType initialValue = new UserVariableItemsType();
                    initialValue.timeSinceStartMs = logElement.When_msec;
                    initialValue.timeSincePhaseStartMs = timeSincePhaseStartMs; 
                    var udvs = logElementItem.InitialUdvValues.UDVCol;
                    foreach (var udv in udvs)
                    {
                        initialValue.variableName = udv.Id;
                        initialValue.variableValue = udv.Value;
                        // initialValue is a struct, so Add stores a copy and reusing it for the
                        // next UDV leaves earlier entries unchanged; each UDV becomes one entry
                        // with the element's times.
                        logUserVariablesMap[phaseName].Add(initialValue);
                    }
                }
                else if (logElementItem.FinalUdvValues != null)
                {
                    UserVariableItemsType finalValue = new UserVariableItemsType();
                    finalValue.timeSinceStartMs = logElement.When_msec;
                    finalValue.timeSincePhaseStartMs = timeSincePhaseStartMs; 
                    var udvs = logElementItem.FinalUdvValues.UDVCol;
                    foreach (var udv in udvs)
                    {
                        finalValue.variableName = udv.Id;
                        finalValue.variableValue = udv.Value;
                        logUserVariablesMap[phaseName].Add(finalValue);
                    }
                }
                else if (logElementItem.ParameterValues != null)
                {
                    ParamItemsType paramItems = new ParamItemsType(); 
                    paramItems.timeSinceStartMs = logElement.When_msec;
                    paramItems.timeSincePhaseStartMs = timeSincePhaseStartMs; 
                    paramItems.paramItems = logElementItem.ParameterValues; 
                    // Ongoing and final parameter snapshots are stored alike, so
                    // FindLastParamValue chooses between them only by time.
                    logParamsMap[phaseName].Add(paramItems); 
                }
                else if (logElementItem.FinalParameterValues != null)
                {
                    ParamItemsType paramItems = new ParamItemsType();
                    paramItems.timeSinceStartMs = logElement.When_msec;
                    paramItems.timeSincePhaseStartMs = timeSincePhaseStartMs; 
                    paramItems.paramItems = logElementItem.FinalParameterValues;
                    logParamsMap[phaseName].Add(paramItems);
                }
                else if (logElementItem.event_ != null)
                {
                    EventItemType eventType = new EventItemType(); 
                    eventType.timeSinceStartMs = logElement.When_msec;
                    eventType.timeSincePhaseStartMs = timeSincePhaseStartMs;
                    eventType.eventItem = logElementItem.event_;
                    logEventsMap[phaseName].Add(eventType); 
                }
                else if (logElementItem.DrugEvent != null)
                {
                    DrugItemType drugItem = new DrugItemType(); 
                    drugItem.timeSinceStartMs = logElement.When_msec;
                    drugItem.timeSincePhaseStartMs = timeSincePhaseStartMs;
                    drugItem.drugItem = logElementItem.DrugEvent;
                    logDrugEventsMap[phaseName].Add(drugItem); 
                }
            }
        }

        /// <summary>
        /// Creates an empty list for the phase in each of the four maps where one is missing. A
        /// known phase keeps its lists, so a repeated phase name accumulates entries.
        /// </summary>
        private void NewPhaseFound(string phaseName)
        {
            if (!logEventsMap.ContainsKey(phaseName))
            {
                logEventsMap[phaseName] = new List<EventItemType>(); 
            }
            if (!logDrugEventsMap.ContainsKey(phaseName))
            {
                logDrugEventsMap[phaseName] = new List<DrugItemType>();
            }
            if (!logParamsMap.ContainsKey(phaseName))
            {
                logParamsMap[phaseName] = new List<ParamItemsType>();
            }
            if (!logUserVariablesMap.ContainsKey(phaseName))
            {
                logUserVariablesMap[phaseName] = new List<UserVariableItemsType>();
            }            
        }

        #region Get Attributes from Scenario File

        /// <summary>
        /// Tries a strict parse first; on an LtException it rewinds the stream and parses again,
        /// ignoring unknown attributes and elements. Setting Position requires a seekable stream.
        /// If the lenient parse also fails, an empty ScoreComments is returned, and startPhase and
        /// compositeEvents keep whatever they held. Exceptions of other types reach the caller.
        /// </summary>
        private ScoreManager.ScoreComments ParseScenarioForEventDefinitions(Stream scenarioAsXml)
        {
            Zalrevel.ScenarioFileLib.ScenarioFile doc = new Zalrevel.ScenarioFileLib.ScenarioFile();
            try
            {
                // First try to parse the XML stream as a valid scenario file
                doc.FromXmlStream(scenarioAsXml); 
                return ParseScenarioForEventDefinitions(doc);
            }
            catch (LiquidTechnologies.Runtime.Net40.LtException)
            {
                try
                {
                    //if the file can't be parsed strictly, parse it again ignoring unknown attributes and elements
                    LiquidTechnologies.Runtime.Net40.XmlSerializationContext context = new LiquidTechnologies.Runtime.Net40.XmlSerializationContext();
                    context.IgnoreUnknownAttributes = true;
                    context.IgnoreUnknownElements = true;
                    scenarioAsXml.Position = 0;
                    doc.FromXmlStream(scenarioAsXml, context);
                    return ParseScenarioForEventDefinitions(doc);
                }
                catch (LiquidTechnologies.Runtime.Net40.LtException)
                {
                    return new ScoreManager.ScoreComments(); 
                }
            }
        }

        /// <summary>
        /// Builds one comment group per category of each event view, titled with the category's
        /// display name and carrying the view's display name as phaseName, and finds which view
        /// holds the scenario's start frame.
        /// </summary>
        private ScoreManager.ScoreComments ParseScenarioForEventDefinitions(Zalrevel.ScenarioFileLib.ScenarioFile doc)
        {
            ScoreManager.ScoreComments scenarios = new ScoreManager.ScoreComments(); 
            EventViewsType eventViews = doc.EventViews;
            if (eventViews != null)
            {
                foreach (EventViewType eventView in eventViews.EventViewCol)
                {
                    var categories = eventView.Categories;
                    if (categories != null)
                    {
                        foreach (CategoryType category in categories.CategoryCol)
                        {
                            ScoreManager.ScoreCommentGroup commentGroup = new ScoreManager.ScoreCommentGroup(); 
                            commentGroup.title = category.DisplayName.PrimitiveValue; 

                            int categoryCount = 0; 
                            // Within a category, the first view-item collection is treated as
                            // procedural and every later one as non-procedural. ProceduralTitle
                            // and NonProceduralTitle are filled from the first and second
                            // collections of the earliest category that has them, and are not
                            // overwritten afterwards.
                            foreach (ViewItemsType viewItem in category.ViewItemsCol)
                            {
                                if (categoryCount == 0 && scenarios.ProceduralTitle.Length == 0)
                                {
                                    scenarios.ProceduralTitle = viewItem.DisplayName.PrimitiveValue;
                                }
                                else if (categoryCount == 1 && scenarios.NonProceduralTitle.Length == 0)
                                {
                                    scenarios.NonProceduralTitle = viewItem.DisplayName.PrimitiveValue;
                                }
                                // Each call starts with an empty top id, so each top-level
                                // composite in the collection registers its own member set.
                                commentGroup.commentItems.AddRange(ParseCompositeEvent(viewItem.ViewItemCol, "", categoryCount == 0)); 
                                categoryCount++; 
                            }
                            commentGroup.phaseName = eventView.DisplayName.PrimitiveValue;
                            scenarios.commentGroups.Add(commentGroup); 
                        }
                    }

                    // Looks for the frame whose storage id equals the scenario's start execution
                    // element. If that frame has a display name, the view's display name becomes
                    // startPhase, which ParseLog uses for elements logged before the first phase
                    // activation. If several views hold a matching frame, the last one processed
                    // wins.
                    var frames = eventView.Frames;
                    if (frames != null)
                    {
                        foreach (ExecutionElementType execution in frames.ExecutionElementCol)
                        {
                            if (doc.StartExecutionElementStorageId == execution.StorageId)
                            {
                                // A matching frame without a display name ends the search in this
                                // view and leaves startPhase unchanged.
                                if (execution.DisplayName == null)
                                    break;

                                startPhase = eventView.DisplayName.PrimitiveValue;
                                break; 
                                //when a frame starts ie. new phase is added to log with the event view pretty display name. 
                                //we have to set the start Phase with that name
                            }
                        }
                    }
                }
            }
            return scenarios; 
        }

        /// <summary>
        /// Turns one collection of view items into score comment items and records composite
        /// membership in compositeEvents. topEventId is empty at the top level; otherwise it names
        /// the composite whose member set receives every id found below it. Only items whose
        /// IncludeInView flag is present and true are visited. For A holding leaf B and composite C
        /// with leaf D, the list is A(0), B(1), C(1): D is registered as a member but left out of
        /// the list.
        /// </summary>
        private List<ScoreManager.ScoreCommentItem> ParseCompositeEvent(Zalrevel.ScenarioFile.XmlObjectCollection<AnyViewItemType> col, string topEventId, bool isProcedural, int level=0)
        {
            var commentItems = new List<ScoreManager.ScoreCommentItem>();

            // store the base event as a composite event so we can find it on channels etc. 
            if (topEventId.Length > 0 && !compositeEvents.ContainsKey(topEventId))
            {
                HashSet<string> hash = new HashSet<string>(); 
                hash.Add(topEventId); 
                compositeEvents[topEventId] = hash; 
            }

            foreach (AnyViewItemType eventItem in col)
            {
                if (eventItem.IsValidIncludeInView && eventItem.IncludeInView)
                {
                    IViewItemType viewItem = eventItem.ViewItemType();
                    if (viewItem != null)
                    {
                        IValueEventType ve = eventItem.ValueEventType();

                        var sci = new ScoreManager.ScoreCommentItem();
                        // If the value event has an unset event that hides the main event, the
                        // item is reported under the unset event's id and alias; composite
                        // membership and enum items still use the view item's id.
                        sci.isUnset = ((ve != null) && (ve.UnsetEvent != null) && (!ve.UnsetEvent.ShowMainEvent));
                        if (sci.isUnset)
                        {
                            sci.id = ve.UnsetEvent.Id;
                            if (ve.UnsetEvent.IsValidAlias)
                                sci.alias = ve.UnsetEvent.Alias; 
                        }
                        else
                        {
                            sci.id = viewItem.Id;
                            if (viewItem.IsValidAlias)
                                sci.alias = viewItem.Alias; 
                        }
                        sci.isProcedural = isProcedural;
                        sci.occurred = false;
                        sci.hasRule = false;
                        // value stays null for the main item; only the enum value items added
                        // below carry a value.
                        sci.value = null;
                        sci.level = level; 
                        commentItems.Add(sci);
                        string currentEventId = viewItem.Id;

                        if (eventItem.CompositeViewItem != null && eventItem.CompositeViewItem.ViewItems != null)
                        {
                            var localComments = new List<ScoreManager.ScoreCommentItem>(); 

                            // For a nested composite, the first recursion adds all its descendants
                            // to the enclosing top composite's set and the second gives the nested
                            // composite its own set. Both results are discarded, so localComments
                            // stays empty and nothing below this level is listed.
                            if (topEventId.Length > 0) 
                            {
                                compositeEvents[topEventId].Add(currentEventId);
                                ParseCompositeEvent(eventItem.CompositeViewItem.ViewItems.ViewItemCol, topEventId, isProcedural, level + 1);
                                ParseCompositeEvent(eventItem.CompositeViewItem.ViewItems.ViewItemCol, currentEventId, isProcedural, level+1); 
                            }
                            else
                            {
                                // At top level, an existing set under the same id is replaced, not
                                // merged.
                                HashSet<string> hash = new HashSet<string>(); 
                                hash.Add(currentEventId); 
                                compositeEvents[currentEventId] = hash; 
                                localComments = ParseCompositeEvent(eventItem.CompositeViewItem.ViewItems.ViewItemCol, currentEventId, isProcedural, level + 1); 
                            }

                            // As called from ParseScenarioForEventDefinitions, the top-level
                            // branch runs at level 0, so the children of a top-level composite are
                            // always appended.
                            if (level < 2 && localComments.Count > 0)
                            {
                                commentItems.AddRange(localComments); 
                            } 
                        }
                        else if (eventItem.EnumEvent != null)
                        {
                            // Unset items get no enum value items. Each included enum value
                            // becomes its own item, one level deeper, with the view item's id, the
                            // value text and no alias. Enum events are not added to the enclosing
                            // composite's set.
                            if (sci.isUnset == false)
                            {
                                foreach (EnumValueType enumValue in eventItem.EnumEvent.EnumValueCol)
                                {
                                    if (enumValue.IsValidIncludeInView && enumValue.IncludeInView)
                                    {
                                        var enumScci = new ScoreManager.ScoreCommentItem();
                                        enumScci.id = viewItem.Id;
                                        enumScci.isProcedural = isProcedural;
                                        enumScci.occurred = false;
                                        enumScci.hasRule = false;
                                        enumScci.value = enumValue.PrimitiveValue;
                                        enumScci.level = level + 1;
                                        commentItems.Add(enumScci);
                                    }
                                }
                            }
                        }
                        else
                        {
                            // A plain event inside a composite joins the top composite's member
                            // set; at top level it joins none.
                            if (topEventId.Length > 0)
                            {
                                compositeEvents[topEventId].Add(currentEventId);
                            }
                        }
                    }
                }
            }
            return commentItems; 
        }
        #endregion
    }
}
