using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

using System.Xml;


using Caliburn.Micro;

using Telerik.Windows.Controls;

using Zalrevel.UnifiedLogLib;

namespace PrivoVio.Helpers
{
    /// <summary>
    /// Reads guideline settings from XML where each setting is an empty child of the root element,
    /// written either as &lt;param type="Name" value="..."/&gt; or as &lt;Name value="..."
    /// unit="..."/&gt;. Both forms look up the same handler table, so a setting can appear in
    /// either form. Example: &lt;GuidelineSettings&gt;&lt;CompressionDepthMin value="50"
    /// unit="mm"/&gt;&lt;param type="IsOfficial" value="1"/&gt;&lt;/GuidelineSettings&gt; sets
    /// CompressionDepthMin.Value to "50", sets its Unit from TYPEUnitFromString("mm"), and skips
    /// IsOfficial.
    /// </summary>
    public static class BlsGuidelinesFallbackXmlParser
    {
        /// <summary>
        /// Applies one setting to the target. The unit is null for the param form and may be null
        /// or empty for the element form.
        /// </summary>
        delegate void GuideLineSettingsValueHandler(string value, string unit, GuideLineSettings guidelines);

        /// <summary>
        /// Filled once by the static constructor and only read afterwards. Maps a setting name to
        /// the handler that stores it.
        /// </summary>
        static Dictionary<string, GuideLineSettingsValueHandler> _map;
        /// <summary>
        /// Param types that are accepted but deliberately not stored.
        /// </summary>
        static HashSet<string> _unmapped;

        /// <summary>
        /// Returns the parsed settings or throws; it never returns null. With default reader
        /// settings the reader does not close the input, so the caller still owns and disposes the
        /// stream.
        /// </summary>
        public static GuideLineSettings Create(Stream stream)
        {
            using (var r = XmlReader.Create(stream))
            {

                var result = ParseGuidelines(r);
                if (result == null)
                {
                    // Built while the reader is still open, so the message reflects the node where
                    // parsing stopped. Malformed XML makes XmlReader.Read throw its own
                    // XmlException instead, which propagates unchanged.
                    throw GetParseException(stream, r);
                }
                return result;
            }
        }

        private static GuideLineSettings ParseGuidelines(XmlReader r)
        {
            var guidelines = new GuideLineSettings();

            var more = false;
            var foundElement = false;
            var ready = string.Empty;
            // read until '<GuidelineSettings>' element
            do  {
                // Takes the first element whatever its name as the root; nodes before it
                // (declaration, comments, whitespace) are skipped.
                more = r.Read();
                if (r.NodeType == XmlNodeType.Element)
                {
                    foundElement = true;
                    ready = r.Name;
                }
            } while (!foundElement && more);
            more &= foundElement; //update 'more' to not leave then loop when false but still in the loop!
            // read the '<GuidelineSettings>' element contents
            var currentDepth = r.Depth;
            // The root sits at depth currentDepth (0 for a plain document), so its children are
            // read at currentDepth+1. Any child handler returning false ends the loop, and the
            // method returns null.
            while (more && r.Read())
            {
                if (r.NodeType == XmlNodeType.Element)
                {
                    // parse an inner element
                    more = ParseGuidelinesElement(r, guidelines, currentDepth+1);
                } 
                else if(r.NodeType == XmlNodeType.EndElement)
                {
                    // check if the end element
                    if (r.Name == ready && currentDepth == r.Depth)
                    {
                        // Returns as soon as the root's end tag is read; anything after it in the
                        // stream is left unread.
                        return guidelines;
                    }
                }
            } // end while
            // stream contents did not resolve to parsable 'guidelines'
            return null;
        }

        /// <summary>
        /// Dispatches on element name: "param" uses the type attribute as key, any other name is
        /// itself the key.
        /// </summary>
        private static bool ParseGuidelinesElement(XmlReader r, GuideLineSettings guidelines, int currentDepth)
        {
            if (r.Name == "param")
            {
                return ParseParamGuidelinesElement(r, guidelines, currentDepth);
            }
            else
            {
                return ParseElementGuidelinesElement(r, guidelines, currentDepth);
            }
        }

        /// <summary>
        /// Returns false on a wrong depth, a non-empty element or an unknown, unlisted type; each
        /// of these aborts the whole parse.
        /// </summary>
        private static bool ParseParamGuidelinesElement(XmlReader r, GuideLineSettings guidelines, int currentDepth)
        {
            if (r.Depth != currentDepth)
            {
                return false;
            }
            // Only self-closing elements are accepted. <X></X>, or any child with content, returns
            // false and makes Create throw.
            if (!r.IsEmptyElement)
            {
                return false;
            }
            if (r.Name != "param")
            {
                return false;
            }
            var type = r.GetAttribute("type");
            // In the param form, an unknown type does not pass silently. It continues only if the
            // type is in _unmapped; any other type returns false, which stops the loop and makes
            // Create throw.
            if (!_map.ContainsKey(type))
            {
                // ignore because in ignore list
                return _unmapped.Contains(type);
            }
            // The value is passed as read, even when the attribute is absent. The unit is always
            // null here, so the param form never sets Unit.
            var value = r.GetAttribute("value");
            _map[type](value, null, guidelines);
            return true;
        }

        /// <summary>
        /// Returns false only on a wrong depth or a non-empty element; every other mismatch is
        /// skipped with true.
        /// </summary>
        private static bool ParseElementGuidelinesElement(XmlReader r, GuideLineSettings guidelines, int currentDepth)
        {
            if (r.Depth != currentDepth)
            {
                return false;
            }
            if (!r.IsEmptyElement)
            {
                return false;
            }
            // The element form is more lenient than the param form: any element name without a
            // handler is skipped and parsing goes on, so a misspelled element name is dropped
            // without error.
            if (!_map.ContainsKey(r.Name))
            {
                // ignore the element but continue parsing because the element was not mapped
                return true;
            }
            if (!r.HasAttributes)
            {
                // ignore the element but continue parsing because no attributes are present
                return true;
            }
            var value = r.GetAttribute("value");
            var type = r.GetAttribute("type");
            if (string.IsNullOrEmpty(type))
            {
                // The unit may be given as "type" or "unit". When both are present, "type" wins.
                type = r.GetAttribute("unit");
            }
            // ignore the element but continue parsing because a value for the element was not specified
            if (string.IsNullOrEmpty(value)) return true;

            // Reached only with a non-empty value, so an element with an empty or missing value
            // never clears a previously set Value.
            _map[r.Name](value, type, guidelines);

            return true;
        }

        /// <summary>
        /// Message format is "Error at: &lt;NodeType&gt;: &lt;Name&gt;: &lt;stream position&gt;".
        /// </summary>
        private static Exception GetParseException(Stream s, XmlReader r)
        {
            using (var sw = new StringWriter())
            {
                sw.Write("Error at: ");
                sw.Write(r.NodeType.ToString());
                sw.Write(": ");
                sw.Write(r.Name);
                sw.Write(": ");
                // This is how far the stream has been consumed, which can be past the failing node
                // because XmlReader reads its input in buffered blocks.
                sw.Write(s.Position);

                return new Exception(sw.ToString());
            }
        }

        /// <summary>
        /// Each handler lazily creates its settings object, so a setting absent from the XML stays
        /// null in the result.
        /// </summary>
        static BlsGuidelinesFallbackXmlParser()
        {
            // Keys are compared ordinally and case-sensitively, so names in the XML must match
            // exactly. Dictionary.Add throws on a duplicate key, which would make the first use of
            // this class fail with a TypeInitializationException.
            _map = new Dictionary<string, GuideLineSettingsValueHandler>();
            _unmapped = new HashSet<string>();
            _map.Add("CompressionDetectDepth",
                (v, u, g) =>
                {
                    if (g.CompressionDetectDepth == null) g.CompressionDetectDepth = new CompressionDetectDepth();
                    g.CompressionDetectDepth.Value = v;
                    // The same rule holds for every handler below. A later occurrence of a setting
                    // replaces Value, but Unit changes only when the new occurrence supplies a
                    // unit, so an earlier unit survives a unitless repeat.
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.CompressionDetectDepth.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("CompressionDepthMin",
                (v, u, g) =>
                {
                    if (g.CompressionDepthMin == null) g.CompressionDepthMin = new CompressionDepthMin();
                    g.CompressionDepthMin.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.CompressionDepthMin.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("CompressionDepthMax",
                (v, u, g) =>
                {
                    if (g.CompressionDepthMax == null) g.CompressionDepthMax = new CompressionDepthMax();
                    g.CompressionDepthMax.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.CompressionDepthMax.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("CompressionAcceptableReleaseDepth",
                (v, u, g) =>
                {
                    if (g.CompressionAcceptableReleaseDepth == null) g.CompressionAcceptableReleaseDepth = new CompressionAcceptableReleaseDepth();
                    g.CompressionAcceptableReleaseDepth.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.CompressionAcceptableReleaseDepth.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("CompressionDetectForce",
                (v, u, g) =>
                {
                    if (g.CompressionDetectForce == null) g.CompressionDetectForce = new CompressionDetectForce();
                    g.CompressionDetectForce.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.CompressionDetectForce.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("CompressionAcceptableReleaseForce",
                (v, u, g) =>
                {
                    if (g.CompressionAcceptableReleaseForce == null) g.CompressionAcceptableReleaseForce = new CompressionAcceptableReleaseForce();
                    g.CompressionAcceptableReleaseForce.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.CompressionAcceptableReleaseForce.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("CompressionRateMin",
                (v, u, g) =>
                {
                    if (g.CompressionRateMin == null) g.CompressionRateMin = new CompressionRateMin();
                    g.CompressionRateMin.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.CompressionRateMin.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("CompressionRateMax",
                (v, u, g) =>
                {
                    if (g.CompressionRateMax == null) g.CompressionRateMax = new CompressionRateMax();
                    g.CompressionRateMax.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.CompressionRateMax.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("CompressionRateTarget",
                (v, u, g) =>
                {
                    if (g.CompressionRateTarget == null) g.CompressionRateTarget = new CompressionRateTarget();
                    g.CompressionRateTarget.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.CompressionRateTarget.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("CompressionInactivityLevel0TimeoutVentilationsOnly",
                (v, u, g) =>
                {
                    if (g.CompressionInactivityLevel0TimeoutVentilationsOnly == null) g.CompressionInactivityLevel0TimeoutVentilationsOnly = new CompressionInactivityLevel0TimeoutVentilationsOnly();
                    g.CompressionInactivityLevel0TimeoutVentilationsOnly.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.CompressionInactivityLevel0TimeoutVentilationsOnly.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("CompressionInactivityLevel0TimeoutCPR",
                (v, u, g) =>
                {
                    if (g.CompressionInactivityLevel0TimeoutCPR == null) g.CompressionInactivityLevel0TimeoutCPR = new CompressionInactivityLevel0TimeoutCPR();
                    g.CompressionInactivityLevel0TimeoutCPR.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.CompressionInactivityLevel0TimeoutCPR.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("CompressionInactivityLevel1Timeout",
                (v, u, g) =>
                {
                    if (g.CompressionInactivityLevel1Timeout == null) g.CompressionInactivityLevel1Timeout = new CompressionInactivityLevel1Timeout();
                    g.CompressionInactivityLevel1Timeout.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.CompressionInactivityLevel1Timeout.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("CompressionInactivityLevel2Timeout",
                (v, u, g) =>
                {
                    if (g.CompressionInactivityLevel2Timeout == null) g.CompressionInactivityLevel2Timeout = new CompressionInactivityLevel2Timeout();
                    g.CompressionInactivityLevel2Timeout.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.CompressionInactivityLevel2Timeout.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("CompressionInactivityLevel3Timeout",
                (v, u, g) =>
                {
                    if (g.CompressionInactivityLevel3Timeout == null) g.CompressionInactivityLevel3Timeout = new CompressionInactivityLevel3Timeout();
                    g.CompressionInactivityLevel3Timeout.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.CompressionInactivityLevel3Timeout.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("CompressionsBetweenVentilations",
                (v, u, g) =>
                {
                    if (g.CompressionsBetweenVentilations == null) g.CompressionsBetweenVentilations = new CompressionsBetweenVentilations();
                    g.CompressionsBetweenVentilations.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.CompressionsBetweenVentilations.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("VentilationDetectVolume",
                (v, u, g) =>
                {
                    if (g.VentilationDetectVolume == null) g.VentilationDetectVolume = new VentilationDetectVolume();
                    g.VentilationDetectVolume.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.VentilationDetectVolume.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("VentilationVolumeMin",
                (v, u, g) =>
                {
                    if (g.VentilationVolumeMin == null) g.VentilationVolumeMin = new VentilationVolumeMin();
                    g.VentilationVolumeMin.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.VentilationVolumeMin.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("VentilationVolumeMax",
                (v, u, g) =>
                {
                    if (g.VentilationVolumeMax == null) g.VentilationVolumeMax = new VentilationVolumeMax();
                    g.VentilationVolumeMax.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.VentilationVolumeMax.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("VentilationRateMinDuringCPR",
                (v, u, g) =>
                {
                    if (g.VentilationRateMinDuringCPR == null) g.VentilationRateMinDuringCPR = new VentilationRateMinDuringCPR();
                    g.VentilationRateMinDuringCPR.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.VentilationRateMinDuringCPR.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("VentilationRateMaxDuringCPR",
                (v, u, g) =>
                {
                    if (g.VentilationRateMaxDuringCPR == null) g.VentilationRateMaxDuringCPR = new VentilationRateMaxDuringCPR();
                    g.VentilationRateMaxDuringCPR.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.VentilationRateMaxDuringCPR.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("VentilationRateTargetDuringCPR",
                (v, u, g) =>
                {
                    if (g.VentilationRateTargetDuringCPR == null) g.VentilationRateTargetDuringCPR = new VentilationRateTargetDuringCPR();
                    g.VentilationRateTargetDuringCPR.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.VentilationRateTargetDuringCPR.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("VentilationRateMinForVentilationsOnly",
                (v, u, g) =>
                {
                    if (g.VentilationRateMinForVentilationsOnly == null) g.VentilationRateMinForVentilationsOnly = new VentilationRateMinForVentilationsOnly();
                    g.VentilationRateMinForVentilationsOnly.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.VentilationRateMinForVentilationsOnly.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("VentilationRateMaxForVentilationsOnly",
                (v, u, g) =>
                {
                    if (g.VentilationRateMaxForVentilationsOnly == null) g.VentilationRateMaxForVentilationsOnly = new VentilationRateMaxForVentilationsOnly();
                    g.VentilationRateMaxForVentilationsOnly.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.VentilationRateMaxForVentilationsOnly.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("VentilationRateTargetForVentilationsOnly",
                (v, u, g) =>
                {
                    if (g.VentilationRateTargetForVentilationsOnly == null) g.VentilationRateTargetForVentilationsOnly = new VentilationRateTargetForVentilationsOnly();
                    g.VentilationRateTargetForVentilationsOnly.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.VentilationRateTargetForVentilationsOnly.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("VentilationRateMinDuringTwoRescuerCPR",
                (v, u, g) =>
                {
                    if (g.VentilationRateMinDuringTwoRescuerCPR == null) g.VentilationRateMinDuringTwoRescuerCPR = new VentilationRateMinDuringTwoRescuerCPR();
                    g.VentilationRateMinDuringTwoRescuerCPR.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.VentilationRateMinDuringTwoRescuerCPR.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("VentilationRateMaxDuringTwoRescuerCPR",
                (v, u, g) =>
                {
                    if (g.VentilationRateMaxDuringTwoRescuerCPR == null) g.VentilationRateMaxDuringTwoRescuerCPR = new VentilationRateMaxDuringTwoRescuerCPR();
                    g.VentilationRateMaxDuringTwoRescuerCPR.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.VentilationRateMaxDuringTwoRescuerCPR.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("VentilationRateTargetDuringTwoRescuerCPR",
                (v, u, g) =>
                {
                    if (g.VentilationRateTargetDuringTwoRescuerCPR == null) g.VentilationRateTargetDuringTwoRescuerCPR = new VentilationRateTargetDuringTwoRescuerCPR();
                    g.VentilationRateTargetDuringTwoRescuerCPR.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.VentilationRateTargetDuringTwoRescuerCPR.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("VentilationInflationTimeMin",
                (v, u, g) =>
                {
                    if (g.VentilationInflationTimeMin == null) g.VentilationInflationTimeMin = new VentilationInflationTimeMin();
                    g.VentilationInflationTimeMin.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.VentilationInflationTimeMin.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("VentilationInflationTimeMax",
                (v, u, g) =>
                {
                    if (g.VentilationInflationTimeMax == null) g.VentilationInflationTimeMax = new VentilationInflationTimeMax();
                    g.VentilationInflationTimeMax.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.VentilationInflationTimeMax.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("VentilationInactivityTimeout",
                (v, u, g) =>
                {
                    if (g.VentilationInactivityTimeout == null) g.VentilationInactivityTimeout = new VentilationInactivityTimeout();
                    g.VentilationInactivityTimeout.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.VentilationInactivityTimeout.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("VentilationsBetweenCompressions",
                (v, u, g) =>
                {
                    if (g.VentilationsBetweenCompressions == null) g.VentilationsBetweenCompressions = new VentilationsBetweenCompressions();
                    g.VentilationsBetweenCompressions.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.VentilationsBetweenCompressions.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("UseAbsoluteDepth",
                (v, u, g) =>
                {
                    if (g.UseAbsoluteDepth == null) g.UseAbsoluteDepth = new UseAbsoluteDepth();
                    g.UseAbsoluteDepth.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.UseAbsoluteDepth.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("GuidelinesID",
                (v, u, g) =>
                {
                    if (g.GuidelinesID == null) g.GuidelinesID = new GuidelinesID();
                    g.GuidelinesID.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.GuidelinesID.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            _map.Add("UsingDefaultValues",
                (v, u, g) =>
                {
                    if (g.UsingDefaultValues == null) g.UsingDefaultValues = new UsingDefaultValues();
                    g.UsingDefaultValues.Value = v;
                    if (string.IsNullOrEmpty(u)) return; // do not set to 'null' if we don't have a value
                    g.UsingDefaultValues.Unit = Enumerations.TYPEUnitFromString(u);
                }
            );
            // unmapped elements/attributes
            _unmapped.Add("IsOfficial");
            // _unmapped is consulted only for the param form. An element form with one of these
            // names is already skipped because it has no handler.
            _unmapped.Add("CompressionsBetweenVentilationsTwoRescuer");
            _unmapped.Add("MinimumAcceptedFlowtimePercentageCompressionsOnly");
            _unmapped.Add("MinimumAcceptedFlowtimePercentageSingleRescuerCPR");
            _unmapped.Add("MinimumAcceptedFlowtimePercentageTwoRescuerCPR");
            _unmapped.Add("AedTimeFirstCompression");
            _unmapped.Add("AedTimePads");
            _unmapped.Add("AedTimeShock");
            _unmapped.Add("AedEvaluationType");
            _unmapped.Add("EvaluationType");
            _unmapped.Add("CompressionTooDeepIsValid");
        }

        private static void EnsureElement<ELEMENT>(ref ELEMENT element)
          where ELEMENT: class, new()
        {
            if (element == null)
            {
                element = new ELEMENT();
            }
        }

    }
}
