namespace Common.Business.Lohn.Data.Contract {

    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum StaatsangehoerigkeitSType {

        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        [System.Xml.Serialization.XmlEnumAttribute("423")]
        Item423,
        
        [System.Xml.Serialization.XmlEnumAttribute("287")]
        Item287,
        
        [System.Xml.Serialization.XmlEnumAttribute("121")]
        Item121,
        
        [System.Xml.Serialization.XmlEnumAttribute("221")]
        Item221,
        
        [System.Xml.Serialization.XmlEnumAttribute("123")]
        Item123,
        
        [System.Xml.Serialization.XmlEnumAttribute("223")]
        Item223,
        
        [System.Xml.Serialization.XmlEnumAttribute("320")]
        Item320,
        
        [System.Xml.Serialization.XmlEnumAttribute("274")]
        Item274,
        
        [System.Xml.Serialization.XmlEnumAttribute("323")]
        Item323,
        
        [System.Xml.Serialization.XmlEnumAttribute("422")]
        Item422,
        
        [System.Xml.Serialization.XmlEnumAttribute("425")]
        Item425,
        
        [System.Xml.Serialization.XmlEnumAttribute("225")]
        Item225,
        
        [System.Xml.Serialization.XmlEnumAttribute("523")]
        Item523,
        
        [System.Xml.Serialization.XmlEnumAttribute("324")]
        Item324,
        
        [System.Xml.Serialization.XmlEnumAttribute("424")]
        Item424,
        
        [System.Xml.Serialization.XmlEnumAttribute("460")]
        Item460,
        
        [System.Xml.Serialization.XmlEnumAttribute("322")]
        Item322,
        
        [System.Xml.Serialization.XmlEnumAttribute("124")]
        Item124,
        
        [System.Xml.Serialization.XmlEnumAttribute("330")]
        Item330,
        
        [System.Xml.Serialization.XmlEnumAttribute("229")]
        Item229,
        
        [System.Xml.Serialization.XmlEnumAttribute("426")]
        Item426,
        
        [System.Xml.Serialization.XmlEnumAttribute("326")]
        Item326,
        
        [System.Xml.Serialization.XmlEnumAttribute("122")]
        Item122,
        
        [System.Xml.Serialization.XmlEnumAttribute("227")]
        Item227,
        
        [System.Xml.Serialization.XmlEnumAttribute("327")]
        Item327,
        
        [System.Xml.Serialization.XmlEnumAttribute("429")]
        Item429,
        
        [System.Xml.Serialization.XmlEnumAttribute("125")]
        Item125,
        
        [System.Xml.Serialization.XmlEnumAttribute("258")]
        Item258,
        
        [System.Xml.Serialization.XmlEnumAttribute("291")]
        Item291,
        
        [System.Xml.Serialization.XmlEnumAttribute("332")]
        Item332,
        
        [System.Xml.Serialization.XmlEnumAttribute("479")]
        Item479,
        
        [System.Xml.Serialization.XmlEnumAttribute("411")]
        Item411,
        
        [System.Xml.Serialization.XmlEnumAttribute("412")]
        Item412,
        
        [System.Xml.Serialization.XmlEnumAttribute("334")]
        Item334,
        
        [System.Xml.Serialization.XmlEnumAttribute("231")]
        Item231,
        
        [System.Xml.Serialization.XmlEnumAttribute("126")]
        Item126,
        
        [System.Xml.Serialization.XmlEnumAttribute("000")]
        Item000,
        
        [System.Xml.Serialization.XmlEnumAttribute("333")]
        Item333,
        
        [System.Xml.Serialization.XmlEnumAttribute("335")]
        Item335,
        
        [System.Xml.Serialization.XmlEnumAttribute("230")]
        Item230,
        
        [System.Xml.Serialization.XmlEnumAttribute("336")]
        Item336,
        
        [System.Xml.Serialization.XmlEnumAttribute("337")]
        Item337,
        
        [System.Xml.Serialization.XmlEnumAttribute("224")]
        Item224,
        
        [System.Xml.Serialization.XmlEnumAttribute("127")]
        Item127,
        
        [System.Xml.Serialization.XmlEnumAttribute("126")]
        Item1261,
        
        [System.Xml.Serialization.XmlEnumAttribute("526")]
        Item526,
        
        [System.Xml.Serialization.XmlEnumAttribute("128")]
        Item128,
        
        [System.Xml.Serialization.XmlEnumAttribute("129")]
        Item129,
        
        [System.Xml.Serialization.XmlEnumAttribute("236")]
        Item236,
        
        [System.Xml.Serialization.XmlEnumAttribute("237")]
        Item237,
        
        [System.Xml.Serialization.XmlEnumAttribute("430")]
        Item430,
        
        [System.Xml.Serialization.XmlEnumAttribute("238")]
        Item238,
        
        [System.Xml.Serialization.XmlEnumAttribute("340")]
        Item340,
        
        [System.Xml.Serialization.XmlEnumAttribute("134")]
        Item134,
        
        [System.Xml.Serialization.XmlEnumAttribute("168")]
        Item168,
        
        [System.Xml.Serialization.XmlEnumAttribute("185")]
        Item185,
        
        [System.Xml.Serialization.XmlEnumAttribute("345")]
        Item345,
        
        [System.Xml.Serialization.XmlEnumAttribute("261")]
        Item261,
        
        [System.Xml.Serialization.XmlEnumAttribute("259")]
        Item259,
        
        [System.Xml.Serialization.XmlEnumAttribute("328")]
        Item328,
        
        [System.Xml.Serialization.XmlEnumAttribute("346")]
        Item346,
        
        [System.Xml.Serialization.XmlEnumAttribute("347")]
        Item347,
        
        [System.Xml.Serialization.XmlEnumAttribute("436")]
        Item436,
        
        [System.Xml.Serialization.XmlEnumAttribute("437")]
        Item437,
        
        [System.Xml.Serialization.XmlEnumAttribute("438")]
        Item438,
        
        [System.Xml.Serialization.XmlEnumAttribute("439")]
        Item439,
        
        [System.Xml.Serialization.XmlEnumAttribute("135")]
        Item135,
        
        [System.Xml.Serialization.XmlEnumAttribute("136")]
        Item136,
        
        [System.Xml.Serialization.XmlEnumAttribute("441")]
        Item441,
        
        [System.Xml.Serialization.XmlEnumAttribute("137")]
        Item137,
        
        [System.Xml.Serialization.XmlEnumAttribute("355")]
        Item355,
        
        [System.Xml.Serialization.XmlEnumAttribute("442")]
        Item442,
        
        [System.Xml.Serialization.XmlEnumAttribute("421")]
        Item421,
        
        [System.Xml.Serialization.XmlEnumAttribute("445")]
        Item445,
        
        [System.Xml.Serialization.XmlEnumAttribute("446")]
        Item446,
        
        [System.Xml.Serialization.XmlEnumAttribute("262")]
        Item262,
        
        [System.Xml.Serialization.XmlEnumAttribute("348")]
        Item348,
        
        [System.Xml.Serialization.XmlEnumAttribute("242")]
        Item242,
        
        [System.Xml.Serialization.XmlEnumAttribute("444")]
        Item444,
        
        [System.Xml.Serialization.XmlEnumAttribute("447")]
        Item447,
        
        [System.Xml.Serialization.XmlEnumAttribute("243")]
        Item243,
        
        [System.Xml.Serialization.XmlEnumAttribute("450")]
        Item450,
        
        [System.Xml.Serialization.XmlEnumAttribute("530")]
        Item530,
        
        [System.Xml.Serialization.XmlEnumAttribute("349")]
        Item349,
        
        [System.Xml.Serialization.XmlEnumAttribute("244")]
        Item244,
        
        [System.Xml.Serialization.XmlEnumAttribute("245")]
        Item245,
        
        [System.Xml.Serialization.XmlEnumAttribute("246")]
        Item246,
        
        [System.Xml.Serialization.XmlEnumAttribute("434")]
        Item434,
        
        [System.Xml.Serialization.XmlEnumAttribute("467")]
        Item467,
        
        [System.Xml.Serialization.XmlEnumAttribute("150")]
        Item150,
        
        [System.Xml.Serialization.XmlEnumAttribute("130")]
        Item130,
        
        [System.Xml.Serialization.XmlEnumAttribute("351")]
        Item351,
        
        [System.Xml.Serialization.XmlEnumAttribute("448")]
        Item448,
        
        [System.Xml.Serialization.XmlEnumAttribute("449")]
        Item449,
        
        [System.Xml.Serialization.XmlEnumAttribute("226")]
        Item226,
        
        [System.Xml.Serialization.XmlEnumAttribute("139")]
        Item139,
        
        [System.Xml.Serialization.XmlEnumAttribute("451")]
        Item451,
        
        [System.Xml.Serialization.XmlEnumAttribute("247")]
        Item247,
        
        [System.Xml.Serialization.XmlEnumAttribute("248")]
        Item248,
        
        [System.Xml.Serialization.XmlEnumAttribute("141")]
        Item141,
        
        [System.Xml.Serialization.XmlEnumAttribute("142")]
        Item142,
        
        [System.Xml.Serialization.XmlEnumAttribute("143")]
        Item143,
        
        [System.Xml.Serialization.XmlEnumAttribute("249")]
        Item249,
        
        [System.Xml.Serialization.XmlEnumAttribute("144")]
        Item144,
        
        [System.Xml.Serialization.XmlEnumAttribute("256")]
        Item256,
        
        [System.Xml.Serialization.XmlEnumAttribute("482")]
        Item482,
        
        [System.Xml.Serialization.XmlEnumAttribute("454")]
        Item454,
        
        [System.Xml.Serialization.XmlEnumAttribute("251")]
        Item251,
        
        [System.Xml.Serialization.XmlEnumAttribute("145")]
        Item145,
        
        [System.Xml.Serialization.XmlEnumAttribute("252")]
        Item252,
        
        [System.Xml.Serialization.XmlEnumAttribute("544")]
        Item544,
        
        [System.Xml.Serialization.XmlEnumAttribute("239")]
        Item239,
        
        [System.Xml.Serialization.XmlEnumAttribute("253")]
        Item253,
        
        [System.Xml.Serialization.XmlEnumAttribute("353")]
        Item353,
        
        [System.Xml.Serialization.XmlEnumAttribute("545")]
        Item545,
        
        [System.Xml.Serialization.XmlEnumAttribute("146")]
        Item146,
        
        [System.Xml.Serialization.XmlEnumAttribute("147")]
        Item147,
        
        [System.Xml.Serialization.XmlEnumAttribute("457")]
        Item457,
        
        [System.Xml.Serialization.XmlEnumAttribute("140")]
        Item140,
        
        [System.Xml.Serialization.XmlEnumAttribute("254")]
        Item254,
        
        [System.Xml.Serialization.XmlEnumAttribute("427")]
        Item427,
        
        [System.Xml.Serialization.XmlEnumAttribute("267")]
        Item267,
        
        [System.Xml.Serialization.XmlEnumAttribute("531")]
        Item531,
        
        [System.Xml.Serialization.XmlEnumAttribute("458")]
        Item458,
        
        [System.Xml.Serialization.XmlEnumAttribute("536")]
        Item536,
        
        [System.Xml.Serialization.XmlEnumAttribute("354")]
        Item354,
        
        [System.Xml.Serialization.XmlEnumAttribute("148")]
        Item148,
        
        [System.Xml.Serialization.XmlEnumAttribute("255")]
        Item255,
        
        [System.Xml.Serialization.XmlEnumAttribute("232")]
        Item232,
        
        [System.Xml.Serialization.XmlEnumAttribute("149")]
        Item149,
        
        [System.Xml.Serialization.XmlEnumAttribute("999")]
        Item999,
        
        [System.Xml.Serialization.XmlEnumAttribute("456")]
        Item456,
        
        [System.Xml.Serialization.XmlEnumAttribute("151")]
        Item151,
        
        [System.Xml.Serialization.XmlEnumAttribute("461")]
        Item461,
        
        [System.Xml.Serialization.XmlEnumAttribute("459")]
        Item459,
        
        [System.Xml.Serialization.XmlEnumAttribute("537")]
        Item537,
        
        [System.Xml.Serialization.XmlEnumAttribute("357")]
        Item357,
        
        [System.Xml.Serialization.XmlEnumAttribute("538")]
        Item538,
        
        [System.Xml.Serialization.XmlEnumAttribute("359")]
        Item359,
        
        [System.Xml.Serialization.XmlEnumAttribute("361")]
        Item361,
        
        [System.Xml.Serialization.XmlEnumAttribute("462")]
        Item462,
        
        [System.Xml.Serialization.XmlEnumAttribute("152")]
        Item152,
        
        [System.Xml.Serialization.XmlEnumAttribute("153")]
        Item153,
        
        [System.Xml.Serialization.XmlEnumAttribute("265")]
        Item265,
        
        [System.Xml.Serialization.XmlEnumAttribute("154")]
        Item154,
        
        [System.Xml.Serialization.XmlEnumAttribute("160")]
        Item160,
        
        [System.Xml.Serialization.XmlEnumAttribute("524")]
        Item524,
        
        [System.Xml.Serialization.XmlEnumAttribute("257")]
        Item257,
        
        [System.Xml.Serialization.XmlEnumAttribute("543")]
        Item543,
        
        [System.Xml.Serialization.XmlEnumAttribute("156")]
        Item156,
        
        [System.Xml.Serialization.XmlEnumAttribute("268")]
        Item268,
        
        [System.Xml.Serialization.XmlEnumAttribute("472")]
        Item472,
        
        [System.Xml.Serialization.XmlEnumAttribute("157")]
        Item157,
        
        [System.Xml.Serialization.XmlEnumAttribute("158")]
        Item158,
        
        [System.Xml.Serialization.XmlEnumAttribute("269")]
        Item269,
        
        [System.Xml.Serialization.XmlEnumAttribute("170")]
        Item170,
        
        [System.Xml.Serialization.XmlEnumAttribute("271")]
        Item271,
        
        [System.Xml.Serialization.XmlEnumAttribute("272")]
        Item272,
        
        [System.Xml.Serialization.XmlEnumAttribute("233")]
        Item233,
        
        [System.Xml.Serialization.XmlEnumAttribute("474")]
        Item474,
        
        [System.Xml.Serialization.XmlEnumAttribute("155")]
        Item155,
        
        [System.Xml.Serialization.XmlEnumAttribute("131")]
        Item131,
        
        [System.Xml.Serialization.XmlEnumAttribute("273")]
        Item273,
        
        [System.Xml.Serialization.XmlEnumAttribute("161")]
        Item161,
        
        [System.Xml.Serialization.XmlEnumAttribute("431")]
        Item431,
        
        [System.Xml.Serialization.XmlEnumAttribute("370")]
        Item370,
        
        [System.Xml.Serialization.XmlEnumAttribute("366")]
        Item366,
        
        [System.Xml.Serialization.XmlEnumAttribute("369")]
        Item369,
        
        [System.Xml.Serialization.XmlEnumAttribute("997")]
        Item997,
        
        [System.Xml.Serialization.XmlEnumAttribute("263")]
        Item263,
        
        [System.Xml.Serialization.XmlEnumAttribute("278")]
        Item278,
        
        [System.Xml.Serialization.XmlEnumAttribute("277")]
        Item277,
        
        [System.Xml.Serialization.XmlEnumAttribute("364")]
        Item364,
        
        [System.Xml.Serialization.XmlEnumAttribute("281")]
        Item281,
        
        [System.Xml.Serialization.XmlEnumAttribute("475")]
        Item475,
        
        [System.Xml.Serialization.XmlEnumAttribute("470")]
        Item470,
        
        [System.Xml.Serialization.XmlEnumAttribute("465")]
        Item465,
        
        [System.Xml.Serialization.XmlEnumAttribute("282")]
        Item282,
        
        [System.Xml.Serialization.XmlEnumAttribute("476")]
        Item476,
        
        [System.Xml.Serialization.XmlEnumAttribute("479")]
        Item4791,
        
        [System.Xml.Serialization.XmlEnumAttribute("483")]
        Item483,
        
        [System.Xml.Serialization.XmlEnumAttribute("283")]
        Item283,
        
        [System.Xml.Serialization.XmlEnumAttribute("541")]
        Item541,
        
        [System.Xml.Serialization.XmlEnumAttribute("371")]
        Item371,
        
        [System.Xml.Serialization.XmlEnumAttribute("284")]
        Item284,
        
        [System.Xml.Serialization.XmlEnumAttribute("164")]
        Item164,
        
        [System.Xml.Serialization.XmlEnumAttribute("285")]
        Item285,
        
        [System.Xml.Serialization.XmlEnumAttribute("163")]
        Item163,
        
        [System.Xml.Serialization.XmlEnumAttribute("471")]
        Item471,
        
        [System.Xml.Serialization.XmlEnumAttribute("540")]
        Item540,
        
        [System.Xml.Serialization.XmlEnumAttribute("286")]
        Item286,
        
        [System.Xml.Serialization.XmlEnumAttribute("166")]
        Item166,
        
        [System.Xml.Serialization.XmlEnumAttribute("996")]
        Item996,
        
        [System.Xml.Serialization.XmlEnumAttribute("165")]
        Item165,
        
        [System.Xml.Serialization.XmlEnumAttribute("998")]
        Item998,
        
        [System.Xml.Serialization.XmlEnumAttribute("365")]
        Item365,
        
        [System.Xml.Serialization.XmlEnumAttribute("477")]
        Item477,
        
        [System.Xml.Serialization.XmlEnumAttribute("532")]
        Item532,
        
        [System.Xml.Serialization.XmlEnumAttribute("167")]
        Item167,
        
        [System.Xml.Serialization.XmlEnumAttribute("367")]
        Item367,
        
        [System.Xml.Serialization.XmlEnumAttribute("469")]
        Item469,
        
        [System.Xml.Serialization.XmlEnumAttribute("368")]
        Item368,
        
        [System.Xml.Serialization.XmlEnumAttribute("432")]
        Item432,
        
        [System.Xml.Serialization.XmlEnumAttribute("169")]
        Item169,
        
        [System.Xml.Serialization.XmlEnumAttribute("289")]
        Item289,
        
        [System.Xml.Serialization.XmlEnumAttribute("181")]
        Item181,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum StatuskennzeichenSType {

        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        [System.Xml.Serialization.XmlEnumAttribute("0")]
        Item0,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
        
        [System.Xml.Serialization.XmlEnumAttribute("5")]
        Item5,
        
        [System.Xml.Serialization.XmlEnumAttribute("6")]
        Item6,
        
        [System.Xml.Serialization.XmlEnumAttribute("7")]
        Item7,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum VerguetungsmodellSType {

        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum VertragsformSType {

        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        [System.Xml.Serialization.XmlEnumAttribute("1")]
        Item1,
        
        [System.Xml.Serialization.XmlEnumAttribute("2")]
        Item2,
        
        [System.Xml.Serialization.XmlEnumAttribute("3")]
        Item3,
        
        [System.Xml.Serialization.XmlEnumAttribute("4")]
        Item4,
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.8.3928.0")]
    [System.SerializableAttribute()]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.dorrinex.de/Lohnportal/Schnittstelle/XMLSchema")]
    public enum VorsatzwortSType {

        [System.Xml.Serialization.XmlEnumAttribute("")]
        Item,
        
        a,
        
        [System.Xml.Serialization.XmlEnumAttribute("aan de")]
        aande,
        
        [System.Xml.Serialization.XmlEnumAttribute("aan den")]
        aanden,
        
        al,
        
        am,
        
        an,
        
        [System.Xml.Serialization.XmlEnumAttribute("an der")]
        ander,
        
        auf,
        
        [System.Xml.Serialization.XmlEnumAttribute("auf dem")]
        aufdem,
        
        [System.Xml.Serialization.XmlEnumAttribute("auf der")]
        aufder,
        
        [System.Xml.Serialization.XmlEnumAttribute("auf m")]
        aufm,
        
        [System.Xml.Serialization.XmlEnumAttribute("aufm")]
        aufm1,
        
        [System.Xml.Serialization.XmlEnumAttribute("auff m")]
        auffm,
        
        aus,
        
        [System.Xml.Serialization.XmlEnumAttribute("aus dem")]
        ausdem,
        
        [System.Xml.Serialization.XmlEnumAttribute("aus den")]
        ausden,
        
        [System.Xml.Serialization.XmlEnumAttribute("aus der")]
        ausder,
        
        b,
        
        be,
        
        bei,
        
        [System.Xml.Serialization.XmlEnumAttribute("bei der")]
        beider,
        
        beim,
        
        ben,
        
        bey,
        
        [System.Xml.Serialization.XmlEnumAttribute("bey der")]
        beyder,
        
        che,
        
        cid,
        
        d,
        
        [System.Xml.Serialization.XmlEnumAttribute("d.")]
        d1,
        
        [System.Xml.Serialization.XmlEnumAttribute("d\'")]
        d2,
        
        da,
        
        [System.Xml.Serialization.XmlEnumAttribute("da costa")]
        dacosta,
        
        [System.Xml.Serialization.XmlEnumAttribute("da las")]
        dalas,
        
        [System.Xml.Serialization.XmlEnumAttribute("da silva")]
        dasilva,
        
        dal,
        
        dall,
        
        [System.Xml.Serialization.XmlEnumAttribute("dall\'")]
        dall1,
        
        dalla,
        
        dalle,
        
        dallo,
        
        das,
        
        de,
        
        degli,
        
        dei,
        
        den,
        
        [System.Xml.Serialization.XmlEnumAttribute("de l \'")]
        del,
        
        [System.Xml.Serialization.XmlEnumAttribute("de l\'")]
        del1,
        
        [System.Xml.Serialization.XmlEnumAttribute("de la")]
        dela,
        
        [System.Xml.Serialization.XmlEnumAttribute("de las")]
        delas,
        
        [System.Xml.Serialization.XmlEnumAttribute("de le")]
        dele,
        
        [System.Xml.Serialization.XmlEnumAttribute("de los")]
        delos,
        
        [System.Xml.Serialization.XmlEnumAttribute("del")]
        del2,
        
        [System.Xml.Serialization.XmlEnumAttribute("del coz")]
        delcoz,
        
        deli,
        
        dell,
        
        [System.Xml.Serialization.XmlEnumAttribute("dell\'")]
        dell1,
        
        della,
        
        delle,
        
        delli,
        
        dello,
        
        der,
        
        des,
        
        di,
        
        dit,
        
        @do,
        
        [System.Xml.Serialization.XmlEnumAttribute("do ceu")]
        doceu,
        
        don,
        
        [System.Xml.Serialization.XmlEnumAttribute("don le")]
        donle,
        
        dos,
        
        [System.Xml.Serialization.XmlEnumAttribute("dos santos")]
        dossantos,
        
        du,
        
        dy,
        
        el,
        
        g,
        
        gen,
        
        gil,
        
        gli,
        
        grosse,
        
        große,
        
        i,
        
        im,
        
        @in,
        
        [System.Xml.Serialization.XmlEnumAttribute("in de")]
        inde,
        
        [System.Xml.Serialization.XmlEnumAttribute("in den")]
        inden,
        
        [System.Xml.Serialization.XmlEnumAttribute("in der")]
        inder,
        
        [System.Xml.Serialization.XmlEnumAttribute("in het")]
        inhet,
        
        [System.Xml.Serialization.XmlEnumAttribute("in\'t")]
        @int,
        
        kl,
        
        kleine,
        
        l,
        
        [System.Xml.Serialization.XmlEnumAttribute("l.")]
        l1,
        
        [System.Xml.Serialization.XmlEnumAttribute("l\'")]
        l2,
        
        la,
        
        le,
        
        lee,
        
        li,
        
        lo,
        
        m,
        
        mc,
        
        mac,
        
        n,
        
        o,
        
        [System.Xml.Serialization.XmlEnumAttribute("o\'")]
        o1,
        
        op,
        
        [System.Xml.Serialization.XmlEnumAttribute("op de")]
        opde,
        
        [System.Xml.Serialization.XmlEnumAttribute("op den")]
        opden,
        
        [System.Xml.Serialization.XmlEnumAttribute("op gen")]
        opgen,
        
        [System.Xml.Serialization.XmlEnumAttribute("op het")]
        ophet,
        
        [System.Xml.Serialization.XmlEnumAttribute("op te")]
        opte,
        
        [System.Xml.Serialization.XmlEnumAttribute("op ten")]
        opten,
        
        oude,
        
        pla,
        
        pro,
        
        s,
        
        [System.Xml.Serialization.XmlEnumAttribute("st.")]
        st,
        
        t,
        
        te,
        
        ten,
        
        ter,
        
        thi,
        
        tho,
        
        thom,
        
        thor,
        
        thum,
        
        to,
        
        tom,
        
        tor,
        
        tu,
        
        tum,
        
        unten,
        
        unter,
        
        unterm,
        
        [System.Xml.Serialization.XmlEnumAttribute("v.")]
        v,
        
        [System.Xml.Serialization.XmlEnumAttribute("v. d.")]
        vd,
        
        [System.Xml.Serialization.XmlEnumAttribute("v. dem")]
        vdem,
        
        [System.Xml.Serialization.XmlEnumAttribute("v. den")]
        vden,
        
        [System.Xml.Serialization.XmlEnumAttribute("v. der")]
        vder,
        
        [System.Xml.Serialization.XmlEnumAttribute("v.d.")]
        vd1,
        
        [System.Xml.Serialization.XmlEnumAttribute("v.dem")]
        vdem1,
        
        [System.Xml.Serialization.XmlEnumAttribute("v.den")]
        vden1,
        
        [System.Xml.Serialization.XmlEnumAttribute("v.der")]
        vder1,
        
        van,
        
        [System.Xml.Serialization.XmlEnumAttribute("van de")]
        vande,
        
        [System.Xml.Serialization.XmlEnumAttribute("van dem")]
        vandem,
        
        [System.Xml.Serialization.XmlEnumAttribute("van den")]
        vanden,
        
        [System.Xml.Serialization.XmlEnumAttribute("van der")]
        vander,
        
        [System.Xml.Serialization.XmlEnumAttribute("vande")]
        vande1,
        
        [System.Xml.Serialization.XmlEnumAttribute("vandem")]
        vandem1,
        
        [System.Xml.Serialization.XmlEnumAttribute("vanden")]
        vanden1,
        
        [System.Xml.Serialization.XmlEnumAttribute("vander")]
        vander1,
        
        [System.Xml.Serialization.XmlEnumAttribute("van gen")]
        vangen,
        
        [System.Xml.Serialization.XmlEnumAttribute("van het")]
        vanhet,
        
        [System.Xml.Serialization.XmlEnumAttribute("van t")]
        vant,
        
        ven,
        
        [System.Xml.Serialization.XmlEnumAttribute("ven der")]
        vender,
        
        ver,
        
        vo,
        
        vom,
        
        [System.Xml.Serialization.XmlEnumAttribute("vom und zu")]
        vomundzu,
        
        von,
        
        [System.Xml.Serialization.XmlEnumAttribute("von und zu")]
        vonundzu,
        
        [System.Xml.Serialization.XmlEnumAttribute("von und zu der")]
        vonundzuder,
        
        [System.Xml.Serialization.XmlEnumAttribute("von und zur")]
        vonundzur,
        
        [System.Xml.Serialization.XmlEnumAttribute("von de")]
        vonde,
        
        [System.Xml.Serialization.XmlEnumAttribute("von dem")]
        vondem,
        
        [System.Xml.Serialization.XmlEnumAttribute("von den")]
        vonden,
        
        [System.Xml.Serialization.XmlEnumAttribute("von der")]
        vonder,
        
        [System.Xml.Serialization.XmlEnumAttribute("von la")]
        vonla,
        
        [System.Xml.Serialization.XmlEnumAttribute("von zu")]
        vonzu,
        
        [System.Xml.Serialization.XmlEnumAttribute("von zum")]
        vonzum,
        
        [System.Xml.Serialization.XmlEnumAttribute("von zur")]
        vonzur,
        
        [System.Xml.Serialization.XmlEnumAttribute("vonde")]
        vonde1,
        
        [System.Xml.Serialization.XmlEnumAttribute("vonden")]
        vonden1,
        
        [System.Xml.Serialization.XmlEnumAttribute("vondem")]
        vondem1,
        
        [System.Xml.Serialization.XmlEnumAttribute("vonder")]
        vonder1,
        
        [System.Xml.Serialization.XmlEnumAttribute("von einem")]
        voneinem,
        
        [System.Xml.Serialization.XmlEnumAttribute("von mast")]
        vonmast,
        
        vor,
        
        [System.Xml.Serialization.XmlEnumAttribute("vor dem")]
        vordem,
        
        [System.Xml.Serialization.XmlEnumAttribute("vor den")]
        vorden,
        
        [System.Xml.Serialization.XmlEnumAttribute("vor der")]
        vorder,
        
        vorm,
        
        vorn,
        
        y,
        
        [System.Xml.Serialization.XmlEnumAttribute("y del")]
        ydel,
        
        zu,
        
        zum,
        
        zur,
    }
}
