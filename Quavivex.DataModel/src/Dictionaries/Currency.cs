/*
 * Defines a fixed catalogue of currencies as shared static Currency instances. Each instance holds
 * a display name, an ISO code where one is set, a Form PF number, an Id and a flag for ECB rate
 * availability. Two static arrays group these instances, one for Form PF and one for AIFMD, and
 * both methods use them as lookup tables. Initialize copies a catalogue entry onto an existing
 * object by Id, searching the Form PF array before the AIFMD array. GetByISO returns the shared
 * AIFMD instance for a code, or throws if there is none. Equality and hashing compare only Name,
 * ISOCode and FormPFId.
 */
using System.Linq;
namespace Quavivex.DataModel.Dictionaries
{
    using System;
    /// <summary>
    /// Currency objects come in two kinds: the shared static entries declared below, and ordinary
    /// instances filled in through Initialize. The properties ISOCode, FormPFId, IsECBRateCurrency
    /// and FundBaseCurrecyOtherText all have public setters, so both kinds can be changed at
    /// runtime. Runtime serialization carries only instance state. The static catalogue is not part
    /// of a serialized object; it is rebuilt by the type's static initializers in each process that
    /// loads the type.
    /// </summary>
    [Serializable]
    public class Currency : DataModelDictionaryBase
    {
        #region Constructors, Destructors

        #endregion
 
        #region AIFMD

        /// <summary>
        /// Every entry below sets Id and FormPFId to the same number, except CubanConvertiblePeso.
        /// Entries that leave out IsECBRateCurrency get the default false. So this flag is true
        /// only where it is written out, as it is here for the dollar.
        /// </summary>
        public static readonly Currency UnitedStatesDollar = new Currency { Name = "United States Dollar", ISOCode = "USD", FormPFId = 1, Id = 1, IsECBRateCurrency = true };
        public static readonly Currency AfghanistanAfghani = new Currency { Name = "Afghanistan Afghani", ISOCode = "AFN", FormPFId = 2, Id = 2 };
        public static readonly Currency AlbanianLek = new Currency { Name = "Albanian Lek", ISOCode = "ALL", FormPFId = 3, Id = 3 };
        public static readonly Currency AlgerianDinar = new Currency { Name = "Algerian Dinar", ISOCode = "DZD", FormPFId = 4, Id = 4 };
        /// <summary>
        /// An entry with no ISOCode in its initializer keeps null for that property. GetHashCode
        /// turns a null code into 0, and Equals uses the static string.Equals, which treats two
        /// nulls as equal. So entries without a code are told apart only by Name and FormPFId.
        /// GetByISO cannot return this entry, because it appears only in the Form PF array. It can
        /// still be reached by Id through Initialize(5).
        /// </summary>
        public static readonly Currency AndorranPeseta = new Currency { Name = "Andorran Peseta", FormPFId = 5, Id = 5 };
        public static readonly Currency AngolanKwanza = new Currency { Name = "Angolan Kwanza", ISOCode = "AOA", FormPFId = 6, Id = 6 };
        public static readonly Currency AnguillanDollar = new Currency { Name = "Anguillan Dollar", FormPFId = 7, Id = 7 };
        public static readonly Currency AntiguanBarbudanDollar = new Currency { Name = "Antiguan & Barbudan Dollar", FormPFId = 8, Id = 8 };
        public static readonly Currency ArgentinePeso = new Currency { Name = "Argentine Peso", ISOCode = "ARS", FormPFId = 9, Id = 9 };
        public static readonly Currency ArmenianDram = new Currency { Name = "Armenian Dram", ISOCode = "AMD", FormPFId = 10, Id = 10 };
        public static readonly Currency ArubanGuilder = new Currency { Name = "Aruban Guilder  (florin)", ISOCode = "AWG", FormPFId = 11, Id = 11 };
        /// <summary>
        /// One of the currencies that carry the ECB flag. In AIFMDAllCurrencies it sits in the
        /// block that follows Euro, British pound and US dollar, before the alphabetical remainder.
        /// </summary>
        public static readonly Currency AustralianDollar = new Currency { Name = "Australian Dollar", ISOCode = "AUD", FormPFId = 12, Id = 12, IsECBRateCurrency = true };
        public static readonly Currency AustrianSchilling = new Currency { Name = "Austrian Schilling", FormPFId = 13, Id = 13 };
        public static readonly Currency AzerbaijaniNewManat = new Currency { Name = "Azerbaijani New Manat", ISOCode = "AZN", FormPFId = 14, Id = 14 };
        public static readonly Currency BahamasDollar = new Currency { Name = "Bahamas Dollar", ISOCode = "BSD", FormPFId = 15, Id = 15 };
        public static readonly Currency BahrainiDinar = new Currency { Name = "Bahraini Dinar", ISOCode = "BHD", FormPFId = 16, Id = 16 };
        public static readonly Currency BangladeshTaka = new Currency { Name = "Bangladesh Taka", ISOCode = "BDT", FormPFId = 17, Id = 17 };
        public static readonly Currency BarbadianDollar = new Currency { Name = "Barbadian Dollar", ISOCode = "BBD", FormPFId = 18, Id = 18 };
        public static readonly Currency BelarusianRuble = new Currency { Name = "Belarusian Ruble", ISOCode = "BYR", FormPFId = 19, Id = 19 };
        public static readonly Currency BelgianFranc = new Currency { Name = "Belgian Franc", FormPFId = 20, Id = 20 };
        public static readonly Currency BelizeanDollar = new Currency { Name = "Belizean Dollar", ISOCode = "BZD", FormPFId = 21, Id = 21 };
        public static readonly Currency BeninFranc = new Currency { Name = "Benin Franc", FormPFId = 22, Id = 22 };
        public static readonly Currency BermudianDollar = new Currency { Name = "Bermudian Dollar", ISOCode = "BMD", FormPFId = 23, Id = 23 };
        public static readonly Currency BhutanNgultrum = new Currency { Name = "Bhutan Ngultrum", ISOCode = "BTN", FormPFId = 24, Id = 24 };
        public static readonly Currency BolivianBoliviano = new Currency { Name = "Bolivian Boliviano", ISOCode = "BOB", FormPFId = 25, Id = 25 };
        public static readonly Currency BosniaHerzegovinanMarka = new Currency { Name = "Bosnia & Herzegovinan Marka", ISOCode = "BAM", FormPFId = 26, Id = 26 };
        public static readonly Currency BotswananPula = new Currency { Name = "Botswanan Pula", ISOCode = "BWP", FormPFId = 27, Id = 27 };
        /// <summary>
        /// This entry carries the ECB flag, but in AIFMDAllCurrencies it sits in the alphabetical
        /// remainder rather than the leading block of flagged currencies. The flag is read from the
        /// property, never from the position in either array.
        /// </summary>
        public static readonly Currency BrazilianReal = new Currency { Name = "Brazilian Real", ISOCode = "BRL", FormPFId = 28, Id = 28, IsECBRateCurrency = true };
        public static readonly Currency BritishIndianOceanPound = new Currency { Name = "British Indian Ocean Pound", FormPFId = 29, Id = 29 };
        public static readonly Currency BritishPound = new Currency { Name = "British Pound Sterling", ISOCode = "GBP", FormPFId = 30, Id = 30, IsECBRateCurrency = true };
        public static readonly Currency BruneiDollar = new Currency { Name = "Brunei Dollar", ISOCode = "BND", FormPFId = 31, Id = 31 };
        public static readonly Currency BulgarianLev = new Currency { Name = "Bulgarian Lev", ISOCode = "BGN", FormPFId = 32, Id = 32, IsECBRateCurrency = true };
        public static readonly Currency BurkinaFasoFranc = new Currency { Name = "Burkina Faso Franc", FormPFId = 33, Id = 33 };
        public static readonly Currency BurundiFranc = new Currency { Name = "Burundi Franc", ISOCode = "BIF", FormPFId = 34, Id = 34 };
        public static readonly Currency CambodianRiel = new Currency { Name = "Cambodian Riel", ISOCode = "KHR", FormPFId = 35, Id = 35 };
        public static readonly Currency CameroonFranc = new Currency { Name = "Cameroon Franc", FormPFId = 36, Id = 36 };
        public static readonly Currency CanadianDollar = new Currency { Name = "Canadian Dollar", ISOCode = "CAD", FormPFId = 37, Id = 37, IsECBRateCurrency = true };
        public static readonly Currency CanaryIslandsEuro = new Currency { Name = "Canary Islands Euro", FormPFId = 38, Id = 38 };
        public static readonly Currency CantonEnderburyIslandsPound = new Currency { Name = "Canton & Enderbury Islands Pound", FormPFId = 39, Id = 39 };
        public static readonly Currency CapeVerdeEscudo = new Currency { Name = "Cape Verde Escudo", ISOCode = "CVE", FormPFId = 40, Id = 40 };
        public static readonly Currency CaymanIslandsDollar = new Currency { Name = "Cayman Islands Dollar", ISOCode = "KYD", FormPFId = 41, Id = 41 };
        public static readonly Currency CentralAfricanRepublicFranc = new Currency { Name = "Central African Republic Franc", FormPFId = 42, Id = 42 };
        /// <summary>
        /// Both CFA franc entries have ISO codes and appear in both arrays. The country-named franc
        /// entries around them, such as BeninFranc or ChadFranc, have no ISO code and appear only
        /// in the Form PF array.
        /// </summary>
        public static readonly Currency CFAFrancBCEAO = new Currency { Name = "CFA Franc BCEAO", ISOCode = "XOF", FormPFId = 43, Id = 43 };
        public static readonly Currency CFAFrancBEAC = new Currency { Name = "CFA Franc BEAC", ISOCode = "XAF", FormPFId = 44, Id = 44 };
        public static readonly Currency ChadFranc = new Currency { Name = "Chad Franc", FormPFId = 45, Id = 45 };
        public static readonly Currency ChileanPeso = new Currency { Name = "Chilean Peso", ISOCode = "CLP", FormPFId = 46, Id = 46 };
        public static readonly Currency ChineseRenminbi = new Currency { Name = "Chinese yuan renminbi", ISOCode = "CNY", FormPFId = 47, Id = 47, IsECBRateCurrency = true };
        public static readonly Currency ChristmasIslandDollar = new Currency { Name = "Christmas Island Dollar", FormPFId = 48, Id = 48 };
        public static readonly Currency CocosKeelingIslandDollar = new Currency { Name = "Cocos (Keeling) Island Dollar", FormPFId = 49, Id = 49 };
        public static readonly Currency ColumbianPeso = new Currency { Name = "Columbian Peso", ISOCode = "COP", FormPFId = 50, Id = 50 };
        public static readonly Currency ComoranFranc = new Currency { Name = "Comoran Franc", ISOCode = "KMF", FormPFId = 51, Id = 51 };
        public static readonly Currency CongoRepublicFranc = new Currency { Name = "Congo Republic Franc", FormPFId = 52, Id = 52 };
        public static readonly Currency CongoleseFranc = new Currency { Name = "Congolese Franc", ISOCode = "CDF", FormPFId = 53, Id = 53 };
        public static readonly Currency CookIslandsDollar = new Currency { Name = "Cook Islands Dollar", FormPFId = 54, Id = 54 };
        public static readonly Currency CostaRicanColon = new Currency { Name = "Costa Rican Colon", ISOCode = "CRC", FormPFId = 55, Id = 55 };
        public static readonly Currency CroatianKuna = new Currency { Name = "Croatian Kuna", ISOCode = "HRK", FormPFId = 56, Id = 56, IsECBRateCurrency = true };
        /// <summary>
        /// This is the only entry that does not set FormPFId, so it holds 0, and its Id of 241 lies
        /// outside the 1 to 240 run used by the other entries. It is in AIFMDAllCurrencies but not
        /// in FormPFAllCurrencies. Initialize(241) therefore misses in the first search and finds
        /// it in the fallback search. GetByISO("CUC") returns it directly.
        /// </summary>
        public static readonly Currency CubanConvertiblePeso = new Currency { Name = "Cuban Convertible Peso", ISOCode = "CUC", Id = 241 };
        public static readonly Currency CubanPeso = new Currency { Name = "Cuban Peso", ISOCode = "CUP", FormPFId = 57, Id = 57 };
        public static readonly Currency CypriotPound = new Currency { Name = "Cypriot Pound", FormPFId = 58, Id = 58 };
        public static readonly Currency CzechKoruna = new Currency { Name = "Czech Koruna", ISOCode = "CZK", FormPFId = 59, Id = 59, IsECBRateCurrency = true };
        public static readonly Currency DanishKrone = new Currency { Name = "Danish Krone", ISOCode = "DKK", FormPFId = 60, Id = 60, IsECBRateCurrency = true };
        public static readonly Currency DjiboutianFranc = new Currency { Name = "Djiboutian Franc", ISOCode = "DJF", FormPFId = 61, Id = 61 };
        public static readonly Currency DominicaDollar = new Currency { Name = "Dominica Dollar", FormPFId = 62, Id = 62 };
        public static readonly Currency DominicanRepublicPeso = new Currency { Name = "Dominican Republic Peso", ISOCode = "DOP", FormPFId = 63, Id = 63 };
        public static readonly Currency EastCaribbeanDollar = new Currency { Name = "East Caribbean Dollar", ISOCode = "XCD", FormPFId = 64, Id = 64 };
        public static readonly Currency EastTimorDollar = new Currency { Name = "East Timor Dollar", FormPFId = 65, Id = 65 };
        public static readonly Currency EcuadoreanSucre = new Currency { Name = "Ecuadorean Sucre", FormPFId = 66, Id = 66 };
        public static readonly Currency EgyptianPound = new Currency { Name = "Egyptian Pound", ISOCode = "EGP", FormPFId = 67, Id = 67 };
        public static readonly Currency ElSalvadorColon = new Currency { Name = "El Salvador Colon", FormPFId = 68, Id = 68 };
        public static readonly Currency EquatorialGuineaFranc = new Currency { Name = "Equatorial Guinea Franc", FormPFId = 69, Id = 69 };
        public static readonly Currency EritreanNakfa = new Currency { Name = "Eritrean Nakfa", ISOCode = "ERN", FormPFId = 70, Id = 70 };
        public static readonly Currency EstonianKroon = new Currency { Name = "Estonian Kroon", FormPFId = 71, Id = 71 };
        public static readonly Currency EthiopianBirr = new Currency { Name = "Ethiopian Birr", ISOCode = "ETB", FormPFId = 72, Id = 72 };
        /// <summary>
        /// Euro has ISO code "EUR" but no IsECBRateCurrency setting, so the flag reads false. It is
        /// the first element of AIFMDAllCurrencies, so with FirstOrDefault it wins over any later
        /// element that might share its code.
        /// </summary>
        public static readonly Currency Euro = new Currency { Name = "Euro", ISOCode = "EUR", FormPFId = 73, Id = 73 };
        public static readonly Currency FalklandIslandsPound = new Currency { Name = "Falkland Islands Pound", ISOCode = "FKP", FormPFId = 74, Id = 74 };
        public static readonly Currency FaroeIslandsKrone = new Currency { Name = "Faroe Islands Krone", FormPFId = 75, Id = 75 };
        public static readonly Currency FijianDollar = new Currency { Name = "Fijian Dollar", ISOCode = "FJD", FormPFId = 76, Id = 76 };
        public static readonly Currency FinnishMarkka = new Currency { Name = "Finnish Markka", FormPFId = 77, Id = 77 };
        public static readonly Currency FrenchFranc = new Currency { Name = "French Franc", FormPFId = 78, Id = 78 };
        public static readonly Currency FrenchGuianaEuro = new Currency { Name = "French Guiana Euro", FormPFId = 79, Id = 79 };
        public static readonly Currency FrenchPolynesianFranc = new Currency { Name = "CFP Franc - French Polynesian Franc", ISOCode = "XPF", FormPFId = 80, Id = 80 };
        public static readonly Currency GabonFranc = new Currency { Name = "Gabon Franc", FormPFId = 81, Id = 81 };
        public static readonly Currency GambianDalasi = new Currency { Name = "Gambian Dalasi", ISOCode = "GMD", FormPFId = 82, Id = 82 };
        public static readonly Currency GeorgianLari = new Currency { Name = "Georgian Lari", ISOCode = "GEL", FormPFId = 83, Id = 83 };
        public static readonly Currency GermanMark = new Currency { Name = "German Mark", FormPFId = 84, Id = 84 };
        public static readonly Currency GibraltarPound = new Currency { Name = "Gibraltar Pound", ISOCode = "GIP", FormPFId = 85, Id = 85 };
        public static readonly Currency GreekDrachma = new Currency { Name = "Greek Drachma", FormPFId = 86, Id = 86 };
        public static readonly Currency GreenlandKrone = new Currency { Name = "Greenland Krone", FormPFId = 87, Id = 87 };
        public static readonly Currency GrenadanDollar = new Currency { Name = "Grenadan Dollar", FormPFId = 88, Id = 88 };
        public static readonly Currency GuadeloupeEuro = new Currency { Name = "Guadeloupe Euro", FormPFId = 89, Id = 89 };
        public static readonly Currency GuamDollar = new Currency { Name = "Guam Dollar", FormPFId = 90, Id = 90 };
        public static readonly Currency GuatemalanQuetzal = new Currency { Name = "Guatemalan Quetzal", ISOCode = "GTQ", FormPFId = 91, Id = 91 };
        public static readonly Currency GuernseyPound = new Currency { Name = "Guernsey Pound", FormPFId = 92, Id = 92 };
        public static readonly Currency GuineaBissauFranc = new Currency { Name = "Guinea-Bissau Franc", FormPFId = 93, Id = 93 };
        public static readonly Currency GuineanFranc = new Currency { Name = "Guinean Franc", ISOCode = "GNF", FormPFId = 94, Id = 94 };
        public static readonly Currency GuyaneseDollar = new Currency { Name = "Guyanese Dollar", ISOCode = "GYD", FormPFId = 95, Id = 95 };
        public static readonly Currency HaitianGourde = new Currency { Name = "Haitian Gourde", ISOCode = "HTG", FormPFId = 96, Id = 96 };
        public static readonly Currency HondurasLempira = new Currency { Name = "Honduras Lempira", ISOCode = "HNL", FormPFId = 97, Id = 97 };
        public static readonly Currency HongKongDollar = new Currency { Name = "Hong Kong Dollar", ISOCode = "HKD", FormPFId = 98, Id = 98, IsECBRateCurrency = true };
        public static readonly Currency HungarianForint = new Currency { Name = "Hungarian Forint", ISOCode = "HUF", FormPFId = 99, Id = 99, IsECBRateCurrency = true };
        public static readonly Currency IcelandKrona = new Currency { Name = "Iceland Krona", ISOCode = "ISK", FormPFId = 100, Id = 100 };
        public static readonly Currency IndianRupee = new Currency { Name = "Indian Rupee", ISOCode = "INR", FormPFId = 101, Id = 101, IsECBRateCurrency = true };
        public static readonly Currency IndonesianRupiah = new Currency { Name = "Indonesian Rupiah", ISOCode = "IDR", FormPFId = 102, Id = 102, IsECBRateCurrency = true };
        public static readonly Currency IranianRial = new Currency { Name = "Iranian Rial", ISOCode = "IRR", FormPFId = 103, Id = 103 };
        public static readonly Currency IraqiDinar = new Currency { Name = "Iraqi Dinar", ISOCode = "IQD", FormPFId = 104, Id = 104 };
        public static readonly Currency IrishPunt = new Currency { Name = "Irish Punt", FormPFId = 105, Id = 105 };
        public static readonly Currency IsleofManPound = new Currency { Name = "Isle of Man Pound", FormPFId = 106, Id = 106 };
        public static readonly Currency IsraeliShekel = new Currency { Name = "Israeli Shekel", ISOCode = "ILS", FormPFId = 107, Id = 107, IsECBRateCurrency = true };
        /// <summary>
        /// ItalianLira has ISO code "ITL" but is not in AIFMDAllCurrencies. GetByISO("ITL")
        /// therefore throws, even though the code is set here. Only membership in the AIFMD array
        /// makes an entry reachable by ISO code. Initialize(108) still finds this entry through the
        /// Form PF array.
        /// </summary>
        public static readonly Currency ItalianLira = new Currency { Name = "Italian Lira", ISOCode = "ITL", FormPFId = 108, Id = 108 };
        public static readonly Currency IvoryCoastFranc = new Currency { Name = "Ivory Coast Franc", FormPFId = 109, Id = 109 };
        public static readonly Currency JamaicanDollar = new Currency { Name = "Jamaican Dollar", ISOCode = "JMD", FormPFId = 110, Id = 110 };
        public static readonly Currency JapaneseYen = new Currency { Name = "Japanese Yen", ISOCode = "JPY", FormPFId = 111, Id = 111, IsECBRateCurrency = true };
        public static readonly Currency JerseyPound = new Currency { Name = "Jersey Pound", FormPFId = 112, Id = 112 };
        public static readonly Currency JohnstonAtollDollar = new Currency { Name = "Johnston Atoll Dollar", FormPFId = 113, Id = 113 };
        public static readonly Currency JordanianDinar = new Currency { Name = "Jordanian Dinar", ISOCode = "JOD", FormPFId = 114, Id = 114 };
        public static readonly Currency KazakhstanTenge = new Currency { Name = "Kazakhstan Tenge", ISOCode = "KZT", FormPFId = 115, Id = 115 };
        public static readonly Currency KenyanShilling = new Currency { Name = "Kenyan Shilling", ISOCode = "KES", FormPFId = 116, Id = 116 };
        public static readonly Currency KiribatiDollar = new Currency { Name = "Kiribati Dollar", FormPFId = 117, Id = 117 };
        public static readonly Currency KuwaitiDinar = new Currency { Name = "Kuwaiti Dinar", ISOCode = "KWD", FormPFId = 118, Id = 118 };
        public static readonly Currency KyrgyzstanSom = new Currency { Name = "Kyrgyzstan Som", ISOCode = "KGS", FormPFId = 119, Id = 119 };
        public static readonly Currency LaotianKip = new Currency { Name = "Laotian Kip", ISOCode = "LAK", FormPFId = 120, Id = 120 };
        /// <summary>
        /// This entry carries both an ISO code and the ECB flag, and it is listed in the leading
        /// flagged block of AIFMDAllCurrencies. GetByISO("LVL") returns this shared instance.
        /// </summary>
        public static readonly Currency LatvianLats = new Currency { Name = "Latvian Lats", ISOCode = "LVL", FormPFId = 121, Id = 121, IsECBRateCurrency = true };
        public static readonly Currency LebanesePound = new Currency { Name = "Lebanese Pound", ISOCode = "LBP", FormPFId = 122, Id = 122 };
        public static readonly Currency LesothoLoti = new Currency { Name = "Lesotho Loti", ISOCode = "LSL", FormPFId = 123, Id = 123 };
        public static readonly Currency LiberianDollar = new Currency { Name = "Liberian Dollar", ISOCode = "LRD", FormPFId = 124, Id = 124 };
        public static readonly Currency LibyanDinar = new Currency { Name = "Libyan Dinar", ISOCode = "LYD", FormPFId = 125, Id = 125 };
        public static readonly Currency LiechtensteinFranc = new Currency { Name = "Liechtenstein Franc", FormPFId = 126, Id = 126 };
        public static readonly Currency LithuanianLitas = new Currency { Name = "Lithuanian Litas", ISOCode = "LTL", FormPFId = 127, Id = 127, IsECBRateCurrency = true };
        public static readonly Currency LuxembourgFranc = new Currency { Name = "Luxembourg Franc", FormPFId = 128, Id = 128 };
        public static readonly Currency MacauPataca = new Currency { Name = "Macau Pataca", ISOCode = "MOP", FormPFId = 129, Id = 129 };
        public static readonly Currency MacedonianDenar = new Currency { Name = "Macedonian Denar", ISOCode = "MKD", FormPFId = 130, Id = 130 };
        public static readonly Currency MadagascarAriary = new Currency { Name = "Madagascar Ariary", ISOCode = "MGA", FormPFId = 131, Id = 131 };
        public static readonly Currency MalawianKwacha = new Currency { Name = "Malawian Kwacha", ISOCode = "MWK", FormPFId = 132, Id = 132 };
        public static readonly Currency MalaysianRinggit = new Currency { Name = "Malaysian Ringgit", ISOCode = "MYR", FormPFId = 133, Id = 133, IsECBRateCurrency = true };
        public static readonly Currency MaldivesRufiyaa = new Currency { Name = "Maldives Rufiyaa", ISOCode = "MVR", FormPFId = 134, Id = 134 };
        public static readonly Currency MaliRepublicFranc = new Currency { Name = "Mali Republic Franc", FormPFId = 135, Id = 135 };
        public static readonly Currency MalteseLira = new Currency { Name = "Maltese Lira", FormPFId = 136, Id = 136 };
        public static readonly Currency MariniqueEuro = new Currency { Name = "Marinique Euro", FormPFId = 137, Id = 137 };
        public static readonly Currency MauritanianOuguiya = new Currency { Name = "Mauritanian Ouguiya", ISOCode = "MRO", FormPFId = 138, Id = 138 };
        public static readonly Currency MauritianRupee = new Currency { Name = "Mauritian Rupee", ISOCode = "MUR", FormPFId = 139, Id = 139 };
        public static readonly Currency MayotteEuro = new Currency { Name = "Mayotte Euro", FormPFId = 140, Id = 140 };
        public static readonly Currency MexicanPeso = new Currency { Name = "Mexican Peso", ISOCode = "MXN", FormPFId = 141, Id = 141, IsECBRateCurrency = true };
        public static readonly Currency MicronesianDollar = new Currency { Name = "Micronesian Dollar", FormPFId = 142, Id = 142 };
        public static readonly Currency MidwayIslandsDollar = new Currency { Name = "Midway Islands Dollar", FormPFId = 143, Id = 143 };
        public static readonly Currency MoldovanLeu = new Currency { Name = "Moldovan Leu", ISOCode = "MDL", FormPFId = 144, Id = 144 };
        public static readonly Currency MonacoEuro = new Currency { Name = "Monaco Euro", FormPFId = 145, Id = 145 };
        public static readonly Currency MongolianTugrik = new Currency { Name = "Mongolian Tugrik", ISOCode = "MNT", FormPFId = 146, Id = 146 };
        public static readonly Currency MontenegroEuro = new Currency { Name = "Montenegro Euro", FormPFId = 147, Id = 147 };
        public static readonly Currency MontserratDollar = new Currency { Name = "Montserrat Dollar", FormPFId = 148, Id = 148 };
        public static readonly Currency MoroccanDirham = new Currency { Name = "Moroccan Dirham", ISOCode = "MAD", FormPFId = 149, Id = 149 };
        public static readonly Currency MozambiqueNewMetical = new Currency { Name = "Mozambique New Metical", ISOCode = "MZN", FormPFId = 150, Id = 150 };
        public static readonly Currency MyanmarKyat = new Currency { Name = "Myanmar Kyat", ISOCode = "MMK", FormPFId = 151, Id = 151 };
        public static readonly Currency NamibianDollar = new Currency { Name = "Namibian Dollar", ISOCode = "NAD", FormPFId = 152, Id = 152 };
        public static readonly Currency NauruDollar = new Currency { Name = "Nauru Dollar", FormPFId = 153, Id = 153 };
        public static readonly Currency NepaleseRupee = new Currency { Name = "Nepalese Rupee", ISOCode = "NPR", FormPFId = 154, Id = 154 };
        public static readonly Currency NetherlandsDutchGuilder = new Currency { Name = "Netherlands (Dutch) Guilder", FormPFId = 155, Id = 155 };
        public static readonly Currency NetherlandsAntilleanGuilder = new Currency { Name = "Netherlands Antillean Guilder", ISOCode = "ANG", FormPFId = 156, Id = 156 };
        public static readonly Currency NewGhanaCedi = new Currency { Name = "New Ghana Cedi", ISOCode = "GHS", FormPFId = 157, Id = 157 };
        public static readonly Currency NewSudanesePound = new Currency { Name = "New Sudanese Pound", ISOCode = "SDG", FormPFId = 158, Id = 158 };
        public static readonly Currency NewZealandDollar = new Currency { Name = "New Zealand Dollar", ISOCode = "NZD", FormPFId = 159, Id = 159, IsECBRateCurrency = true };
        public static readonly Currency NicaraguanCordoba = new Currency { Name = "Nicaraguan Cordoba", ISOCode = "NIO", FormPFId = 160, Id = 160 };
        public static readonly Currency NigerRepublicFranc = new Currency { Name = "Niger Republic Franc", FormPFId = 161, Id = 161 };
        public static readonly Currency NigerianNaira = new Currency { Name = "Nigerian Naira", ISOCode = "NGN", FormPFId = 162, Id = 162 };
        public static readonly Currency NiueDollar = new Currency { Name = "Niue Dollar", FormPFId = 163, Id = 163 };
        public static readonly Currency NorfolkIslandDollar = new Currency { Name = "Norfolk Island Dollar", FormPFId = 164, Id = 164 };
        public static readonly Currency NorthKoreanWon = new Currency { Name = "North Korean Won", ISOCode = "KPW", FormPFId = 165, Id = 165 };
        public static readonly Currency NorthernMarianaIsDollar = new Currency { Name = "Northern Mariana Is. Dollar", FormPFId = 166, Id = 166 };
        public static readonly Currency NorwegianKrone = new Currency { Name = "Norwegian Krone", ISOCode = "NOK", FormPFId = 167, Id = 167, IsECBRateCurrency = true };
        /// <summary>
        /// This entry has no ISO code and is only in the Form PF array, so the only way to reach it
        /// is by Id. Initialize(168) copies its name and numbers and sets ISOCode to null. It is a
        /// separate entry from ChineseRenminbi ("CNY", Id 47), which carries the ECB flag while
        /// this one does not.
        /// </summary>
        public static readonly Currency OffshoreChineseRenminbi = new Currency { Name = "Offshore Chinese Renminbi", FormPFId = 168, Id = 168 };
        public static readonly Currency OmaniRial = new Currency { Name = "Omani Rial", ISOCode = "OMR", FormPFId = 169, Id = 169 };
        public static readonly Currency PakistaniRupee = new Currency { Name = "Pakistani Rupee", ISOCode = "PKR", FormPFId = 170, Id = 170 };
        public static readonly Currency PalauDollar = new Currency { Name = "Palau Dollar", FormPFId = 171, Id = 171 };
        public static readonly Currency PanamanianBalboa = new Currency { Name = "Panamanian Balboa", ISOCode = "PAB", FormPFId = 172, Id = 172 };
        public static readonly Currency PapuaNewGuineaKina = new Currency { Name = "Papua New Guinea Kina", ISOCode = "PGK", FormPFId = 173, Id = 173 };
        public static readonly Currency ParaguayGuarani = new Currency { Name = "Paraguay Guarani", ISOCode = "PYG", FormPFId = 174, Id = 174 };
        public static readonly Currency PeruvianNewSol = new Currency { Name = "Peruvian New Sol", ISOCode = "PEN", FormPFId = 175, Id = 175 };
        public static readonly Currency PhilippinePeso = new Currency { Name = "Philippine Peso", ISOCode = "PHP", FormPFId = 176, Id = 176, IsECBRateCurrency = true };
        public static readonly Currency PitcairnIslandsDollar = new Currency { Name = "Pitcairn Islands Dollar", FormPFId = 177, Id = 177 };
        public static readonly Currency PolishZloty = new Currency { Name = "Polish Zloty", ISOCode = "PLN", FormPFId = 178, Id = 178, IsECBRateCurrency = true };
        public static readonly Currency PortugueseEscudo = new Currency { Name = "Portuguese Escudo", FormPFId = 179, Id = 179 };
        public static readonly Currency PuertoRicanDollar = new Currency { Name = "Puerto Rican Dollar", FormPFId = 180, Id = 180 };
        public static readonly Currency QatariRial = new Currency { Name = "Qatari Rial", ISOCode = "QAR", FormPFId = 181, Id = 181 };
        public static readonly Currency RomanianLeu = new Currency { Name = "Romanian Leu", ISOCode = "RON", FormPFId = 182, Id = 182, IsECBRateCurrency = true };
        public static readonly Currency RussianRuble = new Currency { Name = "Russian Ruble", ISOCode = "RUB", FormPFId = 183, Id = 183, IsECBRateCurrency = true };
        public static readonly Currency RwandanFranc = new Currency { Name = "Rwandan Franc", ISOCode = "RWF", FormPFId = 184, Id = 184 };
        public static readonly Currency SaintPierreMinquelonEuro = new Currency { Name = "Saint Pierre & Minquelon Euro", FormPFId = 185, Id = 185 };
        public static readonly Currency SanMarinoEuro = new Currency { Name = "San Marino Euro", FormPFId = 186, Id = 186 };
        public static readonly Currency SaoTomePrincipeDobra = new Currency { Name = "Sao Tome & Principe Dobra", ISOCode = "STD", FormPFId = 187, Id = 187 };
        public static readonly Currency SaudiRiyal = new Currency { Name = "Saudi Riyal", ISOCode = "SAR", FormPFId = 188, Id = 188 };
        public static readonly Currency SenegaleseFranc = new Currency { Name = "Senegalese Franc", FormPFId = 189, Id = 189 };
        public static readonly Currency SerbianDinar = new Currency { Name = "Serbian Dinar", ISOCode = "RSD", FormPFId = 190, Id = 190 };
        public static readonly Currency SeychellesRupee = new Currency { Name = "Seychelles Rupee", ISOCode = "SCR", FormPFId = 191, Id = 191 };
        public static readonly Currency SierraLeoneLeone = new Currency { Name = "Sierra Leone Leone", ISOCode = "SLL", FormPFId = 192, Id = 192 };
        public static readonly Currency SingaporeDollar = new Currency { Name = "Singapore Dollar", ISOCode = "SGD", FormPFId = 193, Id = 193, IsECBRateCurrency = true };
        public static readonly Currency SlovakianKoruna = new Currency { Name = "Slovakian Koruna", FormPFId = 194, Id = 194 };
        public static readonly Currency SlovenianTolar = new Currency { Name = "Slovenian Tolar", FormPFId = 195, Id = 195 };
        public static readonly Currency SolomonIslandsDollar = new Currency { Name = "Solomon Islands Dollar", ISOCode = "SBD", FormPFId = 196, Id = 196 };
        public static readonly Currency SomaliShilling = new Currency { Name = "Somali Shilling", ISOCode = "SOS", FormPFId = 197, Id = 197 };
        public static readonly Currency SouthAfricanRand = new Currency { Name = "South African Rand", ISOCode = "ZAR", FormPFId = 198, Id = 198, IsECBRateCurrency = true };
        public static readonly Currency SouthKoreanWon = new Currency { Name = "South Korean Won", ISOCode = "KRW", FormPFId = 199, Id = 199, IsECBRateCurrency = true };
        public static readonly Currency SpanishPeseta = new Currency { Name = "Spanish Peseta", FormPFId = 200, Id = 200 };
        public static readonly Currency SriLankanRupee = new Currency { Name = "Sri Lankan Rupee", ISOCode = "LKR", FormPFId = 201, Id = 201 };
        public static readonly Currency StHelenaPound = new Currency { Name = "St. Helena Pound", ISOCode = "SHP", FormPFId = 202, Id = 202 };
        public static readonly Currency StKittsNevisDollar = new Currency { Name = "St. Kitts & Nevis Dollar", FormPFId = 203, Id = 203 };
        public static readonly Currency StLuciaDollar = new Currency { Name = "St. Lucia Dollar", FormPFId = 204, Id = 204 };
        public static readonly Currency StVincentDollar = new Currency { Name = "St. Vincent Dollar", FormPFId = 205, Id = 205 };
        /// <summary>
        /// This entry is listed in AIFMDAllCurrencies but not in FormPFAllCurrencies, so
        /// GetByISO("SSP") returns it.
        /// </summary>
        public static readonly Currency SouthSudanesePound = new Currency { Name = "South Sudanese pound", ISOCode = "SSP", FormPFId = 206, Id = 206 };
        /// <summary>
        /// This entry has no ISO code and is listed only in FormPFAllCurrencies.
        /// </summary>
        public static readonly Currency SudaneseDinar = new Currency { Name = "Sudanese Dinar", FormPFId = 206, Id = 206 };
        public static readonly Currency SurinameDollar = new Currency { Name = "Suriname Dollar", ISOCode = "SRD", FormPFId = 207, Id = 207 };
        public static readonly Currency SwazilandLilangeni = new Currency { Name = "Swaziland Lilangeni", ISOCode = "SZL", FormPFId = 208, Id = 208 };
        public static readonly Currency SwedishKrona = new Currency { Name = "Swedish Krona", ISOCode = "SEK", FormPFId = 209, Id = 209, IsECBRateCurrency = true };
        public static readonly Currency SwissFranc = new Currency { Name = "Swiss Franc", ISOCode = "CHF", FormPFId = 210, Id = 210, IsECBRateCurrency = true };
        public static readonly Currency SyrianPound = new Currency { Name = "Syrian Pound", ISOCode = "SYP", FormPFId = 211, Id = 211 };
        public static readonly Currency TaiwaneseDollar = new Currency { Name = "Taiwanese Dollar", ISOCode = "TWD", FormPFId = 212, Id = 212 };
        public static readonly Currency TajikistaniSomoni = new Currency { Name = "Tajikistani Somoni", ISOCode = "TJS", FormPFId = 213, Id = 213 };
        public static readonly Currency TanzanianShilling = new Currency { Name = "Tanzanian Shilling", ISOCode = "TZS", FormPFId = 214, Id = 214 };
        public static readonly Currency ThaiBaht = new Currency { Name = "Thai Baht", ISOCode = "THB", FormPFId = 215, Id = 215, IsECBRateCurrency = true };
        /// <summary>
        /// Unlike ThaiBaht ("THB", ECB flag set), this entry has no ISO code and no flag. It is in
        /// the Form PF array only, so GetByISO can never return it.
        /// </summary>
        public static readonly Currency ThaiBahtOnshore = new Currency { Name = "Thai Baht Onshore", FormPFId = 216, Id = 216 };
        public static readonly Currency TogoRepublicFranc = new Currency { Name = "Togo Republic Franc", FormPFId = 217, Id = 217 };
        public static readonly Currency TokelauDollar = new Currency { Name = "Tokelau Dollar", FormPFId = 218, Id = 218 };
        public static readonly Currency TongaPaanga = new Currency { Name = "Tonga Pa anga", ISOCode = "TOP", FormPFId = 219, Id = 219 };
        public static readonly Currency TrinidadTobagoDollar = new Currency { Name = "Trinidad & Tobago Dollar", ISOCode = "TTD", FormPFId = 220, Id = 220 };
        public static readonly Currency TunisianDinar = new Currency { Name = "Tunisian Dinar", ISOCode = "TND", FormPFId = 221, Id = 221 };
        public static readonly Currency TurkishNewLira = new Currency { Name = "Turkish New Lira", ISOCode = "TRY", FormPFId = 222, Id = 222, IsECBRateCurrency = true };
        /// <summary>
        /// TurkishOldLira has no code and is Form PF only. TurkishNewLira holds "TRY", carries the
        /// ECB flag and is the one in the AIFMD array.
        /// </summary>
        public static readonly Currency TurkishOldLira = new Currency { Name = "Turkish Old Lira", FormPFId = 223, Id = 223 };
        public static readonly Currency TurkmenistanManat = new Currency { Name = "Turkmenistan Manat", ISOCode = "TMT", FormPFId = 224, Id = 224 };
        public static readonly Currency TurksCaicosDollar = new Currency { Name = "Turks & Caicos Dollar", FormPFId = 225, Id = 225 };
        public static readonly Currency TuvaluDollar = new Currency { Name = "Tuvalu Dollar", FormPFId = 226, Id = 226 };
        public static readonly Currency UAEDirham = new Currency { Name = "UAE Dirham", ISOCode = "AED", FormPFId = 227, Id = 227 };
        public static readonly Currency UgandanShilling = new Currency { Name = "Ugandan Shilling", ISOCode = "UGX", FormPFId = 228, Id = 228 };
        public static readonly Currency UkrainianHryvnia = new Currency { Name = "Ukrainian Hryvnia", ISOCode = "UAH", FormPFId = 229, Id = 229 };
        public static readonly Currency UruguagyanPeso = new Currency { Name = "Uruguagyan Peso", ISOCode = "UYU", FormPFId = 230, Id = 230 };
        public static readonly Currency UzbekistaniSoum = new Currency { Name = "Uzbekistani Soum", ISOCode = "UZS", FormPFId = 231, Id = 231 };
        public static readonly Currency VanuatuVatu = new Currency { Name = "Vanuatu Vatu", ISOCode = "VUV", FormPFId = 232, Id = 232 };
        public static readonly Currency VaticanEuro = new Currency { Name = "Vatican Euro", FormPFId = 233, Id = 233 };
        public static readonly Currency VenezuelaBolivarEssentials = new Currency { Name = "Venezuela Bolivar Essentials", FormPFId = 234, Id = 234 };
        public static readonly Currency VenezuelanBolivarFuerte = new Currency { Name = "Venezuelan Bolivar Fuerte", ISOCode = "VEF", FormPFId = 235, Id = 235 };
        public static readonly Currency VietnameseDong = new Currency { Name = "Vietnamese Dong", ISOCode = "VND", FormPFId = 236, Id = 236 };
        public static readonly Currency WestSamoanTala = new Currency { Name = "West Samoan Tala", ISOCode = "WST", FormPFId = 237, Id = 237 };
        public static readonly Currency YemeniRial = new Currency { Name = "Yemeni Rial", ISOCode = "YER", FormPFId = 238, Id = 238 };
        public static readonly Currency ZambianKwacha = new Currency { Name = "Zambian Kwacha", ISOCode = "ZMW", FormPFId = 239, Id = 239 };
        public static readonly Currency ZimbabweanDollar = new Currency { Name = "Zimbabwean Dollar", FormPFId = 240, Id = 240 };
        /// <summary>
        /// Other is the catch-all entry, with code "XXX" and both numbers set to 999. It is the
        /// last element of both arrays. Initialize(999) resolves it in the first search, and
        /// GetByISO("XXX") returns it.
        /// </summary>
        public static readonly Currency Other = new Currency() { Name = "Other", ISOCode = "XXX", FormPFId = 999, Id = 999 };

        /// <summary>
        /// Static field initializers run in textual order, so this array must stay below every
        /// instance it lists; the same holds for AIFMDAllCurrencies that follows. Moved above them,
        /// it would capture null elements, and the x.Id lambda in Initialize would then throw
        /// NullReferenceException. The field is public and not readonly, so replacing the array or
        /// its elements changes what Initialize finds for every caller. SouthSudanesePound and
        /// CubanConvertiblePeso are not in it.
        /// </summary>
        public static Currency[] FormPFAllCurrencies = new[]
                        {
                            UnitedStatesDollar, AfghanistanAfghani, AlbanianLek, AlgerianDinar, AndorranPeseta,
                            AngolanKwanza, AnguillanDollar, AntiguanBarbudanDollar, ArgentinePeso,
                            ArmenianDram, ArubanGuilder, AustralianDollar, AustrianSchilling, AzerbaijaniNewManat,
                            BahamasDollar, BahrainiDinar, BangladeshTaka, BarbadianDollar, BelarusianRuble, BelgianFranc,
                            BelizeanDollar, BeninFranc, BermudianDollar, BhutanNgultrum, BolivianBoliviano,
                            BosniaHerzegovinanMarka, BotswananPula, BrazilianReal, BritishIndianOceanPound, BritishPound,
                            BruneiDollar, BulgarianLev, BurkinaFasoFranc, BurundiFranc, CambodianRiel,
                            CameroonFranc, CanadianDollar, CanaryIslandsEuro, CantonEnderburyIslandsPound,
                            CapeVerdeEscudo, CaymanIslandsDollar, CentralAfricanRepublicFranc, CFAFrancBCEAO,
                            CFAFrancBEAC, ChadFranc, ChileanPeso, ChineseRenminbi, ChristmasIslandDollar, CocosKeelingIslandDollar,
                            ColumbianPeso, ComoranFranc, CongoRepublicFranc, CongoleseFranc, CookIslandsDollar, 
                            CostaRicanColon, CroatianKuna, CubanPeso, CypriotPound, CzechKoruna, DanishKrone,
                            DjiboutianFranc, DominicaDollar, DominicanRepublicPeso, EastCaribbeanDollar, EastTimorDollar,
                            EcuadoreanSucre, EgyptianPound, ElSalvadorColon, EquatorialGuineaFranc, EritreanNakfa,
                            EstonianKroon, EthiopianBirr, Euro, FalklandIslandsPound, FaroeIslandsKrone, FijianDollar,
                            FinnishMarkka, FrenchFranc, FrenchGuianaEuro, FrenchPolynesianFranc, GabonFranc, GambianDalasi,
                            GeorgianLari, GermanMark, GibraltarPound, GreekDrachma, GreenlandKrone, GrenadanDollar,
                            GuadeloupeEuro, GuamDollar, GuatemalanQuetzal, GuernseyPound, GuineaBissauFranc, GuineanFranc,
                            GuyaneseDollar, HaitianGourde, HondurasLempira, HongKongDollar, HungarianForint, IcelandKrona,
                            IndianRupee, IndonesianRupiah, IranianRial, IraqiDinar, IrishPunt, IsleofManPound, IsraeliShekel,
                            ItalianLira, IvoryCoastFranc, JamaicanDollar, JapaneseYen, JerseyPound, JohnstonAtollDollar, JordanianDinar,
                            KazakhstanTenge, KenyanShilling, KiribatiDollar, KuwaitiDinar, KyrgyzstanSom, LaotianKip, LatvianLats, 
                            LebanesePound, LesothoLoti, LiberianDollar, LibyanDinar, LiechtensteinFranc, LithuanianLitas, LuxembourgFranc,
                            MacauPataca, MacedonianDenar, MadagascarAriary, MalawianKwacha, MalaysianRinggit, MaldivesRufiyaa, MaliRepublicFranc, MalteseLira,
                            MariniqueEuro, MauritanianOuguiya, MauritianRupee, MayotteEuro, MexicanPeso, MicronesianDollar, MidwayIslandsDollar,
                            MoldovanLeu, MonacoEuro, MongolianTugrik, MontenegroEuro, MontserratDollar, MoroccanDirham, MozambiqueNewMetical,
                            MyanmarKyat, NamibianDollar, NauruDollar, NepaleseRupee, NetherlandsDutchGuilder, NetherlandsAntilleanGuilder,
                            NewGhanaCedi, NewSudanesePound, NewZealandDollar, NicaraguanCordoba, NigerRepublicFranc, NigerianNaira, NiueDollar,
                            NorfolkIslandDollar, NorthKoreanWon, NorthernMarianaIsDollar, NorwegianKrone, OffshoreChineseRenminbi, OmaniRial,
                            PakistaniRupee, PalauDollar, PanamanianBalboa, PapuaNewGuineaKina, ParaguayGuarani, PeruvianNewSol, PhilippinePeso,
                            PitcairnIslandsDollar, PolishZloty, PortugueseEscudo, PuertoRicanDollar, QatariRial, RomanianLeu,
                            RussianRuble, RwandanFranc, SaintPierreMinquelonEuro, SanMarinoEuro, SaoTomePrincipeDobra, SaudiRiyal,
                            SenegaleseFranc, SerbianDinar, SeychellesRupee, SierraLeoneLeone, SingaporeDollar, SlovakianKoruna,
                            SlovenianTolar, SolomonIslandsDollar, SomaliShilling, SouthAfricanRand, SouthKoreanWon, SpanishPeseta,
                            SriLankanRupee, StHelenaPound, StKittsNevisDollar, StLuciaDollar, StVincentDollar, SudaneseDinar,
                            SurinameDollar, SwazilandLilangeni, SwedishKrona, SwissFranc, SyrianPound, TaiwaneseDollar, TajikistaniSomoni,
                            TanzanianShilling, ThaiBaht, ThaiBahtOnshore, TogoRepublicFranc, TokelauDollar, TongaPaanga, TrinidadTobagoDollar,
                            TunisianDinar, TurkishNewLira, TurkishOldLira, TurkmenistanManat, TurksCaicosDollar, TuvaluDollar, UAEDirham,
                            UgandanShilling, UkrainianHryvnia, UruguagyanPeso, UzbekistaniSoum, VanuatuVatu, VaticanEuro, VenezuelaBolivarEssentials,
                            VenezuelanBolivarFuerte, VietnameseDong, WestSamoanTala, YemeniRial, ZambianKwacha, ZimbabweanDollar, Other
                        };


        #endregion

        #region AIDFM (M) Currencies

        /// <summary>
        /// All the currencies allowed by AIFMD (according to EU AIFMD currency field guidelines - see section 5.2)
        /// </summary>
        public static Currency[] AIFMDAllCurrencies = new[]{ Euro, BritishPound, UnitedStatesDollar, AustralianDollar, BulgarianLev, CanadianDollar, ChineseRenminbi, CroatianKuna, CzechKoruna,
                                                             DanishKrone, HongKongDollar, HungarianForint, IndianRupee, IndonesianRupiah, IsraeliShekel, JapaneseYen, LatvianLats, LithuanianLitas, MalaysianRinggit, MexicanPeso,
                                                             NewZealandDollar, NorwegianKrone, PhilippinePeso, PolishZloty, RomanianLeu, RussianRuble, SingaporeDollar, SouthAfricanRand, SouthKoreanWon, SwedishKrona, SwissFranc,
                                                             TurkishNewLira, AfghanistanAfghani, AlbanianLek, AlgerianDinar, AngolanKwanza, ArgentinePeso, ArmenianDram, ArubanGuilder, AzerbaijaniNewManat, BahamasDollar,  BahrainiDinar,
                                                             BangladeshTaka, BarbadianDollar, BelarusianRuble, BelizeanDollar, BermudianDollar, BhutanNgultrum, BolivianBoliviano, BosniaHerzegovinanMarka, BotswananPula, BrazilianReal,
                                                             BruneiDollar, BurundiFranc, CambodianRiel, CapeVerdeEscudo, CaymanIslandsDollar, CFAFrancBCEAO, CFAFrancBEAC, ChileanPeso, ColumbianPeso, ComoranFranc, CongoleseFranc, CostaRicanColon,
                                                             CubanConvertiblePeso, CubanPeso, DjiboutianFranc, DominicanRepublicPeso, EastCaribbeanDollar, EgyptianPound, EritreanNakfa,  EthiopianBirr, FalklandIslandsPound, FijianDollar, FrenchPolynesianFranc,
                                                             GambianDalasi, GeorgianLari, GibraltarPound, GuatemalanQuetzal, GuineanFranc, GuyaneseDollar, HaitianGourde, HondurasLempira, IcelandKrona, IranianRial, IraqiDinar,
                                                             JamaicanDollar, JordanianDinar, KazakhstanTenge, KenyanShilling, KuwaitiDinar, KyrgyzstanSom, LaotianKip, LebanesePound, LesothoLoti, LiberianDollar, LibyanDinar,
                                                             MacauPataca, MacedonianDenar, MadagascarAriary, MalawianKwacha, MaldivesRufiyaa, MauritanianOuguiya, MauritianRupee, MoldovanLeu, MongolianTugrik, MoroccanDirham, MozambiqueNewMetical,
                                                             MyanmarKyat, NamibianDollar, NepaleseRupee, NetherlandsAntilleanGuilder, NewGhanaCedi, NewSudanesePound, NicaraguanCordoba, NigerianNaira, NorthKoreanWon, OmaniRial,
                                                             PakistaniRupee, PanamanianBalboa, PapuaNewGuineaKina, ParaguayGuarani, PeruvianNewSol, QatariRial, RwandanFranc, SaoTomePrincipeDobra, SaudiRiyal, SerbianDinar, SeychellesRupee, SierraLeoneLeone,
                                                             SolomonIslandsDollar, SomaliShilling, SriLankanRupee, StHelenaPound, SouthSudanesePound, SurinameDollar, SwazilandLilangeni, SyrianPound, TaiwaneseDollar, TajikistaniSomoni, TanzanianShilling,
                                                             ThaiBaht, TongaPaanga, TrinidadTobagoDollar, TunisianDinar, TurkmenistanManat, UAEDirham, UgandanShilling, UkrainianHryvnia, UruguagyanPeso, UzbekistaniSoum, VanuatuVatu, VenezuelanBolivarFuerte, VietnameseDong,
                                                             WestSamoanTala, YemeniRial, ZambianKwacha, Other };
        /// <summary>
        /// Returns an ISO string of the currency
        /// </summary>
        public string ISOCode { get; set; }

        #endregion

        /// <summary>
        /// Returns the Form PF id of the currency
        /// </summary>
        public int FormPFId { get; set; }

        /// <summary>
        /// Specifies whether a rate is available from the ECB for this currency
        /// </summary>
        public bool IsECBRateCurrency { get; set; }

        /// <summary>
        /// Specifies a base currency that needs to be specified
        /// </summary>
        public string FundBaseCurrecyOtherText { get; set; }


        /// <summary>
        /// Initializes the Currency object based on the ID.
        /// </summary>
        /// <param name="id"></param>
        public override void Initialize(int id)
        {
            // FirstOrDefault scans the array in order and stops at the first element with a
            // matching Id. For example, Initialize(30) stops at BritishPound and goes on to copy
            // "British Pound Sterling", "GBP", FormPFId 30, Id 30 and ECB true.
            Currency currency = FormPFAllCurrencies.FirstOrDefault(x => x.Id == id);
            // A null here means no Form PF entry has this Id, which is not yet a failure, since
            // the AIFMD array may still hold it.
            if (currency == null)
            {
                // The fallback search is needed for Ids that exist only in the AIFMD array. For
                // example, Initialize(241) reaches CubanConvertiblePeso only through this line.
                currency = AIFMDAllCurrencies.FirstOrDefault(x => x.Id == id);
                if (currency == null)
                {
                    // When the Id is in neither array, for example 0 or 500, the method returns
                    // without changing anything. The object keeps all its previous values,
                    // including its old Id. Callers cannot tell from the call alone whether the
                    // lookup matched; they have to inspect the fields afterwards.
                    return;
                }
            }
            // The values are copied onto this object rather than this object being swapped for the
            // shared entry. Later changes to this object therefore leave the catalogue untouched.
            // FundBaseCurrecyOtherText is not copied and keeps whatever value it had before.
            Name = currency.Name;
            FormPFId = currency.FormPFId;
            // The match was made on Id, so this writes back the same number that was passed in.
            Id = currency.Id;
            // ISOCode becomes null for entries without a code, such as Id 5. It is overwritten
            // even if this object already had a code.
            ISOCode = currency.ISOCode;
            // Name, ISOCode and FormPFId, set above, are the fields that GetHashCode reads.
            // Calling Initialize on an object that is already a key in a hash set or dictionary
            // changes its hash code, and that collection will no longer find it.
            IsECBRateCurrency = currency.IsECBRateCurrency;
        }

        /// <summary>
        /// Returns the AIFMD currency with the given ISO code.
        /// Throws an ApplicationException if no such currency exists.
        /// </summary>
        /// <param name="ISO"></param>
        /// <returns></returns>
        public static Currency GetByISO(string ISO)
        {
            // Only the AIFMD array is searched, and the == operator on strings compares ordinally
            // and case-sensitively. So "gbp" does not match "GBP", and a code that only a Form PF
            // entry holds, such as "ITL", is never found. When several elements match, the
            // earliest one in array order is returned.
            var foundCurrency = AIFMDAllCurrencies.FirstOrDefault(x => x.ISOCode == ISO);

            // This branch is reached when no AIFMD entry holds the code. Examples are "ITL",
            // lower-case input, or an empty string.
            if (foundCurrency == null)
            {
                // string.Format renders a null argument as an empty string. GetByISO(null)
                // therefore produces the message "Currency with ISO  not found", assuming no AIFMD
                // element has a null code, in which case that element would be returned instead.
                throw new ApplicationException(string.Format("Currency with ISO {0} not found", ISO));
            }

            // This returns the shared static instance itself, not a copy. Setting a property on
            // the result changes that catalogue entry for every other caller, and it also changes
            // what Equals and GetHashCode report for it.
            return foundCurrency;
        }

        #region Equality members

        /// <summary>
        /// Value equality uses Name, ISOCode and FormPFId only; Id and IsECBRateCurrency are
        /// ignored. An object filled in by Initialize(1) therefore equals UnitedStatesDollar, and
        /// two objects that differ only in Id are equal. The other argument must not be null,
        /// because it is dereferenced right away; the public overload below checks for null first.
        /// </summary>
        protected bool Equals(Currency other)
        {
            // The static string.Equals accepts null on either side and compares ordinally. Two
            // entries that both lack an ISO code match on that field.
            return string.Equals(Name, other.Name) && string.Equals(ISOCode, other.ISOCode) && FormPFId == other.FormPFId;
        }

        /// <summary>
        /// This override routes every object comparison, including the lookups done by hash
        /// collections, to the typed comparison above, once the guards below have passed.
        /// </summary>
        public override bool Equals(object obj)
        {
            // A null argument returns false before any member is read, which keeps the typed
            // Equals from dereferencing null.
            if (ReferenceEquals(null, obj)) return false;
            // When both references are the same object, true is returned without comparing fields.
            if (ReferenceEquals(this, obj)) return true;
            // The runtime types must match exactly, so an instance of a derived type never equals
            // a plain Currency even when its fields match. This keeps a.Equals(b) and b.Equals(a)
            // in agreement.
            if (obj.GetType() != this.GetType()) return false;
            // The cast cannot fail here, because the type check above has already established the
            // exact type.
            return Equals((Currency)obj);
        }

        /// <summary>
        /// The hash combines the same three fields that Equals compares, so equal objects always
        /// produce equal hash codes. Any field added to or removed from Equals must be changed here
        /// too, or hash-based collections will misplace entries.
        /// </summary>
        public override int GetHashCode()
        {
            // The unchecked block lets the multiplications wrap on overflow, instead of throwing
            // when the project is compiled with overflow checking on.
            unchecked
            {
                // A null Name contributes 0 rather than throwing, which matches Equals treating
                // two null names as equal.
                int hashCode = (Name != null ? Name.GetHashCode() : 0);
                // Each step multiplies the running value by 397 and XORs in the next field. For an
                // object with null Name, null ISOCode and FormPFId 5, the steps give 0, then
                // (0*397)^0 = 0, then (0*397)^5 = 5.
                hashCode = (hashCode * 397) ^ (ISOCode != null ? ISOCode.GetHashCode() : 0);
                // FormPFId is an int, so it is XORed in directly without a hash call.
                // CubanConvertiblePeso contributes 0 here because its FormPFId was never set.
                hashCode = (hashCode * 397) ^ FormPFId;
                // String hash codes are not guaranteed to stay the same across processes or
                // runtime versions. This value therefore suits in-memory collections only and
                // should not be stored or compared between runs.
                return hashCode;
            }
        }

        #endregion
    }
}
