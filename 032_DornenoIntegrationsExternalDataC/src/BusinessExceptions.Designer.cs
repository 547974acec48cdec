namespace Dorneno.Integrations.ExternalData.Common {
    /// <summary>
    ///   Een sterk getypeerde resource-klasse voor het zoeken naar gelokaliseerde tekenreeksen enz.
    /// </summary>
    // Deze klasse is automatisch gegenereerd door de klasse StronglyTypedResourceBuilder
    // via een hulpprogramma zoals ResGen of Visual Studio.
    // Als u een lid wilt toevoegen of verwijderen, moet u het .ResX-bestand bewerken en vervolgens ResGen
    // opnieuw uitvoeren met behulp van de optie /str of de compilatie van Visual Studio opnieuw opbouwen.
    //
    // Het handmatig bewerken van deze bestand is uiterst bewerkelijk.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class BusinessExceptions {
        private static global::System.Resources.ResourceManager resourceMan;
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal BusinessExceptions() {
        }
        
        /// <summary>
        ///   Retourneert de in de cache opgeslagen ResourceManager-exemplaar dat door deze klasse wordt gebruikt.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("Dorneno.Integrations.ExternalData.Common.BusinessExceptions", typeof(BusinessExceptions).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Overschrijft de CurrentUICulture-eigenschap van de huidige thread voor alle
        ///   resource-zoekopdrachten die gebruikmaken van deze sterk getypeerde resource-klasse.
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
        ///   Zoekt een gelokaliseerde tekenreeks die De aangevraagde resource is niet gevonden. Neem contact op met de beheerder als deze fout zich blijft herhalen. lijkt.
        /// </summary>
        internal static string BE10000 {
            get {
                return ResourceManager.GetString("BE10000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die System error. lijkt.
        /// </summary>
        internal static string BE100001 {
            get {
                return ResourceManager.GetString("BE100001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Unknown system error. lijkt.
        /// </summary>
        internal static string BE100002 {
            get {
                return ResourceManager.GetString("BE100002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Invalid message format. lijkt.
        /// </summary>
        internal static string BE100003 {
            get {
                return ResourceManager.GetString("BE100003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Invalid message type. lijkt.
        /// </summary>
        internal static string BE100004 {
            get {
                return ResourceManager.GetString("BE100004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Retrieving data from SQL Server failed. lijkt.
        /// </summary>
        internal static string BE10009 {
            get {
                return ResourceManager.GetString("BE10009", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Connecting to SQL Server failed. lijkt.
        /// </summary>
        internal static string BE10010 {
            get {
                return ResourceManager.GetString("BE10010", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die The required object was not found. lijkt.
        /// </summary>
        internal static string BE100101 {
            get {
                return ResourceManager.GetString("BE100101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die The received message was empty. lijkt.
        /// </summary>
        internal static string BE10011 {
            get {
                return ResourceManager.GetString("BE10011", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die No data of the supplier in the application. lijkt.
        /// </summary>
        internal static string BE102101 {
            get {
                return ResourceManager.GetString("BE102101", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die More data found in the application than expected. lijkt.
        /// </summary>
        internal static string BE102102 {
            get {
                return ResourceManager.GetString("BE102102", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die More than one authorizing party found, expected only one. lijkt.
        /// </summary>
        internal static string BE102103 {
            get {
                return ResourceManager.GetString("BE102103", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die One or more required parameters are missing from the received message. lijkt.
        /// </summary>
        internal static string BE102201 {
            get {
                return ResourceManager.GetString("BE102201", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Verzoekinhoud niet verwerkt. lijkt.
        /// </summary>
        internal static string BE300000 {
            get {
                return ResourceManager.GetString("BE300000", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Systeemfout. Bedrijfsproces niet hervatbaar. lijkt.
        /// </summary>
        internal static string BE300001 {
            get {
                return ResourceManager.GetString("BE300001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Het opgeven van sorteringselementen zonder sorteerrichting &lt;> &apos;&apos; is niet toegestaan. lijkt.
        /// </summary>
        internal static string BE301001 {
            get {
                return ResourceManager.GetString("BE301001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Sorteringselement is niet opgegeven terwijl wel een of meerdere andere sorteringselementen zijn opgegeven. lijkt.
        /// </summary>
        internal static string BE301002 {
            get {
                return ResourceManager.GetString("BE301002", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Sorteringselement is meerdere malen opgenomen in de aanvraag. lijkt.
        /// </summary>
        internal static string BE301003 {
            get {
                return ResourceManager.GetString("BE301003", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Geen gegevens gevonden. lijkt.
        /// </summary>
        internal static string BE302001 {
            get {
                return ResourceManager.GetString("BE302001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Not taal gevonden lijkt.
        /// </summary>
        internal static string StUF001 {
            get {
                return ResourceManager.GetString("StUF001", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Not gevonden lijkt.
        /// </summary>
        internal static string StUF004 {
            get {
                return ResourceManager.GetString("StUF004", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Somtijds lijkt.
        /// </summary>
        internal static string StUF005 {
            get {
                return ResourceManager.GetString("StUF005", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Niet ingevuld lijkt.
        /// </summary>
        internal static string StUF031 {
            get {
                return ResourceManager.GetString("StUF031", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Zoekt een gelokaliseerde tekenreeks die Blanco lijkt.
        /// </summary>
        internal static string StUF032 {
            get {
                return ResourceManager.GetString("StUF032", resourceCulture);
            }
        }
    }
}
