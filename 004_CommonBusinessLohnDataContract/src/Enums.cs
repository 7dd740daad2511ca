using System;
using System.Xml.Serialization;

namespace Common.Business.Lohn.Data.Contract
{
    public enum FileProcessStatus
    {
        [XmlEnum("0")]
        None,
        [XmlEnum("1")]
        Pending,
        [XmlEnum("2")]
        InProcess,
        [XmlEnum("3")]
        Complete,
        [XmlEnum("4")]
        Error,
        [XmlEnum("5")]
        Ignored
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum PaymentOfWagesBusinessDeadline
    {
        Day1,       // 1. Geschäftstag des Folgemonats
        Day2,       // 2. Geschäftstag des Folgemonats
        Day3,       // 3. Geschäftstag des Folgemonats
        Day4,       // 4. Geschäftstag des Folgemonats
        Day5,
        Day6,
        Day7,
        Day8,
        Day9,
        Day10
    }

    [Serializable]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum PaymentOfWagesIndividualDeadline
    {
        None = 0,
        Day1,   // 1. Geschäftstag des aktuellen Monats
        Day2,   // 2. Geschäftstag des aktuellen Monats
        Day3,   // 3. Geschäftstag des aktuellen Monats
        Day4    // 4. Geschäftstag des aktuellen Monats
    }
    /// <summary>
    /// Enum Namenszusatz
    /// </summary>
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum NamenszusatzSType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,

        /// <remarks/>
        Bar,

        /// <remarks/>
        Baron,

        /// <remarks/>
        Baroness,

        /// <remarks/>
        Baronesse,

        /// <remarks/>
        Baronin,

        /// <remarks/>
        Brand,

        /// <remarks/>
        Burggraf,

        /// <remarks/>
        Burggräfin,

        /// <remarks/>
        Condesa,

        /// <remarks/>
        Earl,

        /// <remarks/>
        Edle,

        /// <remarks/>
        Edler,

        /// <remarks/>
        Erbgraf,

        /// <remarks/>
        Erbgräfin,

        /// <remarks/>
        Erbprinz,

        /// <remarks/>
        Erbprinzessin,

        /// <remarks/>
        Ffr,

        /// <remarks/>
        Freifr,

        /// <remarks/>
        Freifrau,

        /// <remarks/>
        Freifräulein,

        /// <remarks/>
        Freih,

        /// <remarks/>
        Freiherr,

        /// <remarks/>
        Freiin,

        /// <remarks/>
        Frf,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Frf.")]
        Frf1,

        /// <remarks/>
        Frfr,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Frfr.")]
        Frfr1,

        /// <remarks/>
        Frh,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Frh.")]
        Frh1,

        /// <remarks/>
        Frhr,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Frhr.")]
        Frhr1,

        /// <remarks/>
        Fst,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Fst.")]
        Fst1,

        /// <remarks/>
        Fstn,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Fstn.")]
        Fstn1,

        /// <remarks/>
        Fürst,

        /// <remarks/>
        Fürstin,

        /// <remarks/>
        Gr,

        /// <remarks/>
        Gräfin,

        /// <remarks/>
        Graf,

        /// <remarks/>
        Grf,

        /// <remarks/>
        Grfn,

        /// <remarks/>
        Grossherzog,

        /// <remarks/>
        Grossherzogin,

        /// <remarks/>
        Großherzog,

        /// <remarks/>
        Großherzogin,

        /// <remarks/>
        Herzog,

        /// <remarks/>
        Herzogin,

        /// <remarks/>
        Jhr,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("Jhr.")]
        Jhr1,

        /// <remarks/>
        Jonkheer,

        /// <remarks/>
        Junker,

        /// <remarks/>
        Landgraf,

        /// <remarks/>
        Landgräfin,

        /// <remarks/>
        Markgraf,

        /// <remarks/>
        Markgräfin,

        /// <remarks/>
        Marques,

        /// <remarks/>
        Marquis,

        /// <remarks/>
        Marschall,

        /// <remarks/>
        Ostoja,

        /// <remarks/>
        Prinz,

        /// <remarks/>
        Prinzessin,

        /// <remarks/>
        Przin,

        /// <remarks/>
        Rabe,

        /// <remarks/>
        Reichsgraf,

        /// <remarks/>
        Reichsgräfin,

        /// <remarks/>
        Ritter,

        /// <remarks/>
        Rr,

        /// <remarks/>
        Truchsess,

        /// <remarks/>
        Truchseß,
    }

    /// <summary>
    /// Geschlecht
    /// </summary>
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum GeschlechtSType
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,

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

    /// <summary>
    /// Staatsangehörigkeit durch Ländercode
    /// </summary>
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum LaenderkennzeichenSType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,

        /// <remarks/>
        A,

        /// <remarks/>
        AFG,

        /// <remarks/>
        AGO,

        /// <remarks/>
        AJ,

        /// <remarks/>
        AL,

        /// <remarks/>
        AND,

        /// <remarks/>
        ANG,

        /// <remarks/>
        ANT,

        /// <remarks/>
        AQ,

        /// <remarks/>
        AQU,

        /// <remarks/>
        ARM,

        /// <remarks/>
        AS,

        /// <remarks/>
        ASE,

        /// <remarks/>
        AU,

        /// <remarks/>
        AUS,

        /// <remarks/>
        AW,

        /// <remarks/>
        AX,

        /// <remarks/>
        B,

        /// <remarks/>
        BD,

        /// <remarks/>
        BDS,

        /// <remarks/>
        BER,

        /// <remarks/>
        BG,

        /// <remarks/>
        BH,

        /// <remarks/>
        BHT,

        /// <remarks/>
        BIH,

        /// <remarks/>
        BIO,

        /// <remarks/>
        BJ,

        /// <remarks/>
        BOL,

        /// <remarks/>
        BQ,

        /// <remarks/>
        BR,

        /// <remarks/>
        BRN,

        /// <remarks/>
        BRU,

        /// <remarks/>
        BS,

        /// <remarks/>
        BV,

        /// <remarks/>
        BY,

        /// <remarks/>
        C,

        /// <remarks/>
        CAM,

        /// <remarks/>
        CC,

        /// <remarks/>
        CDN,

        /// <remarks/>
        CH,

        /// <remarks/>
        CHD,

        /// <remarks/>
        CI,

        /// <remarks/>
        CL,

        /// <remarks/>
        CO,

        /// <remarks/>
        COI,

        /// <remarks/>
        CP,

        /// <remarks/>
        CR,

        /// <remarks/>
        CV,

        /// <remarks/>
        CW,

        /// <remarks/>
        CX,

        /// <remarks/>
        CY,

        /// <remarks/>
        CZ,

        /// <remarks/>
        D,

        /// <remarks/>
        DK,

        /// <remarks/>
        DOM,

        /// <remarks/>
        DSC,

        /// <remarks/>
        DY,

        /// <remarks/>
        DZ,

        /// <remarks/>
        E,

        /// <remarks/>
        EAK,

        /// <remarks/>
        EAT,

        /// <remarks/>
        EAU,

        /// <remarks/>
        EC,

        /// <remarks/>
        EH,

        /// <remarks/>
        ERI,

        /// <remarks/>
        ES,

        /// <remarks/>
        EST,

        /// <remarks/>
        ET,

        /// <remarks/>
        ETH,

        /// <remarks/>
        F,

        /// <remarks/>
        FAL,

        /// <remarks/>
        FG,

        /// <remarks/>
        FIN,

        /// <remarks/>
        FJI,

        /// <remarks/>
        FL,

        /// <remarks/>
        FP,

        /// <remarks/>
        FR,

        /// <remarks/>
        GAB,

        /// <remarks/>
        GB,

        /// <remarks/>
        GCA,

        /// <remarks/>
        GEO,

        /// <remarks/>
        GG,

        /// <remarks/>
        GH,

        /// <remarks/>
        GIB,

        /// <remarks/>
        GR,

        /// <remarks/>
        GRO,

        /// <remarks/>
        GS,

        /// <remarks/>
        GUA,

        /// <remarks/>
        GUB,

        /// <remarks/>
        GUM,

        /// <remarks/>
        GUY,

        /// <remarks/>
        H,

        /// <remarks/>
        HCA,

        /// <remarks/>
        HEL,

        /// <remarks/>
        HKG,

        /// <remarks/>
        HM,

        /// <remarks/>
        HR,

        /// <remarks/>
        HV,

        /// <remarks/>
        I,

        /// <remarks/>
        IL,

        /// <remarks/>
        IND,

        /// <remarks/>
        IO,

        /// <remarks/>
        IR,

        /// <remarks/>
        IRL,

        /// <remarks/>
        IRQ,

        /// <remarks/>
        IS,

        /// <remarks/>
        J,

        /// <remarks/>
        JA,

        /// <remarks/>
        JOR,

        /// <remarks/>
        K,

        /// <remarks/>
        KAI,

        /// <remarks/>
        KAN,

        /// <remarks/>
        KAS,

        /// <remarks/>
        KIB,

        /// <remarks/>
        KIS,

        /// <remarks/>
        KOM,

        /// <remarks/>
        KOR,

        /// <remarks/>
        KOS,

        /// <remarks/>
        KWT,

        /// <remarks/>
        L,

        /// <remarks/>
        LAO,

        /// <remarks/>
        LAR,

        /// <remarks/>
        LB,

        /// <remarks/>
        LS,

        /// <remarks/>
        LT,

        /// <remarks/>
        LV,

        /// <remarks/>
        M,

        /// <remarks/>
        MA,

        /// <remarks/>
        MAC,

        /// <remarks/>
        MAL,

        /// <remarks/>
        MAN,

        /// <remarks/>
        MAO,

        /// <remarks/>
        MAR,

        /// <remarks/>
        MAT,

        /// <remarks/>
        MAY,

        /// <remarks/>
        MC,

        /// <remarks/>
        MD,

        /// <remarks/>
        MEX,

        /// <remarks/>
        MIF,

        /// <remarks/>
        MIK,

        /// <remarks/>
        MK,

        /// <remarks/>
        MNE,

        /// <remarks/>
        MON,

        /// <remarks/>
        MOT,

        /// <remarks/>
        MOZ,

        /// <remarks/>
        MP,

        /// <remarks/>
        MS,

        /// <remarks/>
        MW,

        /// <remarks/>
        MYA,

        /// <remarks/>
        N,

        /// <remarks/>
        NAU,

        /// <remarks/>
        NEP,

        /// <remarks/>
        NF,

        /// <remarks/>
        NIC,

        /// <remarks/>
        NIU,

        /// <remarks/>
        NKA,

        /// <remarks/>
        NL,

        /// <remarks/>
        NLA,

        /// <remarks/>
        NMA,

        /// <remarks/>
        NZ,

        /// <remarks/>
        OTI,

        /// <remarks/>
        P,

        /// <remarks/>
        PA,

        /// <remarks/>
        PAL,

        /// <remarks/>
        PE,

        /// <remarks/>
        PIE,

        /// <remarks/>
        PIT,

        /// <remarks/>
        PK,

        /// <remarks/>
        PL,

        /// <remarks/>
        PNG,

        /// <remarks/>
        PRI,

        /// <remarks/>
        PSE,

        /// <remarks/>
        PY,

        /// <remarks/>
        QAT,

        /// <remarks/>
        RA,

        /// <remarks/>
        RB,

        /// <remarks/>
        RCA,

        /// <remarks/>
        RCB,

        /// <remarks/>
        RCH,

        /// <remarks/>
        REU,

        /// <remarks/>
        RG,

        /// <remarks/>
        RH,

        /// <remarks/>
        RI,

        /// <remarks/>
        RIM,

        /// <remarks/>
        RL,

        /// <remarks/>
        RM,

        /// <remarks/>
        RMM,

        /// <remarks/>
        RN,

        /// <remarks/>
        RO,

        /// <remarks/>
        ROK,

        /// <remarks/>
        ROU,

        /// <remarks/>
        RP,

        /// <remarks/>
        RSM,

        /// <remarks/>
        RU,

        /// <remarks/>
        RUS,

        /// <remarks/>
        RWA,

        /// <remarks/>
        S,

        /// <remarks/>
        SAU,

        /// <remarks/>
        SCN,

        /// <remarks/>
        SD,

        /// <remarks/>
        SDN,

        /// <remarks/>
        SGP,

        /// <remarks/>
        SJ,

        /// <remarks/>
        SK,

        /// <remarks/>
        SLO,

        /// <remarks/>
        SME,

        /// <remarks/>
        SN,

        /// <remarks/>
        SOL,

        /// <remarks/>
        SP,

        /// <remarks/>
        SRB,

        /// <remarks/>
        SSD,

        /// <remarks/>
        STP,

        /// <remarks/>
        SWA,

        /// <remarks/>
        SX,

        /// <remarks/>
        SY,

        /// <remarks/>
        SYR,

        /// <remarks/>
        T,

        /// <remarks/>
        TAD,

        /// <remarks/>
        TF,

        /// <remarks/>
        TG,

        /// <remarks/>
        TJ,

        /// <remarks/>
        TN,

        /// <remarks/>
        TOK,

        /// <remarks/>
        TON,

        /// <remarks/>
        TR,

        /// <remarks/>
        TT,

        /// <remarks/>
        TUC,

        /// <remarks/>
        TUR,

        /// <remarks/>
        TUV,

        /// <remarks/>
        TWN,

        /// <remarks/>
        UA,

        /// <remarks/>
        UAE,

        /// <remarks/>
        UM,

        /// <remarks/>
        USA,

        /// <remarks/>
        USB,

        /// <remarks/>
        V,

        /// <remarks/>
        VAN,

        /// <remarks/>
        VN,

        /// <remarks/>
        WAG,

        /// <remarks/>
        WAL,

        /// <remarks/>
        WAN,

        /// <remarks/>
        WD,

        /// <remarks/>
        WF,

        /// <remarks/>
        WG,

        /// <remarks/>
        WL,

        /// <remarks/>
        WS,

        /// <remarks/>
        WV,

        /// <remarks/>
        YEM,

        /// <remarks/>
        YV,

        /// <remarks/>
        Z,

        /// <remarks/>
        ZA,

        /// <remarks/>
        ZRE,

        /// <remarks/>
        ZW,
    }

    /// <summary>
    /// Der Verfahrensschlüssel für die Krankenversicherung teilt sich in folgende Stufen auf:
    /// 0 	PV anteilig <level 2 Falzrate
    ///1 	PV einheitlich Bund <level 2 Falzrate
    ///3 	PV anteilig >=level 2 Falzrate
    ///4 	PV einheitlich Bund >= level 2 Falzrate
    ///5 	PV anteilig Satzart <level 2 Beitragssatz
    ///6 	PV anteilig Satzart >= level 2 Beitragssatz
    ///9 	Keine Versicherung
    /// </summary>
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum KvSchluesselSType
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,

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
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
    }

    /// <summary>
    /// Enum Konfession
    /// </summary>
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum KonfessionSType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,

        /// <remarks/>
        ak,

        /// <remarks/>
        ev,

        /// <remarks/>
        fa,

        /// <remarks/>
        fb,

        /// <remarks/>
        fg,

        /// <remarks/>
        fm,

        /// <remarks/>
        fr,

        /// <remarks/>
        fs,

        /// <remarks/>
        ib,

        /// <remarks/>
        il,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("is")]
        @is,

        /// <remarks/>
        iw,

        /// <remarks/>
        jd,

        /// <remarks/>
        jh,

        /// <remarks/>
        lt,

        /// <remarks/>
        rf,

        /// <remarks/>
        rk,

        /// <remarks/>
        ih,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("--")]
        Item1,
    }

    /// <summary>
    /// Lohnsteuerklasse
    /// </summary>
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum LohnsteuerklasseSType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,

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

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,
    }

    /// <summary>
    /// Rolle bei den Krankenkassen-Schaltungen
    /// </summary>
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum KassenRolleSType
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("01")]
        Item01,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("02")]
        Item02,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("03")]
        Item03,
    }

    /// <summary>
    /// Dienststellenart
    /// </summary>
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum DienststelleSType
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,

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


    /// <summary>
    /// Haupt- beziehungsweise Nebenbeschäftigung
    /// </summary>
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum HauptbeschaeftigungSType
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }

    /// <summary>
    /// Bundesland
    /// </summary>
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum BundeslandSType
    {

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,

        /// <remarks/>
        BW,

        /// <remarks/>
        BY,

        /// <remarks/>
        BE,

        /// <remarks/>
        BB,

        /// <remarks/>
        HB,

        /// <remarks/>
        HH,

        /// <remarks/>
        HE,

        /// <remarks/>
        MV,

        /// <remarks/>
        ND,

        /// <remarks/>
        NW,

        /// <remarks/>
        RP,

        /// <remarks/>
        SL,

        /// <remarks/>
        SN,

        /// <remarks/>
        ST,

        /// <remarks/>
        SH,

        /// <remarks/>
        TH,
    }

    /// <summary>
    /// Besondere Besteuerung
    /// </summary>
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace = "http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum BesondereBesteuerungSType
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,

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
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
    }

    /// <summary>
    /// Anmeldezeitraum Lohnsteuer der Firma
    /// </summary>
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum LohnFirmaAnmeldezeitraumLSt
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
    }

    /// <summary>
    /// Lohnprogramm der Firma
    /// </summary>
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum LohnFirmaLohnprogramm
    {
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
    }

    /// <summary>
    /// Wirtschaftsbereich der Firma
    /// </summary>
    [SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true)]
    public enum LohnFirmaWirtschaftsbereich
    {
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

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("8")]
        Item8,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("9")]
        Item9,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("10")]
        Item10,

        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("11")]
        Item11,
    }
}
