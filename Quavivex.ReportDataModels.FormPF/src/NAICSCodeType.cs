namespace Quavivex.ReportDataModels.FormPF {
    using System.Xml.Serialization;
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.18020")]
    [System.SerializableAttribute()]
    public enum NAICSCodeType {
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("NA")]
        NA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("AA")]
        AA,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("111100")]
        Item111100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("111210")]
        Item111210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("111300")]
        Item111300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("111400")]
        Item111400,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("111900")]
        Item111900,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("112111")]
        Item112111,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("112112")]
        Item112112,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("112120")]
        Item112120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("112210")]
        Item112210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("112300")]
        Item112300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("112400")]
        Item112400,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("112510")]
        Item112510,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("112900")]
        Item112900,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("113110")]
        Item113110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("113210")]
        Item113210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("113310")]
        Item113310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("114110")]
        Item114110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("114210")]
        Item114210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("115110")]
        Item115110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("115210")]
        Item115210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("115310")]
        Item115310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("211110")]
        Item211110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("212110")]
        Item212110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("212200")]
        Item212200,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("212310")]
        Item212310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("212320")]
        Item212320,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("212390")]
        Item212390,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("213110")]
        Item213110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("221100")]
        Item221100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("221210")]
        Item221210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("221300")]
        Item221300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("221500")]
        Item221500,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("236110")]
        Item236110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("236200")]
        Item236200,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("237100")]
        Item237100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("237210")]
        Item237210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("237310")]
        Item237310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("237990")]
        Item237990,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("238100")]
        Item238100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("238210")]
        Item238210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("238220")]
        Item238220,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("238290")]
        Item238290,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("238300")]
        Item238300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("238900")]
        Item238900,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("311110")]
        Item311110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("311200")]
        Item311200,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("311300")]
        Item311300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("311400")]
        Item311400,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("311500")]
        Item311500,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("311610")]
        Item311610,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("311710")]
        Item311710,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("311800")]
        Item311800,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("311900")]
        Item311900,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("312110")]
        Item312110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("312120")]
        Item312120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("312130")]
        Item312130,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("312140")]
        Item312140,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("312200")]
        Item312200,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("313000")]
        Item313000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("314000")]
        Item314000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("315100")]
        Item315100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("315210")]
        Item315210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("315220")]
        Item315220,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("315230")]
        Item315230,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("315290")]
        Item315290,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("315990")]
        Item315990,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("316110")]
        Item316110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("316210")]
        Item316210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("316990")]
        Item316990,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("321110")]
        Item321110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("321210")]
        Item321210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("321900")]
        Item321900,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("322100")]
        Item322100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("322200")]
        Item322200,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("323100")]
        Item323100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("324110")]
        Item324110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("324120")]
        Item324120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("324190")]
        Item324190,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("325100")]
        Item325100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("325200")]
        Item325200,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("325300")]
        Item325300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("325410")]
        Item325410,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("325500")]
        Item325500,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("325600")]
        Item325600,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("325900")]
        Item325900,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("326100")]
        Item326100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("326200")]
        Item326200,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("327100")]
        Item327100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("327210")]
        Item327210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("327300")]
        Item327300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("327400")]
        Item327400,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("327900")]
        Item327900,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("331110")]
        Item331110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("331200")]
        Item331200,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("331310")]
        Item331310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("331400")]
        Item331400,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("331500")]
        Item331500,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("332110")]
        Item332110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("332210")]
        Item332210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("332300")]
        Item332300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("332400")]
        Item332400,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("332510")]
        Item332510,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("332610")]
        Item332610,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("332700")]
        Item332700,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("332810")]
        Item332810,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("332900")]
        Item332900,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("333100")]
        Item333100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("333200")]
        Item333200,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("333310")]
        Item333310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("333410")]
        Item333410,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("333510")]
        Item333510,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("333610")]
        Item333610,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("333900")]
        Item333900,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("334110")]
        Item334110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("334200")]
        Item334200,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("334310")]
        Item334310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("334410")]
        Item334410,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("334500")]
        Item334500,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("334610")]
        Item334610,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("335100")]
        Item335100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("335200")]
        Item335200,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("335310")]
        Item335310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("335900")]
        Item335900,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("336100")]
        Item336100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("336210")]
        Item336210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("336300")]
        Item336300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("336410")]
        Item336410,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("336510")]
        Item336510,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("336610")]
        Item336610,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("336990")]
        Item336990,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("337000")]
        Item337000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("339110")]
        Item339110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("339900")]
        Item339900,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("423100")]
        Item423100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("423200")]
        Item423200,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("423300")]
        Item423300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("423400")]
        Item423400,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("423500")]
        Item423500,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("423600")]
        Item423600,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("423700")]
        Item423700,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("423800")]
        Item423800,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("423910")]
        Item423910,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("423920")]
        Item423920,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("423930")]
        Item423930,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("423940")]
        Item423940,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("423990")]
        Item423990,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("424100")]
        Item424100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("424210")]
        Item424210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("424300")]
        Item424300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("424400")]
        Item424400,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("424500")]
        Item424500,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("424600")]
        Item424600,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("424700")]
        Item424700,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("424800")]
        Item424800,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("424910")]
        Item424910,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("424920")]
        Item424920,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("424930")]
        Item424930,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("424940")]
        Item424940,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("424950")]
        Item424950,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("424990")]
        Item424990,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("425110")]
        Item425110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("425120")]
        Item425120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("441110")]
        Item441110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("441120")]
        Item441120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("441210")]
        Item441210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("441221")]
        Item441221,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("441222")]
        Item441222,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("441229")]
        Item441229,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("441300")]
        Item441300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("442110")]
        Item442110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("442210")]
        Item442210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("442291")]
        Item442291,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("442299")]
        Item442299,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("443111")]
        Item443111,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("443112")]
        Item443112,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("443120")]
        Item443120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("443130")]
        Item443130,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("444110")]
        Item444110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("444120")]
        Item444120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("444130")]
        Item444130,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("444190")]
        Item444190,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("444200")]
        Item444200,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("445110")]
        Item445110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("445120")]
        Item445120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("445210")]
        Item445210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("445220")]
        Item445220,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("445230")]
        Item445230,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("445291")]
        Item445291,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("445292")]
        Item445292,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("445299")]
        Item445299,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("445310")]
        Item445310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("446110")]
        Item446110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("446120")]
        Item446120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("446130")]
        Item446130,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("446190")]
        Item446190,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("447100")]
        Item447100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("448110")]
        Item448110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("448120")]
        Item448120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("448130")]
        Item448130,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("448140")]
        Item448140,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("448150")]
        Item448150,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("448190")]
        Item448190,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("448210")]
        Item448210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("448310")]
        Item448310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("448320")]
        Item448320,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("451110")]
        Item451110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("451120")]
        Item451120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("451130")]
        Item451130,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("451140")]
        Item451140,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("451211")]
        Item451211,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("451212")]
        Item451212,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("451220")]
        Item451220,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("452110")]
        Item452110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("452900")]
        Item452900,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("453110")]
        Item453110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("453210")]
        Item453210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("453220")]
        Item453220,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("453310")]
        Item453310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("453910")]
        Item453910,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("453920")]
        Item453920,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("453930")]
        Item453930,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("453990")]
        Item453990,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("454110")]
        Item454110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("454210")]
        Item454210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("454311")]
        Item454311,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("454312")]
        Item454312,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("454319")]
        Item454319,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("454390")]
        Item454390,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("481000")]
        Item481000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("482110")]
        Item482110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("483000")]
        Item483000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("484110")]
        Item484110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("484120")]
        Item484120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("484200")]
        Item484200,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("485110")]
        Item485110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("485210")]
        Item485210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("485310")]
        Item485310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("485320")]
        Item485320,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("485410")]
        Item485410,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("485510")]
        Item485510,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("485990")]
        Item485990,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("486000")]
        Item486000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("487000")]
        Item487000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("488100")]
        Item488100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("488210")]
        Item488210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("488300")]
        Item488300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("488410")]
        Item488410,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("488490")]
        Item488490,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("488510")]
        Item488510,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("488990")]
        Item488990,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("492110")]
        Item492110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("492210")]
        Item492210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("493100")]
        Item493100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("511110")]
        Item511110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("511120")]
        Item511120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("511130")]
        Item511130,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("511140")]
        Item511140,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("511190")]
        Item511190,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("511210")]
        Item511210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("512100")]
        Item512100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("512200")]
        Item512200,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("515100")]
        Item515100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("515210")]
        Item515210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("517000")]
        Item517000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("518210")]
        Item518210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("519100")]
        Item519100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("522110")]
        Item522110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("522120")]
        Item522120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("522130")]
        Item522130,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("522190")]
        Item522190,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("522210")]
        Item522210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("522220")]
        Item522220,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("522291")]
        Item522291,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("522292")]
        Item522292,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("522293")]
        Item522293,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("522294")]
        Item522294,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("522298")]
        Item522298,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("522300")]
        Item522300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("523110")]
        Item523110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("523120")]
        Item523120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("523130")]
        Item523130,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("523140")]
        Item523140,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("523210")]
        Item523210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("523900")]
        Item523900,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("524140")]
        Item524140,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("524150")]
        Item524150,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("524210")]
        Item524210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("524290")]
        Item524290,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("525100")]
        Item525100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("525910")]
        Item525910,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("525920")]
        Item525920,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("525990")]
        Item525990,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("531110")]
        Item531110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("531114")]
        Item531114,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("531120")]
        Item531120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("531130")]
        Item531130,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("531190")]
        Item531190,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("531210")]
        Item531210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("531310")]
        Item531310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("531320")]
        Item531320,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("531390")]
        Item531390,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("532100")]
        Item532100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("532210")]
        Item532210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("532220")]
        Item532220,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("532230")]
        Item532230,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("532290")]
        Item532290,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("532310")]
        Item532310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("532400")]
        Item532400,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("533110")]
        Item533110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541110")]
        Item541110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541190")]
        Item541190,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541211")]
        Item541211,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541213")]
        Item541213,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541214")]
        Item541214,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541219")]
        Item541219,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541310")]
        Item541310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541320")]
        Item541320,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541330")]
        Item541330,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541340")]
        Item541340,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541350")]
        Item541350,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541360")]
        Item541360,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541370")]
        Item541370,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541380")]
        Item541380,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541400")]
        Item541400,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541511")]
        Item541511,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541512")]
        Item541512,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541513")]
        Item541513,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541519")]
        Item541519,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541600")]
        Item541600,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541700")]
        Item541700,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541800")]
        Item541800,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541910")]
        Item541910,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541920")]
        Item541920,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541930")]
        Item541930,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541940")]
        Item541940,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("541990")]
        Item541990,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("551111")]
        Item551111,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("551112")]
        Item551112,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("561110")]
        Item561110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("561210")]
        Item561210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("561300")]
        Item561300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("561410")]
        Item561410,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("561420")]
        Item561420,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("561430")]
        Item561430,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("561440")]
        Item561440,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("561450")]
        Item561450,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("561490")]
        Item561490,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("561500")]
        Item561500,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("561600")]
        Item561600,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("561710")]
        Item561710,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("561720")]
        Item561720,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("561730")]
        Item561730,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("561740")]
        Item561740,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("561790")]
        Item561790,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("561900")]
        Item561900,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("562000")]
        Item562000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("611000")]
        Item611000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("621111")]
        Item621111,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("621112")]
        Item621112,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("621210")]
        Item621210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("621310")]
        Item621310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("621320")]
        Item621320,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("621330")]
        Item621330,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("621340")]
        Item621340,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("621391")]
        Item621391,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("621399")]
        Item621399,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("621410")]
        Item621410,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("621420")]
        Item621420,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("621491")]
        Item621491,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("621492")]
        Item621492,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("621493")]
        Item621493,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("621498")]
        Item621498,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("621510")]
        Item621510,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("621610")]
        Item621610,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("621900")]
        Item621900,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("622000")]
        Item622000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("623000")]
        Item623000,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("624100")]
        Item624100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("624200")]
        Item624200,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("624310")]
        Item624310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("624410")]
        Item624410,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("711100")]
        Item711100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("711210")]
        Item711210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("711300")]
        Item711300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("711410")]
        Item711410,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("711510")]
        Item711510,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("712100")]
        Item712100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("713100")]
        Item713100,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("713200")]
        Item713200,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("713900")]
        Item713900,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("721110")]
        Item721110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("721120")]
        Item721120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("721191")]
        Item721191,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("721199")]
        Item721199,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("721210")]
        Item721210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("721310")]
        Item721310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("722110")]
        Item722110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("722210")]
        Item722210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("722300")]
        Item722300,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("722410")]
        Item722410,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("811110")]
        Item811110,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("811120")]
        Item811120,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("811190")]
        Item811190,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("811210")]
        Item811210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("811310")]
        Item811310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("811410")]
        Item811410,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("811420")]
        Item811420,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("811430")]
        Item811430,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("811490")]
        Item811490,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("812111")]
        Item812111,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("812112")]
        Item812112,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("812113")]
        Item812113,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("812190")]
        Item812190,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("812210")]
        Item812210,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("812220")]
        Item812220,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("812310")]
        Item812310,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("812320")]
        Item812320,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("812330")]
        Item812330,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("812910")]
        Item812910,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("812920")]
        Item812920,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("812930")]
        Item812930,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("812990")]
        Item812990,
        
        /// <remarks/>
        [System.Xml.Serialization.XmlEnumAttribute("813000")]
        Item813000,
    }
}
