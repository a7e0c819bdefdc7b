/*
 * Builds an in-memory drug catalogue from the default admin-info list and answers lookups on it by
 * name, enum, RF_ID and category. DrugList is a lazily created single instance whose constructor
 * loads English aliases; InitializeDrugList groups the admin entries by drug enum into Drug
 * objects, each holding one or more Concentration objects, and records translated category and
 * route names on the way. A Concentration only stores its DrugAdminInfo at construction and
 * derives its units, increments and decimal counts in init on first use of most getters, so the
 * entry's picture fix-up happens then. Tools.Translate turns enum values and names into
 * translation keys and marks untranslated ones.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.Linq;

using UnifiedTranslation;

using Zalrevel.DrugFileLib;
using static Zalrevel.DrugFileLib.Enumerations;


namespace DrugLib
{
	public class DrugList
	{
		private static DrugList mInstance;
		/// <summary>
		/// Creates the instance on the first call, which runs InitializeDrugList once; later calls
		/// return that same instance.
		/// </summary>
		public static DrugList get() 
        {
			if (mInstance == null) mInstance = new DrugList();
            return mInstance;
		}
		private List<Drug> drugList = new List<Drug>();
		private Dictionary<DrugCategoryEnum,string> categoryList = new Dictionary<DrugCategoryEnum,string>();
		private Dictionary<AdminTypeEnum, string> routeList = new Dictionary<AdminTypeEnum, string>();

        private DrugList() 
        {
            // The default instance uses English aliases.
            InitializeDrugList("en");
        }
        /// <summary>
        /// Entries are merged into the current lists: a drug already present gets further
        /// concentrations rather than being replaced, and categories and routes already known are
        /// not translated again.
        /// </summary>
        public void InitializeDrugList(string drugAliasLanguage)
        {
            DrugListManager listMgr = DrugListManager.Instance;
            DrugAliasList drugAliasList = DrugAliasList.LoadFromDefaultLocation(drugAliasLanguage);

            List<DrugAdminInfo> infoList = DrugListManager.getDefaultAdminList();

                    
            // With no admin list the drug, category and route lists keep whatever they already
            // held.
            if (infoList == null) 
			    return;
			foreach (DrugAdminInfo info in infoList) 
            {
                // Alternate-concentration bolus entries are skipped entirely, so they add no drug,
                // concentration, category or route name.
                if (info.adminType == AdminTypeEnum.BOLUS_ALTERNATE_CONCENTRATION)
                {
                    continue;
                }

				DrugCategoryEnum category = DrugListManager.getDrugCategory(info.drugEnum);
				if (!categoryList.ContainsKey(category)) 
                    categoryList.Add(category,Tools.Translate(category));
				
                if (!routeList.ContainsKey(info.adminType)) 
                    routeList.Add(info.adminType, Tools.Translate(info.adminType));
                
                string name = DrugListManager.getDrugName(info.drugEnum);
				// The first entry for a drug enum creates the Drug, becomes its default
				// concentration and fetches its aliases; later entries for the same enum are only
				// appended as concentrations.
				Drug drug = getDrugFromDrugEnum(info.drugEnum);
				if (drug == null) 
                {
					drug = new Drug(info.drugEnum, name, new Concentration(info), category);
                    drug.AliasNames = drugAliasList.GetAliases(name);
					addDrug(drug);
				} 
                else 
                {
					drug.addConcentration(new Concentration(info));					
				}
                // For whole-number large-bolus or fluid entries with no concentration and
                // differing default and max, a second concentration is added whose default is the
                // max, e.g. default 500 and max 1000 give choices of 500 and 1000.
                if ((info.adminType == AdminTypeEnum.BOLUS_LARGE || info.adminType == AdminTypeEnum.FLUID) && info.displayDecimals == 0) 
                {
                    // The focus picture read here is not yet mapped, since init (which runs
                    // fixAdminInfo) has not yet run for this entry's concentration.
                    if ((info.concentration == null || info.concentration.value == 0) && info.maxValue.value != info.defaultValue.value && info.focusPicture != FocusPictureTypeEnum.PICT_INFUSION) 
                    {
                        DrugAdminInfo newInfo = info.DeepCopy();
                        newInfo.defaultValue = newInfo.maxValue;

                        drug.addConcentration(new Concentration(newInfo));
                    }
                }
			}
		}
		public void addDrug(Drug drug) 
        {
			drugList.Add(drug);
		}
		/// <summary>
		/// Sorts the internal list in place on every call and returns it, not a copy, so callers
		/// see and can change the stored drugs.
		/// </summary>
		public List<Drug> getDrugs() {
			IComparer<Drug> myComp = new DrugSortingClass();
			drugList.Sort(myComp);
			return drugList;
		}
        /// <summary>
        /// Internal names are checked across every drug first, so an internal-name match wins over
        /// a translated-name or alias match on a drug earlier in the list; all comparisons ignore
        /// case under the current culture.
        /// </summary>
        public Drug getDrugFromDrugName(string drugName, bool includeAlias)
        {
            foreach (Drug drug in drugList)
            {
                if (drug.getName().Equals(drugName, StringComparison.CurrentCultureIgnoreCase))
                    return drug;
            }
            foreach (Drug drug in drugList)
            {
                if (drug.getTranslatedName().Equals(drugName, StringComparison.CurrentCultureIgnoreCase))
                    return drug;
                if (includeAlias)
                {
                    if (drug.AliasNames.Any(s => s.Equals(drugName, StringComparison.CurrentCultureIgnoreCase)))
                        return drug;
                }
            }

            return null;
        }
        /// <summary>
        /// Parsing is case-sensitive; any exception, such as for a null or unknown name, yields
        /// null.
        /// </summary>
        public Drug getDrugFromDrugEnumString(string drugEnumName)
        {
            try
            {
                DrugEnum drugEnum = (DrugEnum)Enum.Parse(typeof(DrugEnum), drugEnumName, false);
                return getDrugFromDrugEnum(drugEnum);
            }
            catch
            (Exception)
            {
            }
            return null;
        }
		public Drug getDrugFromDrugEnum(DrugEnum drugEnum) {
			foreach (Drug drug in drugList) {
				if (drug.getId() == drugEnum)
					return drug;
			}
			return null;
		}
		
		/// <summary>
		/// Returns the first drug in list order with a matching concentration; each scanned
		/// concentration is initialized via getRF_ID.
		/// </summary>
		public Drug getDrugFromRF_ID(string RF_ID_) 
        {
			foreach (Drug drug in drugList) 
            {
				if (drug.hasRF_ID(RF_ID_))
					return drug;
			}
			return null;
        }
        /// <summary>
        /// Searches drugs in list order and returns the first concentration whose RF_ID matches
        /// exactly.
        /// </summary>
        public Concentration getConcectrationFromRF_ID(string RF_ID_) 
        {
			foreach (Drug drug in drugList) 
            {
                Concentration conc = drug.getConcentrationFromRF_ID(RF_ID_);
                if (conc != null)
                    return conc;
			}
			return null;
        }
		/// <summary>
		/// Builds and sorts a new list, so the order of the stored list is left as is.
		/// </summary>
		public List<Drug> getDrugsByCategory(DrugCategoryEnum category) {
			List<Drug> drugs = new List<Drug>();
			foreach (Drug drug in drugList) {
				if (drug.getCategory() == category)
					drugs.Add(drug);
			}
			IComparer<Drug> myComp = new DrugSortingClass();
			drugs.Sort(myComp);
			return drugs;
		}
		/// <summary>
		/// Returns the internal dictionary itself.
		/// </summary>
		public Dictionary<DrugCategoryEnum,string> getCategoryNames() {
			return categoryList;
		}
		/// <summary>
		/// The indexer throws KeyNotFoundException for a category that no loaded entry produced.
		/// </summary>
		public string getCategoryName(DrugCategoryEnum category) {
			return categoryList[category].ToString();
		}
		/// <summary>
		/// Only routes of loaded entries are present, so Drug.AnyRoute is found only if some entry
		/// carried that value.
		/// </summary>
		public string getRouteName(AdminTypeEnum route) {
			return routeList[route].ToString();
		}
	}
	/// <summary>
	/// Holds one drug's concentrations in load order; the first one added is also the default
	/// concentration.
	/// </summary>
	public class Drug 
    {
		private string name;
		private Concentration defaultConcentration;
		private DrugEnum id;
		private DrugCategoryEnum category;
		private List<Concentration> concentrations = new List<Concentration>();
        private List<string> aliasNames = new List<string>();
		/// <summary>
		/// Sentinel placed first by getAdminRoutes; Tools.Translate turns it into the key
		/// "AdminTypeEnum_-1", which its override maps to the any-route text.
		/// </summary>
		public const AdminTypeEnum AnyRoute = (AdminTypeEnum)(-1);

        /// <summary>
        /// The default concentration is also added to the list, so every drug built here has at
        /// least one concentration and it comes first.
        /// </summary>
        public Drug(DrugEnum drugId_, string name_, Concentration defaultConcentration_, DrugCategoryEnum category_) {
			id = drugId_;
			name =  name_;
			defaultConcentration = defaultConcentration_;
			addConcentration(defaultConcentration_);
			category = category_;

		}
		/// <summary>
		/// Points the concentration back at this drug; one added to two drugs points at the last.
		/// </summary>
		public void addConcentration(Concentration concentration) {
			concentration.setDrug(this);
			concentrations.Add(concentration);
		}
		public string getName() {
			return name;
		}
		/// <summary>
		/// Without a translation the result is the key with the "¤" prefix, e.g. "¤DrugName_"
		/// followed by the name.
		/// </summary>
		public string getTranslatedName() {
			return Tools.Translate("DrugName_" + name);
		}

        public List<string> AliasNames
        {
            get { return aliasNames; }
            set { aliasNames = value; }
        }
		public DrugEnum getId() {
			return id;
		}
		/// <summary>
		/// The constructor always adds one concentration, so this is normally the default
		/// concentration's mapped picture.
		/// </summary>
		public FocusPictureTypeEnum getDefaultRoutePicture() {
			if (concentrations.Count > 0)
				return concentrations[0].getRoutePicture();
			return FocusPictureTypeEnum.PICT_NONE;
		}
		public Concentration getDefaultConcentration() {
			return defaultConcentration;
		}
		/// <summary>
		/// Duplicates are kept: two intravenous concentrations and one oral give AnyRoute,
		/// intravenous, intravenous, oral.
		/// </summary>
		public List<AdminTypeEnum> getAdminRoutes() {
			List<AdminTypeEnum> routes = new List<AdminTypeEnum>();
			routes.Add(AnyRoute);
			foreach (Concentration concentration in concentrations) {
				routes.Add(concentration.getRoute());
			}
			return routes;
		}
        /// <summary>
        /// Title-cases each word of the alias and turns its square brackets into parentheses, so
        /// the only brackets left enclose the drug name: alias "ADRENALINE [inj]" with drug
        /// "Epinephrine" gives "Adrenaline (Inj) [Epinephrine]".
        /// </summary>
        public static string PackAliasAndDrugName(string drugName, string aliasName)
        {
            return System.Text.RegularExpressions.Regex.Replace(aliasName, @"\w+", m =>
            {
                string word = m.Value;
                return Char.ToUpper(word[0]) + word.Substring(1, word.Length - 1).ToLower();
            }).Replace('[', '(').Replace(']', ')') + " [" + drugName + "]";
        }
        /// <summary>
        /// Reverses PackAliasAndDrugName using the first '[' and first ']'; the alias ends one
        /// character before '[' to drop the space, so "Adrenaline (Inj) [Epinephrine]" gives drug
        /// "Epinephrine" and alias "Adrenaline (Inj)". Title-casing is not undone.
        /// </summary>
        public static void UnpackAliasAndDrugName(string drugAliasName, out string drugName, out string aliasName)
        {
            int drugPos = drugAliasName.IndexOf('[');
            int drugLastPos = drugAliasName.IndexOf(']');
            if (drugPos >= 0)
            {
                drugName = drugAliasName.Substring(drugPos + 1, drugLastPos - drugPos - 1);
                aliasName = drugAliasName.Substring(0, drugPos - 1);
            }
            else
            {
                // A string without '[' is taken as a bare drug name with an empty alias.
                drugName = drugAliasName;
                aliasName = "";
            }
        }
		/// <summary>
		/// Returns each distinct mapped picture once, in first-seen order; the dictionary serves
		/// only as a set of seen pictures.
		/// </summary>
		public List<FocusPictureTypeEnum> getRoutePictures() {
			List<FocusPictureTypeEnum> pictures = new List<FocusPictureTypeEnum>();
			Dictionary<FocusPictureTypeEnum, object> list = new Dictionary<FocusPictureTypeEnum, object>();
			foreach (Concentration concentration in concentrations) {
				if (!list.ContainsKey(concentration.getRoutePicture())) {
                    {
					    pictures.Add(concentration.getRoutePicture()); 
					    list.Add(concentration.getRoutePicture(), null);
                    }
				}
			}
			return pictures;
		}
		public DrugCategoryEnum getCategory() {
			return category;
		}
		public List<Concentration> getConcentrations() {
			return concentrations;
		}
        /// <summary>
        /// Matching is ordinal and case-sensitive, and initializes each concentration it checks.
        /// </summary>
        public bool hasRF_ID(string RF_ID_)
        {
            List<Concentration> concentrationList = getConcentrations();
            foreach (Concentration conc in concentrationList)
            {
                if (conc.getRF_ID().Equals(RF_ID_))
                    return true;
            }
            return false;
        }
        public Concentration getConcentrationFromRF_ID(string RF_ID_)
        {
            List<Concentration> concentrationList = getConcentrations();
            foreach (Concentration conc in concentrationList)
            {
                if (conc.getRF_ID().Equals(RF_ID_))
                    return conc;
            }
            return null;
        }

        public override string ToString()
        {
            return this.getTranslatedName();
        }
    }
	/// <summary>
	/// Wraps one DrugAdminInfo and derives from it, once, the dose and amount units, default and
	/// max values, increments and display decimals used to convert between a dose and an amount.
	/// </summary>
	public class Concentration 
    {
		private UnitValue defaultValue;
		private UnitValue maxValue;
		private UnitValue concentrationValue;
        private UnitValue defaultAmount;
		private AdminTypeEnum route;
		private FocusPictureTypeEnum routePicture;
		private int amountDecimals;
        private int doseDecimals;
        private double amountIncrement;
        private double doseIncrement;
        private string RF_ID = "";
		private Drug drug;
		private bool hasFixedDose = false;
		private bool multiplyDefValWithConcentration;
        /// <summary>
        /// Guards init so the derivation runs only once per instance.
        /// </summary>
        private bool inited = false;
        private bool defaultAdjustDividend;
        private bool defaultValueIsRelativeWeight = false;
        private DrugAdminInfo dInfo;

        /// <summary>
        /// No unit work happens here; it is deferred until a getter calls init.
        /// </summary>
        public Concentration(DrugAdminInfo dInfo_) 
        {
            inited = false;
            dInfo = dInfo_;
        }
        /// <summary>
        /// Reads the admin info directly, without init.
        /// </summary>
        public string getDisplayName()
        {
            return DrugListManager.getDrugName(dInfo.drugEnum);
        }

        public bool getDefaultAdjustDividend()
        {
            init();
            return defaultAdjustDividend;
        }
        public bool getDefaultValueIsRelativeWeight()
        {
            init();
            return defaultValueIsRelativeWeight;
        }
        public bool getHasFixedDose()
        {
            init();
            return hasFixedDose;
        }
        /// <summary>
        /// inited is set before any work so that getAmountFromDose, which calls init itself,
        /// returns at once when called from inside init instead of recursing.
        /// </summary>
        private void init()
        {
            if (inited)
                return;
            inited = true;

            fixAdminInfo(dInfo);
            doseDecimals = dInfo.displayDecimals;
            defaultValue = dInfo.defaultValue;
            maxValue = dInfo.maxValue;
            route = dInfo.adminType;
            routePicture = dInfo.focusPicture;
            RF_ID = dInfo.drugRFID;

            defaultAdjustDividend = true;
            defaultValueIsRelativeWeight = defaultValue.unit.unitIsPrPt();
            // Entries without a concentration and all large-bolus, gas, fluid, auto-injection or
            // EpiPen-picture entries are fixed doses, where one unit of amount equals one default
            // dose.
            hasFixedDose = (dInfo.concentration == null || dInfo.concentration.value == 0 || route == AdminTypeEnum.BOLUS_LARGE || route == AdminTypeEnum.GAS || route == AdminTypeEnum.FLUID || route == AdminTypeEnum.AUTO_INJECTION ||  routePicture == FocusPictureTypeEnum.PICT_EPIPEN);
            // With a default of 500 the dose increment is 500, the amount increment 1, and
            // getDoseFromAmount(2) returns 1000.
            if (hasFixedDose)
            {
                defaultAmount = new UnitValue(1, new Unit());
                concentrationValue = defaultValue;
                doseIncrement = concentrationValue.value;
                amountIncrement = 1;
                amountDecimals = 0;
                defaultAdjustDividend = false;
                if (doseDecimals == 0)
                // floats which were changed into ints on serverside in drug2009.mdb
                {
                    // Counts decimals in the current-culture string of the default: 0.25 gives 2
                    // and 2.5 gives 1, while a whole number has no separator and keeps 0; only 1
                    // to 3 decimals are adopted.
                    string sVal = defaultValue.value.ToString();
                    int dogPos = sVal.LastIndexOf(Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator);
                    if (dogPos > 0)
                    {
                        int decimals = sVal.Length - dogPos - 1;
                        if (decimals > 0 && decimals < 4)
                        {
                            doseDecimals = decimals;
                        }
                    }
                }
            }
            else
            {
                concentrationValue = dInfo.concentration;
                if (concentrationValue.unit.unitIsPrPt())
                {
                    // Wir nehmen ein Standardgewicht an, um von der prKg Konzentration in die pr Menge Konvertieren zu können.
                    UnitValue kgPtValue = new UnitValue(75, Unit.kgPt);
                    concentrationValue = concentrationValue.mul(kgPtValue);
                }
                // A volume dose is turned into a substance quantity by multiplying default and max
                // with the concentration; the decimals are recomputed from the amount increment,
                // e.g. 0.01 gives -round(log10 0.01) = 2.
                if (defaultValue.unit.unitIsVolume())
                {
                    defaultAdjustDividend = false;
                    updateDoseIncrement();
                    UnitValue v = new UnitValue(doseIncrement, defaultValue.unit);
                    amountIncrement = v.mul(concentrationValue).value;

                    doseDecimals = 0;
                    if (amountIncrement > 0)
                        doseDecimals = -Convert.ToInt32(Math.Log10(amountIncrement));
                    defaultValue = defaultValue.mul(concentrationValue);
                    maxValue = maxValue.mul(concentrationValue);
                }
                // The following steps strip a rate divisor and then a per-patient divisor off the
                // dose unit, collecting the stripped divisors, so the bare dose quantity can be
                // compared with the concentration's dividend.
                Unit concentrationDividend = concentrationValue.unit.dividend();
                Unit defaultValueDivider = defaultValue.unit;
                Unit weightBaseUnitPerAmountBaseUnit = new Unit();
                if (defaultValueDivider.unitIsRate())
                {
                    weightBaseUnitPerAmountBaseUnit = weightBaseUnitPerAmountBaseUnit.div(defaultValueDivider.divisor());
                    defaultValueDivider = defaultValueDivider.dividend();
                }
                if (defaultValueIsRelativeWeight)
                {
                    if (weightBaseUnitPerAmountBaseUnit.unitIsRate())
                        weightBaseUnitPerAmountBaseUnit = defaultValueDivider.divisor().div(weightBaseUnitPerAmountBaseUnit).inverted();
                    else
                        weightBaseUnitPerAmountBaseUnit = weightBaseUnitPerAmountBaseUnit.div(defaultValueDivider.divisor());
                    defaultValueDivider = defaultValueDivider.dividend();
                }
                // When the dose quantity unit differs from but is compatible with the
                // concentration's dividend, default and max are converted to it; the decimals
                // shift by log10 of the value ratio, e.g. 500 becoming 0.5 adds log10(1000) = 3.
                if (concentrationDividend.isSame(defaultValueDivider) == false && concentrationDividend.compatibleWith(defaultValueDivider))
                {
                    double oldDefValue = defaultValue.value;
                    Unit weightUnitPerConcentrationUnit = new Unit(concentrationDividend);
                    weightUnitPerConcentrationUnit = weightUnitPerConcentrationUnit.mul(weightBaseUnitPerAmountBaseUnit);

                    defaultValue.convertTo(weightUnitPerConcentrationUnit);
                    maxValue.convertTo(weightUnitPerConcentrationUnit);
                    doseDecimals += Convert.ToInt32(Math.Log10(oldDefValue / defaultValue.value));
                }

                multiplyDefValWithConcentration = false;
                if (multiplyDefValWithConcentration)
                    defaultAmount = defaultValue.mul(concentrationValue);
                else
                    defaultAmount = defaultValue.div(concentrationValue);
                // Recomputed because the decimals may have changed above; a negative count, e.g.
                // -1, yields an increment of 10 before the clamp that follows.
                updateDoseIncrement();
                if (doseDecimals < 0) doseDecimals = 0;
                // Re-enters init, which returns at once because inited is already set.
                amountIncrement = getAmountFromDose(doseIncrement);
                amountDecimals = 0;
                // An amount increment of 0.05 gives -round(log10 0.05) = -round(-1.30) = 1
                // decimal; increments of 1 or more clamp to 0.
                if (amountIncrement > 0)
                    amountDecimals = -Convert.ToInt32(Math.Log10(amountIncrement));
                if (amountDecimals < 0) amountDecimals = 0;
            }
        }
        /// <summary>
        /// Nonzero decimals give 10 to the minus that count, e.g. 2 gives 0.01; with zero decimals
        /// a default of 500 gives round(log10 500) = 3 and an increment of 10^2 = 100, and a
        /// default of zero or less gives 1.
        /// </summary>
        private void updateDoseIncrement()
        {
            if (doseDecimals != 0) 
                doseIncrement = Math.Pow(10, -doseDecimals); 
            else 
            {
                int precision = 1;
                if (defaultValue.value > 0) 
                    precision = Convert.ToInt32(  Math.Log10( defaultValue.value) );
                doseIncrement = Math.Pow(10, precision -1);
            }
        }

		public void setDrug(Drug drug_) {
			drug = drug_;
		}

		public Drug getDrug() {
			return drug;
		}

		public AdminTypeEnum getRoute() 
        {
            init();
			return route;
		}
        public double getValue()
        {
            init();
            return concentrationValue.value;
        }

        public double getDefaultAmount()
        {
            init();
            return defaultAmount.value;
        }

        public double getDefaultDose()
        {
            init();
            return defaultValue.value;
        }

        public double getMaxAmount()
        {
            init();
            return getAmountFromDose(maxValue.value);
        }

        public double getMaxDose()
        {
            init();
            return maxValue.value;
        }

        public Unit getRateUnit()
        {
            init();
            return defaultValue.unit;
        }

        public string getRateTimeUnitName()
        {
            init();
            return defaultValue.unit.divisor().toString();
        }

		public void convertToUnit(Unit unit) {
            init();
			defaultValue.convertTo(unit);
		}

		/// <summary>
		/// Dermal patches always report a dose of 1; fixed doses scale the concentration by the
		/// amount; otherwise amount times concentration is converted to the dose unit.
		/// </summary>
		public double getDoseFromAmount(double amount) 
        {
            init();
            if (routePicture == FocusPictureTypeEnum.PICT_DERMAL_PATCH)
                return 1.0;
			if (hasFixedDose) {
				return concentrationValue.value * amount;
			}
			UnitValue us = new UnitValue(amount, defaultAmount.unit);
            if (multiplyDefValWithConcentration)
                return us.div(concentrationValue).getConvertedValue(defaultValue.unit);
            else
                return us.mul(concentrationValue).getConvertedValue(defaultValue.unit);
		}

		/// <summary>
		/// A concentration of zero or less returns the dose unchanged; for a fixed dose of 500, a
		/// dose of 1000 gives an amount of 2.
		/// </summary>
		public double getAmountFromDose(double dose) 
        {
            init();
			if (concentrationValue.value > 0) 
            {
				if (hasFixedDose) {
					return dose / concentrationValue.value;
				} 
				UnitValue da = new UnitValue(dose, defaultValue.unit);
                if (multiplyDefValWithConcentration)
                    return da.mul(concentrationValue).getConvertedValue(defaultAmount.unit);
                else
				    return da.div(concentrationValue).getConvertedValue(defaultAmount.unit);
			}
            return dose;
	    }

        /// <summary>
        /// Multiplies a volume rate by the concentration; GetVolRateFromWeightRate divides by it.
        /// </summary>
        public UnitValue GetWeightRateFromVolRate(UnitValue volRate)
        {
            init();
            return volRate.mul(concentrationValue);
		}
        public UnitValue GetVolRateFromWeightRate(UnitValue weightRate)
        {
            init();
            return weightRate.div(concentrationValue);
        }

		public FocusPictureTypeEnum getRoutePicture() {
            init();
			return routePicture;
		}

        public string getRF_ID()
        {
            init();
            return RF_ID;
        }

		/// <summary>
		/// Decimals come from round(log10(value) - 0.5): 0.02 gives -2 and so 2 decimals, 0.5 gives
		/// 1 decimal, and 40 gives a positive count and so none.
		/// </summary>
		public override string ToString() {
            init();
			int decimalCount = Convert.ToInt32(Math.Log10(concentrationValue.value) - 0.5);
			if (decimalCount < 0) decimalCount = -decimalCount; else decimalCount = 0;
			return concentrationValue.toString(decimalCount);
		}
        public string getConcentrationUnitDividend()
        {
            init();
            return concentrationValue.unit.dividend().toString();
        }
        public string getConcentrationUnitDivisor()
        {
            init();
            return concentrationValue.unit.divisor().toString();
        }
        public string getConcentrationUnitName()
        {
            init();
            return concentrationValue.unit.toString();
        }
        public string getDoseUnitName()
        {
            init();
            return defaultValue.unit.toString();
        }
        /// <summary>
        /// Drops the last element of the dose unit: two elements leave only the first, and fewer
        /// than two give an empty string.
        /// </summary>
        public string getCapTotalUnitName()
        {
            init();
            List<UnitElement> elementList = defaultValue.unit.getElementList();
            if (elementList.Count() < 2)
                return "";
            Unit baseUnit = new Unit(elementList[0]);
            for (int i = 1; i < elementList.Count() - 1; i++)
                baseUnit.addElement(elementList[i]);

            return baseUnit.toString();
        }
        /// <summary>
        /// Always false for fixed doses, whose amount unit is empty.
        /// </summary>
        public bool amountIsVolume()
        {
            init();
            return (hasFixedDose == false && defaultAmount.unit.unitIsVolume());
        }
        public bool doseIsVolume()
        {
            init();
            return (defaultValue.unit.unitIsVolume());
        }
        /// <summary>
        /// The dose increment is scaled by the same ratio as the default dose; the max value and
        /// decimal counts are left as they were.
        /// </summary>
        public void convertVolumeToWeight()
        {
            // This method was added for paediatric amiodarone to be converted to a weight
            init();
            UnitValue weighted = new UnitValue(defaultValue.value, defaultValue.unit);
            weighted = weighted.mul(concentrationValue);
            double factor = weighted.value / defaultValue.value;
            defaultValue = weighted;
            doseIncrement *= factor;
        }
        public bool doseIsWeight()
        {
            init();
            return (defaultValue.unit.unitIsWeight());
        }
        public bool doseIsUnit()
        {
            init();
            return (defaultValue.unit.unitIsUnit());
        }
        public bool doseIsMol()
        {
            init();
            return (defaultValue.unit.unitIsMol());
        }
        public string getAmountUnit() {
            init();
			return defaultAmount.unit.toString();
		}
        public double getAmountIncrement()
        {
            init();
			return amountIncrement;
        }
        public double getDoseIncrement()
        {
            init();
			return doseIncrement;
		}
		public int getDoseDecimals() {
            init();
			return doseDecimals;
		}
		public int getAmountDecimals() {
            init();
			return amountDecimals;
		}

        /// <summary>
        /// These unit helpers read the admin info or unit map directly and do not call init.
        /// </summary>
        public string[] getDrugUnits()
        {
            return UnitMap.Instance.getDrugUnitEnumeration(dInfo.unitType);
        }
        public string[] getConcentrationUnits()
        {
            return UnitMap.Instance.getDrugConcentrationUnitEnumeration(dInfo.unitType);
        }
        public Unit getUnitFromString(string unitName)
        {
            return UnitMap.Instance.getUnitFromString(unitName);
        }
        public UnitValue normalizeUnit(UnitValue unitValue)
        {
            return dInfo.normalizeUnit(unitValue);
        }
        public UnitValue denormalizeUnit(double isoWeight, Unit targetUnit)
        {
            return dInfo.denormalizeUnit(isoWeight, targetUnit);
        }
        public UnitValue convertToGramPerKgPerSecond(UnitValue unitValue)
        {
            return dInfo.convertToGramPerKgPerSecond(unitValue);
        }

        /// <summary>
        /// Converts the normalized unit value - given in gramPrKgPrSec to the unit specified by targetUnit.
        /// </summary>
        /// <param name="isoWeight">Value in gram Per Kilogram Per second</param>
        /// <param name="targetUnit">The unit in which the value should be returned. Just specify: "us.Gram.dividedBy(us.Second)". The Kilograms and seconds will be added automatically</param>
        /// <returns>The converted value</returns>
        public UnitValue convertFromGramPerKgPerSecond(double isoWeight, Unit targetUnit)
        {
            return dInfo.convertFromGramPerKgPerSecond(isoWeight, targetUnit);
        }

        private FocusPictureTypeEnum mapPicture(FocusPictureTypeEnum picture)
        {
            // we have a problem reason is that multiple pictures show the same images
            // but on our stand alone we currently can't handle multiple pictures.
            // we will have a correct logic to handle this later.
            // "treat then as the same picture" is the workaround solution. (hence we don't need to modify each case below)
            switch (picture)
            {
                case FocusPictureTypeEnum.PICT_BOLUSIM: return FocusPictureTypeEnum.PICT_INFUSION; // Fixed Bolus treat this as BagSyringePump

                // following are not support on standalone, but the picture is used by perfusor, therefore we must map this to a picture supported by standalone
                case FocusPictureTypeEnum.PICT_INHALER: return FocusPictureTypeEnum.PICT_NEBULIZER;

                //Overdose risk:		
                case FocusPictureTypeEnum.PICT_AUTOINJECTOR_ATROPINE:
                case FocusPictureTypeEnum.PICT_AUTOINJECTOR_DIAZEPAM:
                case FocusPictureTypeEnum.PICT_AUTOINJECTOR_OBIDOXIM:
                case FocusPictureTypeEnum.PICT_AUTOINJECTOR_ATNAA: return FocusPictureTypeEnum.PICT_AUTOINJECTOR;

                default: return picture;
            }
        }

		/// <summary>
		/// Changes the shared admin info in place, so the mapped picture is also seen by any other
		/// reader of that info; a picture still PICT_NONE after mapping becomes PICT_BOLUS and is
		/// logged.
		/// </summary>
		private void fixAdminInfo(DrugAdminInfo dInfo) 
        {
            dInfo.focusPicture = mapPicture(dInfo.focusPicture);
            if (dInfo.focusPicture == FocusPictureTypeEnum.PICT_NONE)
            {
                dInfo.focusPicture = FocusPictureTypeEnum.PICT_BOLUS;
                Console.WriteLine("Picture missing for drug {0}", dInfo.drugEnum);
            }
        }
	}

    public static class Tools
    {
        /// <summary>
        /// Builds a key from the runtime type name and value, e.g. a category value gives
        /// "DrugCategoryEnum_" plus its name; an undefined enum value such as -1 prints as its
        /// number.
        /// </summary>
        public static string Translate<T>(T e)
        {
            return Translate(e.GetType().Name + "_" + e.ToString());
        }
        public static string Translate(string s)
        {
            string result;

            // Overrides
            if (s == "AdminTypeEnum_-1") 
            {
                result = Translator.TranslateDrugRoute("ANYROUTE", false);
            }
            else
            {
                result = Translator.TranslateDrug(s);
            }
            
            // A missing translation returns the key prefixed with "¤", so callers always get a
            // non-null string.
            return result!=null? result: "¤" + s;
        }

    }
}
