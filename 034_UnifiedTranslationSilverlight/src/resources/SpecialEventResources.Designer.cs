namespace UnifiedTranslation.Resources {
    /// <summary>
    ///   A strongly-typed resource class, for looking up localized strings, etc.
    /// </summary>
    // Denne klasse er genereret automatisk af klassen StronglyTypedResourceBuilder ved hjælp af et
    // værktøj som ResGen eller Visual Studio.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "4.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    internal class SpecialEventResources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal SpecialEventResources() {
        }
        
        /// <summary>
        ///   Returnerer den cachelagrede ResourceManager-instans, der bruges af denne klasse.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("UnifiedTranslation.Resources.SpecialEventResources", typeof(SpecialEventResources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overskriver CurrentUICulture-egenskaben i den aktuelle tråd for alle
        ///   ressourceopslagningssøgninger, der bruger denne stærkt indtastede ressourceklasse.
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
        ///   Søger efter en lokaliseret streng, der ligner Zalrevel.Event.Special.ParameterLimits.
        /// </summary>
        internal static string Zalrevel_Event_Special_ParameterLimits {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Special.ParameterLimits", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret streng, der ligner Zalrevel.Event.Special.TestGenericExpression.
        /// </summary>
        internal static string Zalrevel_Event_Special_TestGenericExpression {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Special.TestGenericExpression", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret streng, der ligner Zalrevel.Event.Special.TestUserDefinedVariable.
        /// </summary>
        internal static string Zalrevel_Event_Special_TestUserDefinedVariable {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Special.TestUserDefinedVariable", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret streng, der ligner Zalrevel.Event.Special.TimeInHandler.
        /// </summary>
        internal static string Zalrevel_Event_Special_TimeInHandler {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Special.TimeInHandler", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret streng, der ligner Zalrevel.Event.Special.TimeInPhase.
        /// </summary>
        internal static string Zalrevel_Event_Special_TimeInPhase {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Special.TimeInPhase", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret streng, der ligner Zalrevel.Event.Special.TimeInScenario.
        /// </summary>
        internal static string Zalrevel_Event_Special_TimeInScenario {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Special.TimeInScenario", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret streng, der ligner Zalrevel.Event.Special.TimeInState.
        /// </summary>
        internal static string Zalrevel_Event_Special_TimeInState {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Special.TimeInState", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Søger efter en lokaliseret streng, der ligner Zalrevel.Event.Special.Timer.
        /// </summary>
        internal static string Zalrevel_Event_Special_Timer {
            get {
                return ResourceManager.GetString("Zalrevel.Event.Special.Timer", resourceCulture);
            }
        }
    }
}
