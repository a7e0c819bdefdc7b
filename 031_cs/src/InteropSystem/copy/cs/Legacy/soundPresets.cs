/*
 * Stores named sound presets of five kinds (heart, lungs, left lung, right lung, bowel) and lets
 * XmlSerializer write and read them as one soundPresets document. Each preset carries its kind and
 * a per-kind Index. addPreset hands out Index values from one running counter per kind,
 * removePreset lowers that counter, and replacePreset chains the two and then restores the old
 * Index. The presets sit in a private List that is exposed both as Presets and as presetsArray,
 * the array the serializer reads and writes as repeated elements. The five counters are saved as
 * root attributes so numbering resumes after loading. Subclasses add pairs of clip string and
 * Int32 volume attributes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;

namespace Legacy
{
    /// <summary>
    /// The XmlInclude list names every subclass so XmlSerializer can write and read derived presets
    /// held in the soundPreset array, tagging each with xsi:type. A new preset subclass has to be
    /// added here, or serializing a list that contains it throws.
    /// </summary>
    [XmlRoot("soundPresets")]
    [XmlInclude(typeof(soundPresetHeart))]
    [XmlInclude(typeof(soundPresetLungs))]
    [XmlInclude(typeof(soundPresetLeftLung))]
    [XmlInclude(typeof(soundPresetRightLung))]
    [XmlInclude(typeof(soundPresetBowel))]
    public class soundPresets
    {
        /// <summary>
        /// Next Index to hand out for each kind: addPreset reads and then increments, removePreset
        /// decrements. Nothing recomputes them from the list, so after loading they hold whatever
        /// the XML attributes said.
        /// </summary>
        int heartCount = 0;
        int lungsCount = 0;
        int leftLungCount = 0;
        int rightLungCount = 0;
        int bowelCount = 0;

        /// <summary>
        /// The XML element list is built from this list by presetsArray; Presets hands out this
        /// same instance.
        /// </summary>
        [XmlIgnoreAttribute]
        private List<soundPreset> presets;

        /// <summary>
        /// Each preset becomes one repeated presets element. The getter hands the serializer a
        /// copy; the setter refills the existing List in place, so a reference taken earlier from
        /// Presets sees the loaded items. Neither side touches the counters or the stored Index
        /// values.
        /// </summary>
        [XmlElementAttribute("presets")]
        public soundPreset[] presetsArray
        {
            get
            {
                // The array is sized to the current count, so an empty list gives an empty array
                // rather than null.
                soundPreset[] temp = new soundPreset[presets.Count];
                int j = 0;
                foreach (soundPreset preset in presets)
                {
                    temp[j] = preset;
                    j++;
                }
                return temp;
            }
            set
            {

                // A null value leaves the current presets as they are instead of clearing them.
                if (value == null)
                    return;
                // Clearing first makes loaded presets replace, not append to, anything added
                // before deserialization.
                presets.Clear();

                foreach (soundPreset preset in value)
                    presets.Add(preset);
            }
        }
        /// <summary>
        /// Returns the live List. Adding through it directly skips addPreset, so no Index is
        /// assigned and no counter moves. The setter swaps in a whole new list and leaves the
        /// counters unchanged.
        /// </summary>
        public List<soundPreset> Presets
        {
            get { return presets; }
            set { presets = value; }
        }
        /// <summary>
        /// XmlSerializer needs this public parameterless constructor. It starts with an empty list
        /// so the presetsArray setter has a List to clear and fill.
        /// </summary>
        public soundPresets()
        {
            presets = new List<soundPreset>();
            heartCount = 0;
            lungsCount = 0;
            leftLungCount = 0;
            rightLungCount = 0;
            bowelCount = 0;
        }
        /// <summary>
        /// Gives the preset the next Index for its kind, then bumps that kind's counter; a null
        /// preset is ignored. For example, with heartCount at 2 a new heart preset gets Index 2 and
        /// heartCount becomes 3.
        /// </summary>
        public void addPreset(soundPreset newPreset)
        {
            if (newPreset == null)
                return;
            switch (newPreset.myType)
            {
                case soundPreset.type.HEART:
                    newPreset.Index = heartCount;
                    heartCount++;
                    break;
                case soundPreset.type.LUNGS:
                    newPreset.Index = lungsCount;
                    lungsCount++;
                    break;
                case soundPreset.type.LEFTLUNG:
                    newPreset.Index = leftLungCount;
                    leftLungCount++;
                    break;
                case soundPreset.type.RIGHTLUNG:
                    newPreset.Index = rightLungCount;
                    rightLungCount++;
                    break;
                case soundPreset.type.BOWEL:
                    newPreset.Index = bowelCount;
                    bowelCount++;
                    break;
                // Reached only by a myType outside the five named values. The preset then keeps
                // whatever Index it already had.
                default:
                    break;
            }
            // removePreset lowers a counter, so the counter can point at an Index still in use. In
            // that case the preset instead gets one more than the highest Index of its kind, and
            // the counter is left as it is. Example: heart Indexes 0, 1 and 2 with heartCount 3;
            // removing Index 0 leaves heartCount 2. The next heart gets 2 and heartCount becomes
            // 3. Index 2 is taken, so the new preset becomes 3. Max always has at least one
            // element here, because Any has just matched one.
            if (presets.Any(p => p.myType == newPreset.myType && p.Index == newPreset.Index))
                newPreset.Index = presets.Where(p => p.myType == newPreset.myType).Max(p => p.Index) + 1;
            presets.Add(newPreset);
        }
        /// <summary>
        /// Lowers the counter for the preset's kind and then takes the preset out of the list. The
        /// remaining presets keep their Index values and are not renumbered. Remove matches by
        /// reference, since soundPreset does not override Equals, and the counter is lowered
        /// whether or not the preset was in the list.
        /// </summary>
        public void removePreset(soundPreset removePreset)
        {
            if (removePreset == null)
                return;
            switch (removePreset.myType)
            {
                case soundPreset.type.HEART:
                    heartCount--;
                    break;
                case soundPreset.type.LUNGS:
                    lungsCount--;
                    break;
                case soundPreset.type.LEFTLUNG:
                    leftLungCount--;
                    break;
                case soundPreset.type.RIGHTLUNG:
                    rightLungCount--;
                    break;
                case soundPreset.type.BOWEL:
                    bowelCount--;
                    break;
                default:
                    break;
            }
            presets.Remove(removePreset);
        }
        /// <summary>
        /// Puts newPreset in place of oldPreset and lets it take over oldPreset's Index. Removing
        /// first lowers the counter, so addPreset consumes that slot. Example: heart Indexes 0, 1
        /// and 2 with heartCount 3, replacing Index 1: the removal sets heartCount to 2. addPreset
        /// gives Index 2, which is taken, so 3, and heartCount becomes 3. The Index is then set
        /// back to 1. If only one argument is non-null, only the removal or only the addition
        /// happens.
        /// </summary>
        public void replacePreset(soundPreset oldPreset, soundPreset newPreset)
        {
            int oldIndex = -1;
            if (oldPreset != null) 
            {
                oldIndex = oldPreset.Index;
                removePreset(oldPreset);
            }
            if(newPreset != null)
            {
                addPreset(newPreset);
                // This runs after addPreset, so it overrides whatever Index addPreset and its
                // collision check picked. The counter keeps the value addPreset left.
                if (oldPreset != null)
                    newPreset.Index = oldIndex;
            }
        }

        /// <summary>
        /// The counters are written as attributes of the root element and set back on load through
        /// these setters. Index numbering then carries on from the saved values instead of
        /// restarting at 0.
        /// </summary>
        [XmlAttributeAttribute("heartCount")]
        public int HeartCount
        {
            get { return heartCount; }
            set { heartCount = value; }
        }

        [XmlAttributeAttribute("lungsCount")]
        public int LungsCount
        {
            get { return lungsCount; }
            set { lungsCount = value; }
        }

        [XmlAttributeAttribute("leftLungCount")]
        public int LeftLungCount
        {
            get { return leftLungCount; }
            set { leftLungCount = value; }
        }

        [XmlAttributeAttribute("rightLungCount")]
        public int RightLungCount
        {
            get { return rightLungCount; }
            set { rightLungCount = value; }
        }

        [XmlAttributeAttribute("bowelCount")]
        public int BowelCount
        {
            get { return bowelCount; }
            set { bowelCount = value; }
        }

    }
    /// <summary>
    /// Base class of every preset kind. It holds the kind, the per-kind Index and the display name,
    /// each as an XML attribute. Subclass constructors that take a name store it in presetName.
    /// </summary>
    public class soundPreset : IComparable
    {
        /// <summary>
        /// Declaration order gives these underlying values 0 to 4, which is the order CompareTo
        /// sorts kinds by. XmlSerializer writes the member names, not the numbers.
        /// </summary>
        public enum type
        {
            HEART, LUNGS, LEFTLUNG, RIGHTLUNG, BOWEL
        }
        [XmlAttributeAttribute("myType")]
        public type myType;

        /// <summary>
        /// Backing field of Index, written as the typeIndex attribute. It stays 0 until addPreset,
        /// replacePreset or the serializer sets it.
        /// </summary>
        [XmlAttributeAttribute("typeIndex")]
        public int typeIndex = 0;
        [XmlAttributeAttribute("presetName")]
        public String presetName = String.Empty;

        public soundPreset(type _type)
        {
            myType = _type;
        }
         /// <summary>
         /// Used by XmlSerializer and by the subclasses' parameterless constructors. myType then
         /// holds the enum default HEART until the myType attribute is read or the field is set.
         /// </summary>
         public soundPreset()
       {

       }

        /// <summary>
        /// MemberwiseClone makes a shallow copy that keeps the runtime subclass, kind, Index and
        /// name. Adding the clone through addPreset gives it a fresh Index.
        /// </summary>
        public object Clone() 
         {
             return this.MemberwiseClone();
         }

         /// <summary>
         /// Sorting groups presets by kind in enum order (HEART first, BOWEL last) and then by
         /// Index within each kind. The argument is cast directly, so a non-soundPreset throws
         /// InvalidCastException and null fails when myType is read.
         /// </summary>
         public int CompareTo(object obj) 
         {                
             soundPreset other = (soundPreset)obj;
             if (this.myType == other.myType)
                 return Index.CompareTo(other.Index);
             else
                 return this.myType.CompareTo(other.myType);
         }


        public String Name
        {
            get { return presetName; }
            set { presetName = value; }
        }

        public int Index
        {
            get { return typeIndex; }
            set { typeIndex = value; }
        }

        /// <summary>
        /// Conversion to string shows only the name, not the kind or the Index.
        /// </summary>
        public override string ToString()
        {
            return presetName;
        }
    }

    /// <summary>
    /// Heart preset with five clip strings, each paired with an Int32 volume. The volume stays -1
    /// while it is unset or its attribute is missing from the XML. The named constructor fixes the
    /// kind to HEART, and the parameterless one is for the serializer. Null clip strings are left
    /// out of the XML as attributes.
    /// </summary>
    public class soundPresetHeart : soundPreset
    {

        // Audio Clips 
        [XmlAttributeAttribute("heartWholeArea")]
        public String heartWholeArea;
        /// <summary>
        /// The attribute strings, not the field names, decide the XML names. Renaming one means
        /// attributes already saved under the old name are skipped on load, and the field keeps its
        /// default.
        /// </summary>
        [XmlAttributeAttribute("heartWholeVolume")]
        public Int32 heartWholeVolume = -1;

        [XmlAttributeAttribute("aorticArea")]
        public String aorticArea;
        [XmlAttributeAttribute("aorticVolume")]
        public Int32 aorticVolume = -1;

        [XmlAttributeAttribute("pulmonaryArea")]
        public String pulmonaryArea;
        [XmlAttributeAttribute("pulmonaryVolume")]
        public Int32 pulmonaryVolume = -1;

        [XmlAttributeAttribute("tricuspidArea")]
        public String tricuspidArea;
        [XmlAttributeAttribute("tricuspidVolume")]
        public Int32 tricuspidVolume = -1;

        [XmlAttributeAttribute("mitralArea")]
        public String mitralArea;
        [XmlAttributeAttribute("mitralVolume")]
        public Int32 mitralVolume = -1;

        /// <summary>
        /// Fixes the kind to HEART and stores the given name; Index is assigned later by addPreset.
        /// </summary>
        public soundPresetHeart(String _name)
            : base(soundPreset.type.HEART)
        {
            presetName = _name;
        }
        public soundPresetHeart()
        {

        }

        /// <summary>
        /// The properties read and write their fields directly with no checks, so any string,
        /// including null, and any volume are accepted.
        /// </summary>
        public String HeartWholeArea
        {
            get { return heartWholeArea; }
            set { heartWholeArea = value; }
        }

        public Int32 HeartWholeVolume
        {
            get { return heartWholeVolume; }
            set { heartWholeVolume = value; }
        }

        public String AorticArea
        {
            get { return aorticArea; }
            set { aorticArea = value; }
        }

        public String PulmonaryArea
        {
            get { return pulmonaryArea; }
            set { pulmonaryArea = value; }
        }

        public String TricuspidArea
        {
            get { return tricuspidArea; }
            set { tricuspidArea = value; }
        }

        public String MitralArea
        {
            get { return mitralArea; }
            set { mitralArea = value; }
        }

        public Int32 AorticVolume
        {
            get { return aorticVolume; }
            set { aorticVolume = value; }
        }

        public Int32 PulmonaryVolume
        {
            get { return pulmonaryVolume; }
            set { pulmonaryVolume = value; }
        }

        public Int32 TricuspidVolume
        {
            get { return tricuspidVolume; }
            set { tricuspidVolume = value; }
        }

        public Int32 MitralVolume
        {
            get { return mitralVolume; }
            set { mitralVolume = value; }
        }

    }

    /// <summary>
    /// Lungs preset with nine clip and volume pairs: five anterior and four posterior. Every volume
    /// defaults to -1. The parameterless constructor serves XmlSerializer, and the kind comes from
    /// the myType attribute on load.
    /// </summary>
    public class soundPresetLungs : soundPreset
    {

        // Audio Clips  
        [XmlAttributeAttribute("rightUpperLobeAnteriorPresetLungsAudio")]
        public String rightUpperLobeAnteriorPresetLungsAudio;
        [XmlAttributeAttribute("rightUpperLobeAnteriorPresetVolumeLungsAudio")]
        public Int32 rightUpperLobeAnteriorPresetVolumeLungsAudio = -1;

        [XmlAttributeAttribute("rightMiddleLobeAnteriorPresetLungsAudio")]
        public String rightMiddleLobeAnteriorPresetLungsAudio;
        [XmlAttributeAttribute("rightMiddleLobeAnteriorPresetVolumeLungsAudio")]
        public Int32 rightMiddleLobeAnteriorPresetVolumeLungsAudio = -1;

        [XmlAttributeAttribute("rightLowerLobeAnteriorPresetLungsAudio")]
        public String rightLowerLobeAnteriorPresetLungsAudio;
        [XmlAttributeAttribute("rightLowerLobeAnteriorPresetVolumeLungsAudio")]
        public Int32 rightLowerLobeAnteriorPresetVolumeLungsAudio = -1;

        [XmlAttributeAttribute("leftUpperLobeAnteriorPresetLungsAudio")]
        public String leftUpperLobeAnteriorPresetLungsAudio;
        [XmlAttributeAttribute("leftUpperLobeAnteriorPresetVolumeLungsAudio")]
        public Int32 leftUpperLobeAnteriorPresetVolumeLungsAudio = -1;

        [XmlAttributeAttribute("leftLowerLobeAnteriorPresetLungsAudio")]
        public String leftLowerLobeAnteriorPresetLungsAudio;
        [XmlAttributeAttribute("leftLowerLobeAnteriorPresetVolumeLungsAudio")]
        public Int32 leftLowerLobeAnteriorPresetVolumeLungsAudio = -1;

        [XmlAttributeAttribute("rightUpperLobePosteriorPresetLungsAudio")]
        public String rightUpperLobePosteriorPresetLungsAudio;
        [XmlAttributeAttribute("rightUpperLobePosteriorPresetVolumeLungsAudio")]
        public Int32 rightUpperLobePosteriorPresetVolumeLungsAudio = -1;

        [XmlAttributeAttribute("rightLowerLobePosteriorPresetLungsAudio")]
        public String rightLowerLobePosteriorPresetLungsAudio;
        [XmlAttributeAttribute("rightLowerLobePosteriorPresetVolumeLungsAudio")]
        public Int32 rightLowerLobePosteriorPresetVolumeLungsAudio = -1;

        [XmlAttributeAttribute("leftUpperLobePosteriorPresetLungsAudio")]
        public String leftUpperLobePosteriorPresetLungsAudio;
        [XmlAttributeAttribute("leftUpperLobePosteriorPresetVolumeLungsAudio")]
        public Int32 leftUpperLobePosteriorPresetVolumeLungsAudio = -1;

        [XmlAttributeAttribute("leftLowerLobePosteriorPresetLungsAudio")]
        public String leftLowerLobePosteriorPresetLungsAudio;
        [XmlAttributeAttribute("leftLowerLobePosteriorPresetVolumeLungsAudio")]
        public Int32 leftLowerLobePosteriorPresetVolumeLungsAudio = -1;

        public soundPresetLungs(String _name)
            : base(soundPreset.type.LUNGS)
        {
            presetName = _name;
        }
        /// <summary>
        /// The caller chooses the kind, so a preset with this nine-clip layout can be numbered
        /// under LEFTLUNG, RIGHTLUNG or any other kind by addPreset. XmlSerializer still tags it
        /// with xsi:type soundPresetLungs.
        /// </summary>
        public soundPresetLungs(String _name, soundPreset.type lungType)
            : base(lungType)
        {
            presetName = _name;
        }
        public soundPresetLungs()
        {

        }

        public String RightUpperLobeAnteriorPresetLungsAudio
        {
            get { return rightUpperLobeAnteriorPresetLungsAudio; }
            set { rightUpperLobeAnteriorPresetLungsAudio = value; }
        }

        public String RightMiddleLobeAnteriorPresetLungsAudio
        {
            get { return rightMiddleLobeAnteriorPresetLungsAudio; }
            set { rightMiddleLobeAnteriorPresetLungsAudio = value; }
        }

        public String RightLowerLobeAnteriorPresetLungsAudio
        {
            get { return rightLowerLobeAnteriorPresetLungsAudio; }
            set { rightLowerLobeAnteriorPresetLungsAudio = value; }
        }

        public String LeftUpperLobeAnteriorPresetLungsAudio
        {
            get { return leftUpperLobeAnteriorPresetLungsAudio; }
            set { leftUpperLobeAnteriorPresetLungsAudio = value; }
        }

        public String LeftLowerLobeAnteriorPresetLungsAudio
        {
            get { return leftLowerLobeAnteriorPresetLungsAudio; }
            set { leftLowerLobeAnteriorPresetLungsAudio = value; }
        }

        public String RightUpperLobePosteriorPresetLungsAudio
        {
            get { return rightUpperLobePosteriorPresetLungsAudio; }
            set { rightUpperLobePosteriorPresetLungsAudio = value; }
        }

        public String RightLowerLobePosteriorPresetLungsAudio
        {
            get { return rightLowerLobePosteriorPresetLungsAudio; }
            set { rightLowerLobePosteriorPresetLungsAudio = value; }
        }

        public String LeftUpperLobePosteriorPresetLungsAudio
        {
            get { return leftUpperLobePosteriorPresetLungsAudio; }
            set { leftUpperLobePosteriorPresetLungsAudio = value; }
        }

        public String LeftLowerLobePosteriorPresetLungsAudio
        {
            get { return leftLowerLobePosteriorPresetLungsAudio; }
            set { leftLowerLobePosteriorPresetLungsAudio = value; }
        }

        public Int32 RightUpperLobeAnteriorPresetVolumeLungsAudio
        {
            get { return rightUpperLobeAnteriorPresetVolumeLungsAudio; }
            set { rightUpperLobeAnteriorPresetVolumeLungsAudio = value; }
        }

        public Int32 RightMiddleLobeAnteriorPresetVolumeLungsAudio
        {
            get { return rightMiddleLobeAnteriorPresetVolumeLungsAudio; }
            set { rightMiddleLobeAnteriorPresetVolumeLungsAudio = value; }
        }

        public Int32 RightLowerLobeAnteriorPresetVolumeLungsAudio
        {
            get { return rightLowerLobeAnteriorPresetVolumeLungsAudio; }
            set { rightLowerLobeAnteriorPresetVolumeLungsAudio = value; }
        }

        public Int32 LeftUpperLobeAnteriorPresetVolumeLungsAudio
        {
            get { return leftUpperLobeAnteriorPresetVolumeLungsAudio; }
            set { leftUpperLobeAnteriorPresetVolumeLungsAudio = value; }
        }

        public Int32 LeftLowerLobeAnteriorPresetVolumeLungsAudio
        {
            get { return leftLowerLobeAnteriorPresetVolumeLungsAudio; }
            set { leftLowerLobeAnteriorPresetVolumeLungsAudio = value; }
        }
        public Int32 RightUpperLobePosteriorPresetVolumeLungsAudio
        {
            get { return rightUpperLobePosteriorPresetVolumeLungsAudio; }
            set { rightUpperLobePosteriorPresetVolumeLungsAudio = value; }
        }

        public Int32 RightLowerLobePosteriorPresetVolumeLungsAudio
        {
            get { return rightLowerLobePosteriorPresetVolumeLungsAudio; }
            set { rightLowerLobePosteriorPresetVolumeLungsAudio = value; }
        }

        public Int32 LeftUpperLobePosteriorPresetVolumeLungsAudio
        {
            get { return leftUpperLobePosteriorPresetVolumeLungsAudio; }
            set { leftUpperLobePosteriorPresetVolumeLungsAudio = value; }
        }

        public Int32 LeftLowerLobePosteriorPresetVolumeLungsAudio
        {
            get { return leftLowerLobePosteriorPresetVolumeLungsAudio; }
            set { leftLowerLobePosteriorPresetVolumeLungsAudio = value; }
        }

    }

    /// <summary>
    /// Left-lung preset with four clip and volume pairs, using the same attribute names as the
    /// matching soundPresetLungs fields. Its volumes have no initializer, so they default to 0, not
    /// -1, when unset or missing from the XML.
    /// </summary>
    public class soundPresetLeftLung : soundPreset
    {

        // Audio Clips  
        [XmlAttributeAttribute("leftUpperLobeAnteriorPresetLungsAudio")]
        public String leftUpperLobeAnteriorPresetLungsAudio;
        [XmlAttributeAttribute("leftUpperLobeAnteriorPresetVolumeLungsAudio")]
        public Int32 leftUpperLobeAnteriorPresetVolumeLungsAudio;

        [XmlAttributeAttribute("leftLowerLobeAnteriorPresetLungsAudio")]
        public String leftLowerLobeAnteriorPresetLungsAudio;
        [XmlAttributeAttribute("leftLowerLobeAnteriorPresetVolumeLungsAudio")]
        public Int32 leftLowerLobeAnteriorPresetVolumeLungsAudio;

        [XmlAttributeAttribute("leftUpperLobePosteriorPresetLungsAudio")]
        public String leftUpperLobePosteriorPresetLungsAudio;
        [XmlAttributeAttribute("leftUpperLobePosteriorPresetVolumeLungsAudio")]
        public Int32 leftUpperLobePosteriorPresetVolumeLungsAudio;

        [XmlAttributeAttribute("leftLowerLobePosteriorPresetLungsAudio")]
        public String leftLowerLobePosteriorPresetLungsAudio;
        [XmlAttributeAttribute("leftLowerLobePosteriorPresetVolumeLungsAudio")]
        public Int32 leftLowerLobePosteriorPresetVolumeLungsAudio;


        public soundPresetLeftLung(String _name)
            : base(soundPreset.type.LEFTLUNG)
        {
            presetName = _name;
        }
        public soundPresetLeftLung()
        {

        }

        public String LeftUpperLobeAnteriorPresetLungsAudio
        {
            get { return leftUpperLobeAnteriorPresetLungsAudio; }
            set { leftUpperLobeAnteriorPresetLungsAudio = value; }
        }

        public String LeftLowerLobeAnteriorPresetLungsAudio
        {
            get { return leftLowerLobeAnteriorPresetLungsAudio; }
            set { leftLowerLobeAnteriorPresetLungsAudio = value; }
        }

        public String LeftUpperLobePosteriorPresetLungsAudio
        {
            get { return leftUpperLobePosteriorPresetLungsAudio; }
            set { leftUpperLobePosteriorPresetLungsAudio = value; }
        }

        public String LeftLowerLobePosteriorPresetLungsAudio
        {
            get { return leftLowerLobePosteriorPresetLungsAudio; }
            set { leftLowerLobePosteriorPresetLungsAudio = value; }
        }

        public Int32 LeftUpperLobeAnteriorPresetVolumeLungsAudio
        {
            get { return leftUpperLobeAnteriorPresetVolumeLungsAudio; }
            set { leftUpperLobeAnteriorPresetVolumeLungsAudio = value; }
        }

        public Int32 LeftLowerLobeAnteriorPresetVolumeLungsAudio
        {
            get { return leftLowerLobeAnteriorPresetVolumeLungsAudio; }
            set { leftLowerLobeAnteriorPresetVolumeLungsAudio = value; }
        }
        public Int32 LeftUpperLobePosteriorPresetVolumeLungsAudio
        {
            get { return leftUpperLobePosteriorPresetVolumeLungsAudio; }
            set { leftUpperLobePosteriorPresetVolumeLungsAudio = value; }
        }

        public Int32 LeftLowerLobePosteriorPresetVolumeLungsAudio
        {
            get { return leftLowerLobePosteriorPresetVolumeLungsAudio; }
            set { leftLowerLobePosteriorPresetVolumeLungsAudio = value; }
        }



    }
    /// <summary>
    /// Right-lung preset with five clip and volume pairs, named like the matching soundPresetLungs
    /// attributes. Its volumes default to 0 when unset or missing from the XML.
    /// </summary>
    public class soundPresetRightLung : soundPreset
    {

        // Audio Clips  
        [XmlAttributeAttribute("rightUpperLobeAnteriorPresetLungsAudio")]
        public String rightUpperLobeAnteriorPresetLungsAudio;
        [XmlAttributeAttribute("rightUpperLobeAnteriorPresetVolumeLungsAudio")]
        public Int32 rightUpperLobeAnteriorPresetVolumeLungsAudio;

        [XmlAttributeAttribute("rightMiddleLobeAnteriorPresetLungsAudio")]
        public String rightMiddleLobeAnteriorPresetLungsAudio;
        [XmlAttributeAttribute("rightMiddleLobeAnteriorPresetVolumeLungsAudio")]
        public Int32 rightMiddleLobeAnteriorPresetVolumeLungsAudio;

        [XmlAttributeAttribute("rightLowerLobeAnteriorPresetLungsAudio")]
        public String rightLowerLobeAnteriorPresetLungsAudio;
        [XmlAttributeAttribute("rightLowerLobeAnteriorPresetVolumeLungsAudio")]
        public Int32 rightLowerLobeAnteriorPresetVolumeLungsAudio;

        [XmlAttributeAttribute("rightUpperLobePosteriorPresetLungsAudio")]
        public String rightUpperLobePosteriorPresetLungsAudio;
        [XmlAttributeAttribute("rightUpperLobePosteriorPresetVolumeLungsAudio")]
        public Int32 rightUpperLobePosteriorPresetVolumeLungsAudio;

        [XmlAttributeAttribute("rightLowerLobePosteriorPresetLungsAudio")]
        public String rightLowerLobePosteriorPresetLungsAudio;
        [XmlAttributeAttribute("rightLowerLobePosteriorPresetVolumeLungsAudio")]
        public Int32 rightLowerLobePosteriorPresetVolumeLungsAudio;

        public soundPresetRightLung(String _name)
            : base(soundPreset.type.RIGHTLUNG)
        {
            presetName = _name;
        }
        public soundPresetRightLung()
        {

        }

        public String RightUpperLobeAnteriorPresetLungsAudio
        {
            get { return rightUpperLobeAnteriorPresetLungsAudio; }
            set { rightUpperLobeAnteriorPresetLungsAudio = value; }
        }

        public String RightMiddleLobeAnteriorPresetLungsAudio
        {
            get { return rightMiddleLobeAnteriorPresetLungsAudio; }
            set { rightMiddleLobeAnteriorPresetLungsAudio = value; }
        }

        public String RightLowerLobeAnteriorPresetLungsAudio
        {
            get { return rightLowerLobeAnteriorPresetLungsAudio; }
            set { rightLowerLobeAnteriorPresetLungsAudio = value; }
        }

        public String RightUpperLobePosteriorPresetLungsAudio
        {
            get { return rightUpperLobePosteriorPresetLungsAudio; }
            set { rightUpperLobePosteriorPresetLungsAudio = value; }
        }

        public String RightLowerLobePosteriorPresetLungsAudio
        {
            get { return rightLowerLobePosteriorPresetLungsAudio; }
            set { rightLowerLobePosteriorPresetLungsAudio = value; }
        }

        public Int32 RightUpperLobeAnteriorPresetVolumeLungsAudio
        {
            get { return rightUpperLobeAnteriorPresetVolumeLungsAudio; }
            set { rightUpperLobeAnteriorPresetVolumeLungsAudio = value; }
        }

        public Int32 RightMiddleLobeAnteriorPresetVolumeLungsAudio
        {
            get { return rightMiddleLobeAnteriorPresetVolumeLungsAudio; }
            set { rightMiddleLobeAnteriorPresetVolumeLungsAudio = value; }
        }

        public Int32 RightLowerLobeAnteriorPresetVolumeLungsAudio
        {
            get { return rightLowerLobeAnteriorPresetVolumeLungsAudio; }
            set { rightLowerLobeAnteriorPresetVolumeLungsAudio = value; }
        }

        public Int32 RightUpperLobePosteriorPresetVolumeLungsAudio
        {
            get { return rightUpperLobePosteriorPresetVolumeLungsAudio; }
            set { rightUpperLobePosteriorPresetVolumeLungsAudio = value; }
        }

        public Int32 RightLowerLobePosteriorPresetVolumeLungsAudio
        {
            get { return rightLowerLobePosteriorPresetVolumeLungsAudio; }
            set { rightLowerLobePosteriorPresetVolumeLungsAudio = value; }
        }



    }
    /// <summary>
    /// Bowel preset with one whole-area clip and four quadrant clips, each with a volume that
    /// defaults to -1. The named constructor fixes the kind to BOWEL.
    /// </summary>
    public class soundPresetBowel : soundPreset
    {
        // Audio Clips 

        [XmlAttributeAttribute("bowel")]
        public String bowel;
        [XmlAttributeAttribute("bowelVolume")]
        public Int32 bowelVolume = -1;

        /// <summary>
        /// Here the field names put side before height (bowelLeftUpper), while the attribute and
        /// property names put height first (bowelUpperLeft). Saved XML follows the attribute
        /// strings.
        /// </summary>
        [XmlAttributeAttribute("bowelUpperLeft")]
        public String bowelLeftUpper;
        [XmlAttributeAttribute("bowelUpperLeftVolume")]
        public Int32 bowelLeftUpperVolume = -1;

        [XmlAttributeAttribute("bowelLowerLeft")]
        public String bowelLeftLower;
        [XmlAttributeAttribute("bowelLowerLeftVolume")]
        public Int32 bowelLeftLowerVolume = -1;

        [XmlAttributeAttribute("bowelUpperRight")]
        public String bowelRightUpper;
        [XmlAttributeAttribute("bowelUpperRightVolume")]
        public Int32 bowelRightUpperVolume = -1;

        [XmlAttributeAttribute("bowelLowerRight")]
        public String bowelRightLower;
        [XmlAttributeAttribute("bowelLowerRightVolume")]
        public Int32 bowelRightLowerVolume = -1;


        public soundPresetBowel(String _name)
            : base(soundPreset.type.BOWEL)
        {
            presetName = _name;
        }
        public soundPresetBowel()
        {

        }

        public String Bowel
        {
            get { return bowel; }
            set { bowel = value; }
        }

        public Int32 BowelVolume
        {
            get { return bowelVolume; }
            set { bowelVolume = value; }
        }

        public String BowelUpperLeft
        {
            get { return bowelLeftUpper; }
            set { bowelLeftUpper = value; }
        }

        public Int32 BowelUpperLeftVolume
        {
            get { return bowelLeftUpperVolume; }
            set { bowelLeftUpperVolume = value; }
        }

        public String BowelLowerLeft
        {
            get { return bowelLeftLower; }
            set { bowelLeftLower = value; }
        }

        public Int32 BowelLowerLeftVolume
        {
            get { return bowelLeftLowerVolume; }
            set { bowelLeftLowerVolume = value; }
        }

        public String BowelUpperRight
        {
            get { return bowelRightUpper; }
            set { bowelRightUpper = value; }
        }

        public Int32 BowelUpperRightVolume
        {
            get { return bowelRightUpperVolume; }
            set { bowelRightUpperVolume = value; }
        }

        public String BowelLowerRight
        {
            get { return bowelRightLower; }
            set { bowelRightLower = value; }
        }

        public Int32 BowelLowerRightVolume
        {
            get { return bowelRightLowerVolume; }
            set { bowelRightLowerVolume = value; }
        }

    }
}
