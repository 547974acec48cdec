namespace Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon {
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum AanduidingBijzonderNederlanderschap {
        
        /// <remarks/>
        B,
        
        /// <remarks/>
        V,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum AanduidingEigenaarGebruiker {
        
        /// <remarks/>
        B,
        
        /// <remarks/>
        E,
        
        /// <remarks/>
        G,
        
        /// <remarks/>
        M,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum AanduidingEuropeesKiesrecht {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum AanduidingInhoudingVermissing {
        
        /// <remarks/>
        I,
        
        /// <remarks/>
        V,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute(".")]
        Item,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum AanduidingNaamgebruik {
        
        /// <remarks/>
        E,
        
        /// <remarks/>
        N,
        
        /// <remarks/>
        P,
        
        /// <remarks/>
        V,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum AanduidingStrijdigNietig {
        
        /// <remarks/>
        O,
        
        /// <remarks/>
        S,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum AanduidingUitgeslotenKiesrecht {
        
        /// <remarks/>
        A,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public enum AardAantal {
        
        /// <remarks/>
        exact,
        
        /// <remarks/>
        minimum,
        
        /// <remarks/>
        maximum,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum AardBedrag {
        
        /// <remarks/>
        deelbedrag,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("ongedeeld bedrag")]
        ongedeeldbedrag,
        
        /// <remarks/>
        totaalbedrag,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum AardLIProject {
        
        /// <remarks/>
        D,
        
        /// <remarks/>
        G,
        
        /// <remarks/>
        H,
        
        /// <remarks/>
        R,
        
        /// <remarks/>
        L,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum AdellijkeTitelPredikaat {
        
        /// <remarks/>
        Baron,
        
        /// <remarks/>
        Barones,
        
        /// <remarks/>
        Graaf,
        
        /// <remarks/>
        Gravin,
        
        /// <remarks/>
        Hertog,
        
        /// <remarks/>
        Hertogin,
        
        /// <remarks/>
        Jonkheer,
        
        /// <remarks/>
        Jonkvrouw,
        
        /// <remarks/>
        Markies,
        
        /// <remarks/>
        Markiezin,
        
        /// <remarks/>
        Prins,
        
        /// <remarks/>
        Prinses,
        
        /// <remarks/>
        Ridder,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum AdresHerkomst {
        
        /// <remarks/>
        B,
        
        /// <remarks/>
        W,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum BebouwingCode {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/StUF0301")]
    public enum Berichtcode {
        
        /// <remarks/>
        Bv01,
        
        /// <remarks/>
        Bv02,
        
        /// <remarks/>
        Bv03,
        
        /// <remarks/>
        Bv04,
        
        /// <remarks/>
        Di01,
        
        /// <remarks/>
        Di02,
        
        /// <remarks/>
        Du01,
        
        /// <remarks/>
        Du02,
        
        /// <remarks/>
        Fo01,
        
        /// <remarks/>
        Fo02,
        
        /// <remarks/>
        Fo03,
        
        /// <remarks/>
        La01,
        
        /// <remarks/>
        La02,
        
        /// <remarks/>
        La03,
        
        /// <remarks/>
        La04,
        
        /// <remarks/>
        La05,
        
        /// <remarks/>
        La06,
        
        /// <remarks/>
        La07,
        
        /// <remarks/>
        La08,
        
        /// <remarks/>
        La09,
        
        /// <remarks/>
        La10,
        
        /// <remarks/>
        La11,
        
        /// <remarks/>
        La12,
        
        /// <remarks/>
        La13,
        
        /// <remarks/>
        La14,
        
        /// <remarks/>
        Lk01,
        
        /// <remarks/>
        Lk02,
        
        /// <remarks/>
        Lk03,
        
        /// <remarks/>
        Lk04,
        
        /// <remarks/>
        Lk05,
        
        /// <remarks/>
        Lk06,
        
        /// <remarks/>
        Lv01,
        
        /// <remarks/>
        Lv02,
        
        /// <remarks/>
        Lv03,
        
        /// <remarks/>
        Lv04,
        
        /// <remarks/>
        Lv05,
        
        /// <remarks/>
        Lv06,
        
        /// <remarks/>
        Lv07,
        
        /// <remarks/>
        Lv08,
        
        /// <remarks/>
        Lv09,
        
        /// <remarks/>
        Lv10,
        
        /// <remarks/>
        Lv11,
        
        /// <remarks/>
        Lv12,
        
        /// <remarks/>
        Lv13,
        
        /// <remarks/>
        Lv14,
        
        /// <remarks/>
        Sa01,
        
        /// <remarks/>
        Sh01,
        
        /// <remarks/>
        Sa02,
        
        /// <remarks/>
        Sh02,
        
        /// <remarks/>
        Sa03,
        
        /// <remarks/>
        Sh03,
        
        /// <remarks/>
        Sa04,
        
        /// <remarks/>
        Sh04,
        
        /// <remarks/>
        Tr01,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/zkn/0310")]
    public enum BetalingsIndicatie {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("N.v.t.")]
        Nvt,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("(Nog) niet")]
        Nogniet,
        
        /// <remarks/>
        Gedeeltelijk,
        
        /// <remarks/>
        Geheel,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum BouwkundigeBestemming {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1000")]
        Item1000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1001")]
        Item1001,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1002")]
        Item1002,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1004")]
        Item1004,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1005")]
        Item1005,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1006")]
        Item1006,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1007")]
        Item1007,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1008")]
        Item1008,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1009")]
        Item1009,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1010")]
        Item1010,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1011")]
        Item1011,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2000")]
        Item2000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2100")]
        Item2100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2110")]
        Item2110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2120")]
        Item2120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2130")]
        Item2130,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2150")]
        Item2150,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2160")]
        Item2160,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2170")]
        Item2170,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2180")]
        Item2180,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2190")]
        Item2190,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2199")]
        Item2199,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2200")]
        Item2200,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2210")]
        Item2210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2220")]
        Item2220,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2230")]
        Item2230,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2240")]
        Item2240,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2250")]
        Item2250,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2260")]
        Item2260,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2270")]
        Item2270,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2299")]
        Item2299,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2300")]
        Item2300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2310")]
        Item2310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2320")]
        Item2320,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2330")]
        Item2330,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2340")]
        Item2340,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2350")]
        Item2350,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2360")]
        Item2360,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2399")]
        Item2399,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2400")]
        Item2400,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2410")]
        Item2410,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2420")]
        Item2420,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2430")]
        Item2430,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2440")]
        Item2440,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2499")]
        Item2499,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2500")]
        Item2500,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2510")]
        Item2510,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2520")]
        Item2520,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2530")]
        Item2530,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2540")]
        Item2540,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2550")]
        Item2550,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2560")]
        Item2560,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2570")]
        Item2570,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2599")]
        Item2599,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2600")]
        Item2600,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2610")]
        Item2610,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2620")]
        Item2620,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2630")]
        Item2630,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2640")]
        Item2640,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2650")]
        Item2650,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2660")]
        Item2660,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2670")]
        Item2670,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2680")]
        Item2680,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2699")]
        Item2699,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2700")]
        Item2700,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2710")]
        Item2710,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2720")]
        Item2720,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2730")]
        Item2730,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2740")]
        Item2740,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2750")]
        Item2750,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2799")]
        Item2799,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2800")]
        Item2800,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2810")]
        Item2810,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2820")]
        Item2820,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2830")]
        Item2830,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2840")]
        Item2840,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2850")]
        Item2850,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2860")]
        Item2860,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2899")]
        Item2899,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2900")]
        Item2900,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2910")]
        Item2910,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2920")]
        Item2920,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2930")]
        Item2930,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2940")]
        Item2940,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2950")]
        Item2950,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2960")]
        Item2960,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2970")]
        Item2970,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2999")]
        Item2999,
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.8.4084.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.egem.nl/StUF/sector/bg/0310")]
    public enum BurgerlijkeStaat {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
    }
    
    /// <remarks/>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class OntvangSynchroonClient : System.ServiceModel.ClientBase<OntvangSynchroon>, Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon {
        public OntvangSynchroonClient() {
        }
        
        public OntvangSynchroonClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public OntvangSynchroonClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OntvangSynchroonClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public OntvangSynchroonClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon.StartDocumentcreatieDi02(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper request) {
            return base.Channel.StartDocumentcreatieDi02(request);
        }
        
        public Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.leverDocumentcreatieResultaatDu02 StartDocumentcreatieDi02(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.verzoekStartenDocumentcreatieDi02 verzoekStartenDocumentcreatieDi02) {
            Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper inValue = new Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper();
            inValue.verzoekStartenDocumentcreatieDi02 = verzoekStartenDocumentcreatieDi02;
            Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper retVal = ((Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon)(this)).StartDocumentcreatieDi02(inValue);
            return retVal.leverDocumentcreatieResultaatDu02;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper> Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon.StartDocumentcreatieDi02Async(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper request) {
            return base.Channel.StartDocumentcreatieDi02Async(request);
        }
        
        public System.Threading.Tasks.Task<Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper> StartDocumentcreatieDi02Async(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.verzoekStartenDocumentcreatieDi02 verzoekStartenDocumentcreatieDi02) {
            Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper inValue = new Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper();
            inValue.verzoekStartenDocumentcreatieDi02 = verzoekStartenDocumentcreatieDi02;
            return ((Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon)(this)).StartDocumentcreatieDi02Async(inValue);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon.HervatDocumentcreatieDi02(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekHervattenDocumentcreatieDi02Wrapper request) {
            return base.Channel.HervatDocumentcreatieDi02(request);
        }
        
        public Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.leverDocumentcreatieResultaatDu02 HervatDocumentcreatieDi02(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.verzoekHervattenDocumentcreatieDi02 verzoekHervattenDocumentcreatieDi02) {
            Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekHervattenDocumentcreatieDi02Wrapper inValue = new Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekHervattenDocumentcreatieDi02Wrapper();
            inValue.verzoekHervattenDocumentcreatieDi02 = verzoekHervattenDocumentcreatieDi02;
            Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper retVal = ((Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon)(this)).HervatDocumentcreatieDi02(inValue);
            return retVal.leverDocumentcreatieResultaatDu02;
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper> Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon.HervatDocumentcreatieDi02Async(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekHervattenDocumentcreatieDi02Wrapper request) {
            return base.Channel.HervatDocumentcreatieDi02Async(request);
        }
        
        public System.Threading.Tasks.Task<Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper> HervatDocumentcreatieDi02Async(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.verzoekHervattenDocumentcreatieDi02 verzoekHervattenDocumentcreatieDi02) {
            Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekHervattenDocumentcreatieDi02Wrapper inValue = new Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekHervattenDocumentcreatieDi02Wrapper();
            inValue.verzoekHervattenDocumentcreatieDi02 = verzoekHervattenDocumentcreatieDi02;
            return ((Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon)(this)).HervatDocumentcreatieDi02Async(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon.StartDocumentcreatieDi02OLDSOAPACTION(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper request)
        {
            return base.Channel.StartDocumentcreatieDi02OLDSOAPACTION(request);
        }

        public Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.leverDocumentcreatieResultaatDu02 StartDocumentcreatieDi02OLDSOAPACTION(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.verzoekStartenDocumentcreatieDi02 verzoekStartenDocumentcreatieDi02)
        {
            Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper inValue = new Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper();
            inValue.verzoekStartenDocumentcreatieDi02 = verzoekStartenDocumentcreatieDi02;
            Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper retVal = ((Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon)(this)).StartDocumentcreatieDi02OLDSOAPACTION(inValue);
            return retVal.leverDocumentcreatieResultaatDu02;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper> Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon.StartDocumentcreatieDi02OLDSOAPACTIONAsync(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper request)
        {
            return base.Channel.StartDocumentcreatieDi02OLDSOAPACTIONAsync(request);
        }

        public System.Threading.Tasks.Task<Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper> StartDocumentcreatieDi02OLDSOAPACTIONAsync(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.verzoekStartenDocumentcreatieDi02 verzoekStartenDocumentcreatieDi02)
        {
            Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper inValue = new Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper();
            inValue.verzoekStartenDocumentcreatieDi02 = verzoekStartenDocumentcreatieDi02;
            return ((Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon)(this)).StartDocumentcreatieDi02OLDSOAPACTIONAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon.HervatDocumentcreatieDi02OLDSOAPACTION(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekHervattenDocumentcreatieDi02Wrapper request)
        {
            return base.Channel.HervatDocumentcreatieDi02OLDSOAPACTION(request);
        }

        public Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.leverDocumentcreatieResultaatDu02 HervatDocumentcreatieDi02OLDSOAPACTION(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.verzoekHervattenDocumentcreatieDi02 verzoekHervattenDocumentcreatieDi02)
        {
            Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekHervattenDocumentcreatieDi02Wrapper inValue = new Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekHervattenDocumentcreatieDi02Wrapper();
            inValue.verzoekHervattenDocumentcreatieDi02 = verzoekHervattenDocumentcreatieDi02;
            Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper retVal = ((Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon)(this)).HervatDocumentcreatieDi02OLDSOAPACTION(inValue);
            return retVal.leverDocumentcreatieResultaatDu02;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper> Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon.HervatDocumentcreatieDi02OLDSOAPACTIONAsync(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekHervattenDocumentcreatieDi02Wrapper request)
        {
            return base.Channel.HervatDocumentcreatieDi02OLDSOAPACTIONAsync(request);
        }

        public System.Threading.Tasks.Task<Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper> HervatDocumentcreatieDi02OLDSOAPACTIONAsync(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.verzoekHervattenDocumentcreatieDi02 verzoekHervattenDocumentcreatieDi02)
        {
            Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekHervattenDocumentcreatieDi02Wrapper inValue = new Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekHervattenDocumentcreatieDi02Wrapper();
            inValue.verzoekHervattenDocumentcreatieDi02 = verzoekHervattenDocumentcreatieDi02;
            return ((Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon)(this)).HervatDocumentcreatieDi02OLDSOAPACTIONAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon.StartDocumentcreatieDi02OLDSOAPACTION_prefix(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper request)
        {
            return base.Channel.StartDocumentcreatieDi02OLDSOAPACTION_prefix(request);
        }

        public Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.leverDocumentcreatieResultaatDu02 StartDocumentcreatieDi02OLDSOAPACTION_prefix(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.verzoekStartenDocumentcreatieDi02 verzoekStartenDocumentcreatieDi02)
        {
            Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper inValue = new Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper();
            inValue.verzoekStartenDocumentcreatieDi02 = verzoekStartenDocumentcreatieDi02;
            Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper retVal = ((Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon)(this)).StartDocumentcreatieDi02OLDSOAPACTION_prefix(inValue);
            return retVal.leverDocumentcreatieResultaatDu02;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper> Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon.StartDocumentcreatieDi02OLDSOAPACTION_prefixAsync(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper request)
        {
            return base.Channel.StartDocumentcreatieDi02OLDSOAPACTION_prefixAsync(request);
        }

        public System.Threading.Tasks.Task<Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper> StartDocumentcreatieDi02OLDSOAPACTION_prefixAsync(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.verzoekStartenDocumentcreatieDi02 verzoekStartenDocumentcreatieDi02)
        {
            Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper inValue = new Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper();
            inValue.verzoekStartenDocumentcreatieDi02 = verzoekStartenDocumentcreatieDi02;
            return ((Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon)(this)).StartDocumentcreatieDi02OLDSOAPACTION_prefixAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon.HervatDocumentcreatieDi02OLDSOAPACTION_prefix(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekHervattenDocumentcreatieDi02Wrapper request)
        {
            return base.Channel.HervatDocumentcreatieDi02OLDSOAPACTION_prefix(request);
        }

        public Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.leverDocumentcreatieResultaatDu02 HervatDocumentcreatieDi02OLDSOAPACTION_prefix(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.verzoekHervattenDocumentcreatieDi02 verzoekHervattenDocumentcreatieDi02)
        {
            Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekHervattenDocumentcreatieDi02Wrapper inValue = new Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekHervattenDocumentcreatieDi02Wrapper();
            inValue.verzoekHervattenDocumentcreatieDi02 = verzoekHervattenDocumentcreatieDi02;
            Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper retVal = ((Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon)(this)).HervatDocumentcreatieDi02OLDSOAPACTION_prefix(inValue);
            return retVal.leverDocumentcreatieResultaatDu02;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper> Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon.HervatDocumentcreatieDi02OLDSOAPACTION_prefixAsync(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekHervattenDocumentcreatieDi02Wrapper request)
        {
            return base.Channel.HervatDocumentcreatieDi02OLDSOAPACTION_prefixAsync(request);
        }

        public System.Threading.Tasks.Task<Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper> HervatDocumentcreatieDi02OLDSOAPACTION_prefixAsync(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.verzoekHervattenDocumentcreatieDi02 verzoekHervattenDocumentcreatieDi02)
        {
            Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekHervattenDocumentcreatieDi02Wrapper inValue = new Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekHervattenDocumentcreatieDi02Wrapper();
            inValue.verzoekHervattenDocumentcreatieDi02 = verzoekHervattenDocumentcreatieDi02;
            return ((Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon)(this)).HervatDocumentcreatieDi02OLDSOAPACTION_prefixAsync(inValue);
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon.StartDocumentcreatieDi02EMPTYSOAPACTION(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper request)
        {
            return base.Channel.StartDocumentcreatieDi02EMPTYSOAPACTION(request);
        }

        public Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.leverDocumentcreatieResultaatDu02 StartDocumentcreatieDi02EMPTYSOAPACTION(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.verzoekStartenDocumentcreatieDi02 verzoekStartenDocumentcreatieDi02)
        {
            Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper inValue = new Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper();
            inValue.verzoekStartenDocumentcreatieDi02 = verzoekStartenDocumentcreatieDi02;
            Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper retVal = ((Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon)(this)).StartDocumentcreatieDi02EMPTYSOAPACTION(inValue);
            return retVal.leverDocumentcreatieResultaatDu02;
        }

        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.Threading.Tasks.Task<Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper> Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon.StartDocumentcreatieDi02EMPTYSOAPACTIONAsync(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper request)
        {
            return base.Channel.StartDocumentcreatieDi02EMPTYSOAPACTIONAsync(request);
        }

        public System.Threading.Tasks.Task<Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.LeverDocumentcreatieResultaatDu02Wrapper> StartDocumentcreatieDi02EMPTYSOAPACTIONAsync(Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.verzoekStartenDocumentcreatieDi02 verzoekStartenDocumentcreatieDi02)
        {
            Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper inValue = new Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.VerzoekStartenDocumentcreatieDi02Wrapper();
            inValue.verzoekStartenDocumentcreatieDi02 = verzoekStartenDocumentcreatieDi02;
            return ((Dorneno.Integrations.StUFDCR.Handler.OntvangSynchroon.OntvangSynchroon)(this)).StartDocumentcreatieDi02EMPTYSOAPACTIONAsync(inValue);
        }
    }
}
