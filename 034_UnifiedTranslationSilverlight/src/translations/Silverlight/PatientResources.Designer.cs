namespace UnifiedTranslation.Resources {
    /// <summary>
    ///   Klasa zasobów sieruj±ca, do pobierania itp. wyszukanych zlokalizowanych ci±gów itp.
    /// </summary>
    // Ta klasa zosta³a automatycznie wygenerowana za pomoc± narzêdzia StronglyTypedResourceBuilder
    // klasa za pomoc± narzêdzia takiego jak ResGen lub Visual Studio.
    // Aby dodaæ lub usun¹æ cz³onka, nale¿y edytowaæ plik .ResX, a nastêpnie ponownie uruchomiæ narzêdzie ResGen
    // z opcj± /str lub ponownie utworzyæ projekt VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal partial class PatientResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal PatientResources() {
        }
        
        /// <summary>
        ///   Zwraca buforowane wyst±pienie klasy ResourceManager u¿ywane przez t± klasê.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("UnifiedTranslation.Resources.PatientResources", typeof(PatientResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Zastêpuje bie¿±c± w¹tkow± w³a¶ciwo¶æ CurrentUICulture dla wszystkich przypadków
        ///   wyszukiwania zasobu przy u¿yciu tej klasy wyszukuj±cej zasoby.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2004-02-09-12-30-45.
        /// </summary>
        internal static string GenLearnObj_2004_02_09_12_30_45 {
            get {
                return ResourceManager.GetString("GenLearnObj_2004-02-09-12-30-45", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2004-02-09-12-34-01.
        /// </summary>
        internal static string GenLearnObj_2004_02_09_12_34_01 {
            get {
                return ResourceManager.GetString("GenLearnObj_2004-02-09-12-34-01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2004-02-09-12-39-05.
        /// </summary>
        internal static string GenLearnObj_2004_02_09_12_39_05 {
            get {
                return ResourceManager.GetString("GenLearnObj_2004-02-09-12-39-05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2004-02-09-12-47-41.
        /// </summary>
        internal static string GenLearnObj_2004_02_09_12_47_41 {
            get {
                return ResourceManager.GetString("GenLearnObj_2004-02-09-12-47-41", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2004-03-02-13-22-03.
        /// </summary>
        internal static string GenLearnObj_2004_03_02_13_22_03 {
            get {
                return ResourceManager.GetString("GenLearnObj_2004-03-02-13-22-03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2004-03-02-13-35-53.
        /// </summary>
        internal static string GenLearnObj_2004_03_02_13_35_53 {
            get {
                return ResourceManager.GetString("GenLearnObj_2004-03-02-13-35-53", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2004-03-02-14-42-03.
        /// </summary>
        internal static string GenLearnObj_2004_03_02_14_42_03 {
            get {
                return ResourceManager.GetString("GenLearnObj_2004-03-02-14-42-03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2004-03-02-14-54-00.
        /// </summary>
        internal static string GenLearnObj_2004_03_02_14_54_00 {
            get {
                return ResourceManager.GetString("GenLearnObj_2004-03-02-14-54-00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2004-03-17-08-09-35.
        /// </summary>
        internal static string GenLearnObj_2004_03_17_08_09_35 {
            get {
                return ResourceManager.GetString("GenLearnObj_2004-03-17-08-09-35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2004-03-17-10-33-52.
        /// </summary>
        internal static string GenLearnObj_2004_03_17_10_33_52 {
            get {
                return ResourceManager.GetString("GenLearnObj_2004-03-17-10-33-52", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2004-04-20-09-34-41.
        /// </summary>
        internal static string GenLearnObj_2004_04_20_09_34_41 {
            get {
                return ResourceManager.GetString("GenLearnObj_2004-04-20-09-34-41", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2004-04-20-10-49-21.
        /// </summary>
        internal static string GenLearnObj_2004_04_20_10_49_21 {
            get {
                return ResourceManager.GetString("GenLearnObj_2004-04-20-10-49-21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2004-07-19-14-35-26.
        /// </summary>
        internal static string GenLearnObj_2004_07_19_14_35_26 {
            get {
                return ResourceManager.GetString("GenLearnObj_2004-07-19-14-35-26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2004-10-15-14-30-19.
        /// </summary>
        internal static string GenLearnObj_2004_10_15_14_30_19 {
            get {
                return ResourceManager.GetString("GenLearnObj_2004-10-15-14-30-19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2005-01-12-02-36-01.
        /// </summary>
        internal static string GenLearnObj_2005_01_12_02_36_01 {
            get {
                return ResourceManager.GetString("GenLearnObj_2005-01-12-02-36-01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2005-01-12-18-09-54.
        /// </summary>
        internal static string GenLearnObj_2005_01_12_18_09_54 {
            get {
                return ResourceManager.GetString("GenLearnObj_2005-01-12-18-09-54", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2006-05-15-15-41-38.
        /// </summary>
        internal static string GenLearnObj_2006_05_15_15_41_38 {
            get {
                return ResourceManager.GetString("GenLearnObj_2006-05-15-15-41-38", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2006-05-16-14-41-23.
        /// </summary>
        internal static string GenLearnObj_2006_05_16_14_41_23 {
            get {
                return ResourceManager.GetString("GenLearnObj_2006-05-16-14-41-23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2006-05-26-16-54-25.
        /// </summary>
        internal static string GenLearnObj_2006_05_26_16_54_25 {
            get {
                return ResourceManager.GetString("GenLearnObj_2006-05-26-16-54-25", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2006-09-23-00-46-19.
        /// </summary>
        internal static string GenLearnObj_2006_09_23_00_46_19 {
            get {
                return ResourceManager.GetString("GenLearnObj_2006-09-23-00-46-19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2006-09-24-03-53-02.
        /// </summary>
        internal static string GenLearnObj_2006_09_24_03_53_02 {
            get {
                return ResourceManager.GetString("GenLearnObj_2006-09-24-03-53-02", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2006-09-24-17-57-14.
        /// </summary>
        internal static string GenLearnObj_2006_09_24_17_57_14 {
            get {
                return ResourceManager.GetString("GenLearnObj_2006-09-24-17-57-14", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-09-12-59-45.
        /// </summary>
        internal static string GenLearnObj_2009_02_09_12_59_45 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-09-12-59-45", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-09-13-03-30.
        /// </summary>
        internal static string GenLearnObj_2009_02_09_13_03_30 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-09-13-03-30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-09-13-14-37.
        /// </summary>
        internal static string GenLearnObj_2009_02_09_13_14_37 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-09-13-14-37", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-09-13-14-53.
        /// </summary>
        internal static string GenLearnObj_2009_02_09_13_14_53 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-09-13-14-53", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-09-13-24-26.
        /// </summary>
        internal static string GenLearnObj_2009_02_09_13_24_26 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-09-13-24-26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-09-13-25-51.
        /// </summary>
        internal static string GenLearnObj_2009_02_09_13_25_51 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-09-13-25-51", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-09-13-27-51.
        /// </summary>
        internal static string GenLearnObj_2009_02_09_13_27_51 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-09-13-27-51", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-09-13-28-36.
        /// </summary>
        internal static string GenLearnObj_2009_02_09_13_28_36 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-09-13-28-36", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-09-13-37-04.
        /// </summary>
        internal static string GenLearnObj_2009_02_09_13_37_04 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-09-13-37-04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-09-13-39-01.
        /// </summary>
        internal static string GenLearnObj_2009_02_09_13_39_01 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-09-13-39-01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-09-13-42-24.
        /// </summary>
        internal static string GenLearnObj_2009_02_09_13_42_24 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-09-13-42-24", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-09-13-43-12.
        /// </summary>
        internal static string GenLearnObj_2009_02_09_13_43_12 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-09-13-43-12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-09-13-51-22.
        /// </summary>
        internal static string GenLearnObj_2009_02_09_13_51_22 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-09-13-51-22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-09-13-52-12.
        /// </summary>
        internal static string GenLearnObj_2009_02_09_13_52_12 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-09-13-52-12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-09-13-56-06.
        /// </summary>
        internal static string GenLearnObj_2009_02_09_13_56_06 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-09-13-56-06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-09-13-57-30.
        /// </summary>
        internal static string GenLearnObj_2009_02_09_13_57_30 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-09-13-57-30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-09-14-01-28.
        /// </summary>
        internal static string GenLearnObj_2009_02_09_14_01_28 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-09-14-01-28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-09-14-02-30.
        /// </summary>
        internal static string GenLearnObj_2009_02_09_14_02_30 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-09-14-02-30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-09-14-03-00.
        /// </summary>
        internal static string GenLearnObj_2009_02_09_14_03_00 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-09-14-03-00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-09-14-03-34.
        /// </summary>
        internal static string GenLearnObj_2009_02_09_14_03_34 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-09-14-03-34", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-10-09-00-12.
        /// </summary>
        internal static string GenLearnObj_2009_02_10_09_00_12 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-10-09-00-12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-10-09-02-44.
        /// </summary>
        internal static string GenLearnObj_2009_02_10_09_02_44 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-10-09-02-44", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-10-09-03-26.
        /// </summary>
        internal static string GenLearnObj_2009_02_10_09_03_26 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-10-09-03-26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-10-09-05-00.
        /// </summary>
        internal static string GenLearnObj_2009_02_10_09_05_00 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-10-09-05-00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-10-09-15-29.
        /// </summary>
        internal static string GenLearnObj_2009_02_10_09_15_29 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-10-09-15-29", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-10-09-17-61.
        /// </summary>
        internal static string GenLearnObj_2009_02_10_09_17_61 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-10-09-17-61", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-10-09-22-26.
        /// </summary>
        internal static string GenLearnObj_2009_02_10_09_22_26 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-10-09-22-26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-10-09-22-27.
        /// </summary>
        internal static string GenLearnObj_2009_02_10_09_22_27 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-10-09-22-27", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-10-09-40-15.
        /// </summary>
        internal static string GenLearnObj_2009_02_10_09_40_15 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-10-09-40-15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-10-09-42-16.
        /// </summary>
        internal static string GenLearnObj_2009_02_10_09_42_16 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-10-09-42-16", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-10-09-44-44.
        /// </summary>
        internal static string GenLearnObj_2009_02_10_09_44_44 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-10-09-44-44", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-10-09-45-38.
        /// </summary>
        internal static string GenLearnObj_2009_02_10_09_45_38 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-10-09-45-38", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-10-09-51-50.
        /// </summary>
        internal static string GenLearnObj_2009_02_10_09_51_50 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-10-09-51-50", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-10-09-57-48.
        /// </summary>
        internal static string GenLearnObj_2009_02_10_09_57_48 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-10-09-57-48", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-10-09-58-53.
        /// </summary>
        internal static string GenLearnObj_2009_02_10_09_58_53 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-10-09-58-53", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-10-09-59-44.
        /// </summary>
        internal static string GenLearnObj_2009_02_10_09_59_44 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-10-09-59-44", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-10-10-02-50.
        /// </summary>
        internal static string GenLearnObj_2009_02_10_10_02_50 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-10-10-02-50", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-10-10-04-31.
        /// </summary>
        internal static string GenLearnObj_2009_02_10_10_04_31 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-10-10-04-31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-10-10-11-45.
        /// </summary>
        internal static string GenLearnObj_2009_02_10_10_11_45 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-10-10-11-45", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-10-10-13-10.
        /// </summary>
        internal static string GenLearnObj_2009_02_10_10_13_10 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-10-10-13-10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-11-20-38-43.
        /// </summary>
        internal static string GenLearnObj_2009_02_11_20_38_43 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-11-20-38-43", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-11-20-53-20.
        /// </summary>
        internal static string GenLearnObj_2009_02_11_20_53_20 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-11-20-53-20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-21-22-06-48.
        /// </summary>
        internal static string GenLearnObj_2009_02_21_22_06_48 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-21-22-06-48", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-21-22-12-11.
        /// </summary>
        internal static string GenLearnObj_2009_02_21_22_12_11 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-21-22-12-11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-23-21-18-05.
        /// </summary>
        internal static string GenLearnObj_2009_02_23_21_18_05 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-23-21-18-05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-23-21-25-57.
        /// </summary>
        internal static string GenLearnObj_2009_02_23_21_25_57 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-23-21-25-57", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-26-10-21-05.
        /// </summary>
        internal static string GenLearnObj_2009_02_26_10_21_05 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-26-10-21-05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-26-10-41-56.
        /// </summary>
        internal static string GenLearnObj_2009_02_26_10_41_56 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-26-10-41-56", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-26-11-06-26.
        /// </summary>
        internal static string GenLearnObj_2009_02_26_11_06_26 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-26-11-06-26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-26-11-18-42.
        /// </summary>
        internal static string GenLearnObj_2009_02_26_11_18_42 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-26-11-18-42", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-26-14-00-54.
        /// </summary>
        internal static string GenLearnObj_2009_02_26_14_00_54 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-26-14-00-54", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-02-26-14-14-51.
        /// </summary>
        internal static string GenLearnObj_2009_02_26_14_14_51 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-02-26-14-14-51", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-03-04-15-16-54.
        /// </summary>
        internal static string GenLearnObj_2009_03_04_15_16_54 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-03-04-15-16-54", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-03-04-15-26-19.
        /// </summary>
        internal static string GenLearnObj_2009_03_04_15_26_19 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-03-04-15-26-19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-03-09-09-55-32.
        /// </summary>
        internal static string GenLearnObj_2009_03_09_09_55_32 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-03-09-09-55-32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-04-01-21-10-21.
        /// </summary>
        internal static string GenLearnObj_2009_04_01_21_10_21 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-04-01-21-10-21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-04-05-21-28-09.
        /// </summary>
        internal static string GenLearnObj_2009_04_05_21_28_09 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-04-05-21-28-09", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-04-05-21-35-17.
        /// </summary>
        internal static string GenLearnObj_2009_04_05_21_35_17 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-04-05-21-35-17", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-26-12-30-10.
        /// </summary>
        internal static string GenLearnObj_2009_05_26_12_30_10 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-26-12-30-10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-26-12-31-35.
        /// </summary>
        internal static string GenLearnObj_2009_05_26_12_31_35 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-26-12-31-35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-26-12-34-04.
        /// </summary>
        internal static string GenLearnObj_2009_05_26_12_34_04 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-26-12-34-04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-26-12-35-28.
        /// </summary>
        internal static string GenLearnObj_2009_05_26_12_35_28 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-26-12-35-28", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-26-12-38-12.
        /// </summary>
        internal static string GenLearnObj_2009_05_26_12_38_12 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-26-12-38-12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-26-12-39-58.
        /// </summary>
        internal static string GenLearnObj_2009_05_26_12_39_58 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-26-12-39-58", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-26-12-42-53.
        /// </summary>
        internal static string GenLearnObj_2009_05_26_12_42_53 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-26-12-42-53", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-26-12-44-05.
        /// </summary>
        internal static string GenLearnObj_2009_05_26_12_44_05 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-26-12-44-05", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-26-12-46-48.
        /// </summary>
        internal static string GenLearnObj_2009_05_26_12_46_48 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-26-12-46-48", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-26-12-47-54.
        /// </summary>
        internal static string GenLearnObj_2009_05_26_12_47_54 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-26-12-47-54", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-26-12-59-35.
        /// </summary>
        internal static string GenLearnObj_2009_05_26_12_59_35 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-26-12-59-35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-26-13-00-58.
        /// </summary>
        internal static string GenLearnObj_2009_05_26_13_00_58 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-26-13-00-58", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-26-13-03-40.
        /// </summary>
        internal static string GenLearnObj_2009_05_26_13_03_40 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-26-13-03-40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-26-13-05-01.
        /// </summary>
        internal static string GenLearnObj_2009_05_26_13_05_01 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-26-13-05-01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-26-13-10-08.
        /// </summary>
        internal static string GenLearnObj_2009_05_26_13_10_08 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-26-13-10-08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-26-13-11-19.
        /// </summary>
        internal static string GenLearnObj_2009_05_26_13_11_19 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-26-13-11-19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-26-13-12-30.
        /// </summary>
        internal static string GenLearnObj_2009_05_26_13_12_30 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-26-13-12-30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-26-13-13-37.
        /// </summary>
        internal static string GenLearnObj_2009_05_26_13_13_37 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-26-13-13-37", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-10-21-22.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_10_21_22 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-10-21-22", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-10-23-26.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_10_23_26 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-10-23-26", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-10-27-35.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_10_27_35 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-10-27-35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-10-29-58.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_10_29_58 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-10-29-58", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-10-31-42.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_10_31_42 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-10-31-42", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-10-32-57.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_10_32_57 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-10-32-57", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-10-34-01.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_10_34_01 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-10-34-01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-10-35-15.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_10_35_15 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-10-35-15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-10-48-43.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_10_48_43 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-10-48-43", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-10-50-19.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_10_50_19 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-10-50-19", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-10-53-04.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_10_53_04 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-10-53-04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-10-59-11.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_10_59_11 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-10-59-11", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-11-01-18.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_11_01_18 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-11-01-18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-11-03-20.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_11_03_20 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-11-03-20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-11-04-40.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_11_04_40 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-11-04-40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-11-06-30.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_11_06_30 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-11-06-30", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-11-07-51.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_11_07_51 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-11-07-51", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-11-09-34.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_11_09_34 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-11-09-34", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-11-17-35.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_11_17_35 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-11-17-35", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-11-19-21.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_11_19_21 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-11-19-21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-11-22-34.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_11_22_34 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-11-22-34", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-11-24-15.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_11_24_15 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-11-24-15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-11-27-00.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_11_27_00 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-11-27-00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-11-29-08.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_11_29_08 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-11-29-08", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-14-05-57.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_14_05_57 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-14-05-57", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-14-07-18.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_14_07_18 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-14-07-18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-14-11-03.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_14_11_03 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-14-11-03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-14-12-42.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_14_12_42 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-14-12-42", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-14-14-07.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_14_14_07 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-14-14-07", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-14-15-31.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_14_15_31 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-14-15-31", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-14-16-47.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_14_16_47 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-14-16-47", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-14-20-00.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_14_20_00 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-14-20-00", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-14-24-41.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_14_24_41 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-14-24-41", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-14-27-38.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_14_27_38 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-14-27-38", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-14-29-01.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_14_29_01 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-14-29-01", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-14-30-32.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_14_30_32 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-14-30-32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-14-31-54.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_14_31_54 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-14-31-54", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-14-33-04.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_14_33_04 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-14-33-04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-14-35-03.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_14_35_03 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-14-35-03", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-14-36-15.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_14_36_15 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-14-36-15", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-14-37-23.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_14_37_23 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-14-37-23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-14-38-40.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_14_38_40 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-14-38-40", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-14-40-04.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_14_40_04 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-14-40-04", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-05-27-14-41-36.
        /// </summary>
        internal static string GenLearnObj_2009_05_27_14_41_36 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-05-27-14-41-36", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-06-04-21-31-48.
        /// </summary>
        internal static string GenLearnObj_2009_06_04_21_31_48 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-06-04-21-31-48", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-06-04-21-38-06.
        /// </summary>
        internal static string GenLearnObj_2009_06_04_21_38_06 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-06-04-21-38-06", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-06-04-21-42-38.
        /// </summary>
        internal static string GenLearnObj_2009_06_04_21_42_38 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-06-04-21-42-38", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-06-05-14-30-42.
        /// </summary>
        internal static string GenLearnObj_2009_06_05_14_30_42 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-06-05-14-30-42", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-06-05-14-56-52.
        /// </summary>
        internal static string GenLearnObj_2009_06_05_14_56_52 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-06-05-14-56-52", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-06-05-15-03-32.
        /// </summary>
        internal static string GenLearnObj_2009_06_05_15_03_32 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-06-05-15-03-32", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-06-07-20-33-47.
        /// </summary>
        internal static string GenLearnObj_2009_06_07_20_33_47 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-06-07-20-33-47", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-06-07-20-42-12.
        /// </summary>
        internal static string GenLearnObj_2009_06_07_20_42_12 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-06-07-20-42-12", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-06-07-20-51-59.
        /// </summary>
        internal static string GenLearnObj_2009_06_07_20_51_59 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-06-07-20-51-59", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-06-07-21-00-10.
        /// </summary>
        internal static string GenLearnObj_2009_06_07_21_00_10 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-06-07-21-00-10", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-07-16-14-27-44.
        /// </summary>
        internal static string GenLearnObj_2009_07_16_14_27_44 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-07-16-14-27-44", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-07-16-14-31-23.
        /// </summary>
        internal static string GenLearnObj_2009_07_16_14_31_23 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-07-16-14-31-23", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-07-16-15-20-52.
        /// </summary>
        internal static string GenLearnObj_2009_07_16_15_20_52 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-07-16-15-20-52", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-07-16-15-42-18.
        /// </summary>
        internal static string GenLearnObj_2009_07_16_15_42_18 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-07-16-15-42-18", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-08-02-19-54-21.
        /// </summary>
        internal static string GenLearnObj_2009_08_02_19_54_21 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-08-02-19-54-21", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-08-02-19-59-59.
        /// </summary>
        internal static string GenLearnObj_2009_08_02_19_59_59 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-08-02-19-59-59", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-08-04-15-39-20.
        /// </summary>
        internal static string GenLearnObj_2009_08_04_15_39_20 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-08-04-15-39-20", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Wyszukuje zlokalizowany ci±g znaków podobny do GenLearnObj_2009-08-04-15-47-00.
        /// </summary>
        internal static string GenLearnObj_2009_08_04_15_47_00 {
            get {
                return ResourceManager.GetString("GenLearnObj_2009-08-04-15-47-00", resourceCulture);
            }
        }
    }
}
