/*
 * Loads the drug library embedded as an XML resource into two static collections, a DrugEnum-keyed
 * dictionary of DrugInformation and a list of default DrugAdminInfo entries, and answers static
 * lookups from them. The first read of Instance builds the singleton and runs Init; until then
 * both collections are null, so the static getters need Instance read first. Init copies the
 * drugs, then passes each administration entry through insertAdminInfo, which drops entries
 * outside the current edition, for uninitialized drugs or repeating a route. Finally it copies
 * edition and demo flags from the kept entries onto their drugs. Most getters log and return a
 * default for unknown drugs; getDrugCategory throws.
 */
using System;
using System.Collections.Generic;
using UtilLib;
using Zalrevel.DrugFileLib;
using System.Reflection;
using static Zalrevel.DrugFileLib.Enumerations;

namespace DrugLib
{
    public class DrugListManager
    {
        /// <summary>
        /// Variable used to trigger multiple calls to Init (and avoid an endless loop)
        /// </summary>
        static bool isInitializing = false;
        #region Singleton
        /// <summary>
        /// Singleton variable
        /// </summary>
        static DrugListManager instance;

        /// <summary>
        /// Property to access the singleton.  Creates the object on first call.
        /// </summary>
        public static DrugListManager Instance
        {
            get
            {
                if (instance == null)
                {
                    // isInitializing is true only while the constructor runs, so an Init call made
                    // during construction returns at once. The real Init runs below once instance
                    // is assigned, so any read of Instance from inside it returns this object
                    // instead of building another.
                    isInitializing = true;
                    instance = new DrugListManager();
                    isInitializing = false;

                    // Make "Init" in this way to avoid an endless loop, when Init calls "Instance" later
                    instance.Init();
                }
                return instance;
            }
        }
        #endregion

        // Hashtable made for easy lookup of each drug
        static Dictionary<DrugEnum, DrugInformation> infoList;
        /// <summary>
        /// Holds only entries accepted by insertAdminInfo, in insertion order; getDefaultAdminList
        /// hands out this same list, not a copy.
        /// </summary>
        static List<DrugAdminInfo> defaultAdminList;

        /// <summary>
        /// Returns null when the source is null or its unit has no elements. Each UnitElement wraps
        /// the source's UnitElementType object itself, because that constructor stores the
        /// reference, so later edits through the element change the loaded XML data.
        /// </summary>
        private static UnitValue copyUnitValue(UnitValueType sUnitValue)
        {
            if ((sUnitValue != null) && (sUnitValue.Unit.UnitElementCol.Count > 0))
            {
                var temp = new UnitValue();
                temp.value = sUnitValue.Value;
                temp.unit = new Unit();
                foreach (UnitElementType sUnitElement in sUnitValue.Unit.UnitElementCol)
                {
                    UnitElement element = new UnitElement(sUnitElement);
                    temp.unit.addElement(element);
                }
                return temp;
            }
            return null;
        }

        void Init()
        {
            if (isInitializing)
                return;

            if (infoList == null)  // Only generate infoList once
                infoList = new Dictionary<DrugEnum, DrugInformation>();

            // Load the embedded drug library XML file
            Zalrevel.DrugFileLib.DrugLib xmlDataLib = new Zalrevel.DrugFileLib.DrugLib();
            // If no manifest resource has this name, GetManifestResourceStream returns null.
            xmlDataLib.FromXmlStream(Assembly.GetExecutingAssembly().GetManifestResourceStream("DrugLib.Data.DrugLibFile.xml"));

            if (xmlDataLib.DrugInfos != null)
                foreach (DrugInfoType sDrugInfo in xmlDataLib.DrugInfos.DrugInfoCol)
                {
                    var di = new DrugInformation(sDrugInfo);
                    // Add DrugInformation to info list
                    infoList[sDrugInfo.DrugId] = di;
                    // Explicit creation of UnitValue
                    di.gramPrMol = copyUnitValue(sDrugInfo.GramPrMol);
                }

            if (defaultAdminList == null)  // Only generate defaultAdminList once
                defaultAdminList = new List<DrugAdminInfo>();

            if (xmlDataLib.DrugAdminInfos != null)
                foreach (DrugAdminInfoType sDrugAdminInfo in xmlDataLib.DrugAdminInfos.DrugAdminInfoCol)
                {
                    // The max value goes in through the constructor and concentration and default
                    // value are set afterwards; each is null when the XML value is missing or has
                    // no unit elements.
                    DrugAdminInfo dai = new DrugAdminInfo(sDrugAdminInfo, copyUnitValue(sDrugAdminInfo.MaxValue));
                    dai.concentration = copyUnitValue(sDrugAdminInfo.Concentration);
                    dai.defaultValue = copyUnitValue(sDrugAdminInfo.DefaultValue);
                    insertAdminInfo(this, ref defaultAdminList, dai);
                }



            // Runs over accepted entries only, so every drugEnum here passed the name check in
            // insertAdminInfo and is a key in infoList. A drug with several entries ends with the
            // flags of the last one in the list; drugs with no accepted entry are not touched
            // here.
            foreach (DrugAdminInfo dai in defaultAdminList)
            {
                DrugInformation di = infoList[dai.drugEnum];
                di.inEdition = DrugConfiguration.getIsDrugInCurrentEdition(dai.edition);
                di.inDemo = dai.inDemo;
            }
        }

        public static List<DrugAdminInfo> getDefaultAdminList()
        {
            return defaultAdminList;
        }

        public static string getDrugName(DrugEnum drug)
        {
            DrugInformation drugInformation = getDrugInformation(drug);
            if (drugInformation == null)
            {
                return string.Empty;
            }
            else
            {
                return drugInformation.displayName;
            }
        }

        public static UnitValue gramPrMol(DrugEnum drug)
        {
            DrugInformation di = getDrugInformation(drug);
            if (di == null)
            {
                return null;
            }
            else
            {
                return di.gramPrMol;
            }
        }

        public static string getVariableConcentrationName(DrugEnum drug)
        {
            DrugInformation di = getDrugInformation(drug);
            if (di == null)
            {
                return string.Empty;
            }
            else
            {
                return di.variableConcentration;
            }
        }

        public static string getVariableConcentrationNebulizerName(DrugEnum drug)
        {
            DrugInformation di = getDrugInformation(drug);
            if (di == null)
            {
                return string.Empty;
            }
            else
            {
                return di.variableConcentrationNebulizer;
            }
        }

        public static bool getConvertVolumeToAmount(DrugEnum drug)
        {
            DrugInformation di = getDrugInformation(drug);
            if (di == null)
            {
                return false;
            }
            else
            {
                return di.convertVolumeToAmount;
            }
        }

        public static string getVariableBase(DrugEnum drug)
        {
            DrugInformation di = getDrugInformation(drug);
            if (di == null)
            {
                return string.Empty;
            }
            else
            {
                return di.variableBase;
            }
        }

        /// <summary>
        /// Every getter below goes through here, so each miss is logged once per call. Throws
        /// NullReferenceException while infoList is still null, before Instance has been read.
        /// </summary>
        public static DrugInformation getDrugInformation(DrugEnum drug)
        {
            if (infoList.ContainsKey(drug))
            {
                return infoList[drug];
            }
            else
            {
                LogStream.Log(String.Format(Util._("Drug \"{0}\" was not found!"), drug));
                return null;
            }
        }

        /// <summary>
        /// Unlike the other getters, a missing drug is an error here: after getDrugInformation logs
        /// the miss, this throws.
        /// </summary>
        public static DrugCategoryEnum getDrugCategory(DrugEnum drug)
        {
            DrugInformation drugInformation = getDrugInformation(drug);
            if (drugInformation == null)
            {
                throw new Exception(String.Format(Util._("DrugInformation for \"{0}\" not defined."), drug));
            }
            return drugInformation.cat;
        }

        public static bool getAvailableInEdition(DrugEnum drug)
        {
            DrugInformation di = getDrugInformation(drug);
            if (di == null)
            {
                return false;
            }
            else
            {
                return di.inEdition;
            }
        }

        public static bool getAvailableInDemo(DrugEnum drug)
        {
            DrugInformation di = getDrugInformation(drug);
            if (di == null)
            {
                return false;
            }
            else
            {
                return di.inDemo;
            }
        }

        /// <summary>
        /// Test if a drug exists with the specific admin method
        /// </summary>
        /// <param name="defaultAdminList_">Default admin list copy</param>
        /// <param name="drugEnum">Enum of drug to find admin information for</param>
        /// <param name="adminType">Enum of admin method in search</param>
        /// <returns>True or false</returns>
        public static bool drugHasAdminstration(List<DrugAdminInfo> defaultAdminList_, DrugEnum drugEnum, AdminTypeEnum adminType)
        {
            return DrugListManager.findDrugAdminInfo(defaultAdminList_, drugEnum, adminType) != null;
        }

        /// <summary>
        /// Search a list for drug and the admin method
        /// </summary>
        /// <param name="defaultAdminList_">Default admin list copy</param>
        /// <param name="drugEnum">Enum of drug to find admin information for</param>
        /// <param name="adminType">Enum of admin method in search</param>
        /// <returns>Object or null if not found</returns>
        public static DrugAdminInfo findDrugAdminInfo(List<DrugAdminInfo> defaultAdminList_, DrugEnum drugEnum, AdminTypeEnum adminType)
        {
            // Linear scan returning the first entry matching both drug and route; returns null
            // when none matches, and a null list throws on the foreach.
            foreach (var item in defaultAdminList_)
            {
                if ((item.drugEnum == drugEnum) && (item.adminType == adminType))
                {
                    return item;
                }
            }
            return null;
        }

        /// <summary>
        /// Insert and arrange admin information in a list. INF and BOL treated as dublets
        /// </summary>
        /// <param name="list">Admin list</param>
        /// <param name="dai">Drug information about item to insert</param>
        public static void insertAdminInfo(DrugListManager drugListManager, ref List<DrugAdminInfo> list, DrugAdminInfo dai)
        {
        	// Entries outside the current edition are dropped without any log.
        	if (DrugConfiguration.getIsDrugInCurrentEdition(dai.edition))
        	{
        		// A repeated RFID is only logged; the entry is still added if it passes the checks
        		// below. The loop walks a copy of the list.
        		if (!String.IsNullOrEmpty(dai.drugRFID))
        		{
        			List<DrugAdminInfo> tempList = new List<DrugAdminInfo>();
                    tempList.AddRange(list);
                    foreach (DrugAdminInfo dai2 in tempList)
                    {
                        if (dai2.drugRFID == dai.drugRFID)
                        {
                        	LogStream.Log(String.Format(Util._("Duplicate RFID code for Drug \"{0}\" \"{1}\" \"{2}\" Same as \"{3}\" \"{4}\""),
                        				             	DrugListManager.getDrugName(dai.drugEnum), dai.drugRFID, dai.adminType.ToString(),
                        				             	DrugListManager.getDrugName(dai2.drugEnum), dai2.adminType.ToString()));
                        }
                    }
        		}

                // An empty name means the drug is missing from infoList or has an empty display
                // name, and the entry is dropped; on a miss getDrugInformation has already logged
                // it as well.
                if (String.IsNullOrEmpty(DrugListManager.getDrugName(dai.drugEnum)))
                {
                    LogStream.Log(String.Format(Util._("The drug {0} is used, but not initialized."), dai.drugEnum));
                    return;
                }


                DrugAdminInfo existingDrugAdminInfo = null;
                // Search the list to find if a drug with the same type of administration already exists
                existingDrugAdminInfo = DrugListManager.findDrugAdminInfo(list, dai.drugEnum, dai.adminType);

                // Interpret double administration of INF and BOL as the same administration
                if (existingDrugAdminInfo == null)
                {
                    if (dai.adminType == AdminTypeEnum.MEDICINE_INFUSION)
                    {
                        existingDrugAdminInfo = DrugListManager.findDrugAdminInfo(list, dai.drugEnum, AdminTypeEnum.BOLUS);
                    }
                    else if (dai.adminType == AdminTypeEnum.BOLUS)
                    {
                        existingDrugAdminInfo = DrugListManager.findDrugAdminInfo(list, dai.drugEnum, AdminTypeEnum.MEDICINE_INFUSION);
                    }
                }

                // An administration with the same type of drug and administration routs has been entered twice
                if (existingDrugAdminInfo != null)
                {
                    LogStream.Log(String.Format(Util._("The adminroute \"{0}\" is repeated for the drug: \"{1}\""),
                                dai.adminType, getDrugName(dai.drugEnum)));
                    return;
                }

                // Reached only when every check passes, so the list holds at most one
                // infusion-or-bolus entry per drug and at most one entry per drug for each other
                // route.
                list.Add(dai);
            }
        }

        /// <summary>
        /// Maps 1 to 4 onto the four custom drug enums; any other number throws.
        /// </summary>
        public static Zalrevel.DrugFileLib.Enumerations.DrugEnum findCustomDrugEnumByNumber(int number)
        {
            switch (number)
            {
                case 1:
                    return Zalrevel.DrugFileLib.Enumerations.DrugEnum.CUSTOMDRUG1;
                case 2:
                    return Zalrevel.DrugFileLib.Enumerations.DrugEnum.CUSTOMDRUG2;
                case 3:
                    return Zalrevel.DrugFileLib.Enumerations.DrugEnum.CUSTOMDRUG3;
                case 4:
                    return Zalrevel.DrugFileLib.Enumerations.DrugEnum.CUSTOMDRUG4;
            }
            throw new Exception();
        }
    }
}
