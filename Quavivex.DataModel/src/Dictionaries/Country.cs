/*
 * Builds a fixed catalogue of Country objects in the static constructor, one shared instance per
 * static field, then gathers those same references into three public arrays. Each entry has a
 * display Name, a two-letter and a three-letter code, an integer Id and an IsEEA flag. GetById,
 * GetByISO2 and Initialize all search the arrays in the same order: FormPFGeoExposureCountries,
 * then FormPFAllCountries, then AIFMDAllCountries. Each stops at the first match. Equals and
 * GetHashCode compare only Name, ISO2Code and ISO3Code, so a copy built elsewhere with those three
 * strings counts as equal to the shared instance.
 */
using System;
using System.Linq;

namespace Quavivex.DataModel.Dictionaries
{
    /// <summary>
    /// A Country is a plain record whose properties all have public setters, so the shared static
    /// instances stay mutable. A change made through any reference, including a call to Initialize
    /// on one of them, is seen by every holder and by every later lookup. Serializable lets an
    /// instance be written out and read back. The read-back object is a new reference, and Equals
    /// still matches it to the shared one when Name and both codes agree. Name and Id are inherited
    /// from DataModelDictionaryBase and are only assigned in this class.
    /// </summary>
    [Serializable]
    public class Country : DataModelDictionaryBase
    {
        /// <summary>
        /// All 265 entry fields, from Afghanistan through SerbiaAndMontenegro, are static readonly,
        /// so only the static constructor assigns them and the references cannot be swapped
        /// afterwards. The class has an explicit static constructor, so the runtime runs it before
        /// any static member of Country is first used, and code outside never sees these fields as
        /// null. The order of these declarations has no effect on behaviour. What matters is the
        /// order of the assignments and of the array initializers in the constructor.
        /// </summary>
        public static readonly Country Afghanistan;
        public static readonly Country AlandIslands;
        public static readonly Country Albania;
        public static readonly Country Algeria;
        public static readonly Country AmericanSamoa;
        public static readonly Country Andorra;
        public static readonly Country Angola;
        public static readonly Country Anguilla;
        public static readonly Country Antarctica;
        public static readonly Country AntiguaAndBarbuda;
        public static readonly Country Argentina;
        public static readonly Country Armenia;
        public static readonly Country Aruba;
        public static readonly Country Australia;
        public static readonly Country Austria;
        public static readonly Country Azerbaijan;
        public static readonly Country Bahamas;
        public static readonly Country Bahrain;
        public static readonly Country Bangladesh;
        public static readonly Country Barbados;
        public static readonly Country Belarus;
        public static readonly Country Belgium;
        public static readonly Country Belize;
        public static readonly Country Benin;
        public static readonly Country Bermuda;
        public static readonly Country Bhutan;
        public static readonly Country Bolivia;
        /// <summary>
        /// BonaireSintEustatiusAndSaba is held only in AIFMDAllCountries, as are AlandIslands,
        /// Antarctica, Curaçao, Serbia, SouthSudan and eleven other regular entries. GetById and
        /// GetByISO2 reach it only after scanning both other arrays in full.
        /// </summary>
        public static readonly Country BonaireSintEustatiusAndSaba;
        public static readonly Country BosniaAndHerzegovina;
        public static readonly Country Botswana;
        public static readonly Country BouvetIsland;
        public static readonly Country Brazil;
        public static readonly Country BritishIndianOceanTerritory;
        public static readonly Country BruneiDarussalam;
        public static readonly Country Bulgaria;
        public static readonly Country BurkinaFaso;
        public static readonly Country Burundi;
        public static readonly Country Cambodia;
        public static readonly Country Cameroon;
        public static readonly Country Canada;
        public static readonly Country CapeVerde;
        public static readonly Country CaymanIslands;
        public static readonly Country CentralAfricanRepublic;
        public static readonly Country Chad;
        public static readonly Country Chile;
        /// <summary>
        /// China, HongKong and ChinaAndHongKong are three separate objects with different Names,
        /// codes and Ids. Under Equals none of them matches another, and nothing in this class maps
        /// the combined entry to its parts.
        /// </summary>
        public static readonly Country China;
        public static readonly Country ChristmasIsland;
        public static readonly Country CocosKeelingIslands;
        public static readonly Country Colombia;
        public static readonly Country Comoros;
        public static readonly Country Congo;
        public static readonly Country CongoDemocraticRepublic;
        public static readonly Country CookIslands;
        public static readonly Country CostaRica;
        public static readonly Country CotedIvoire;
        public static readonly Country Croatia;
        public static readonly Country Cuba;
        /// <summary>
        /// The identifier contains the non-ASCII letter ç, which C# accepts in names, so every
        /// reference to this field must spell it exactly, cedilla included.
        /// </summary>
        public static readonly Country Curaçao;
        public static readonly Country Cyprus;
        public static readonly Country CzechRepublic;
        public static readonly Country Denmark;
        public static readonly Country Djibouti;
        public static readonly Country Dominica;
        public static readonly Country DominicanRepublic;
        public static readonly Country Ecuador;
        public static readonly Country Egypt;
        public static readonly Country ElSalvador;
        public static readonly Country EquatorialGuinea;
        public static readonly Country Eritrea;
        public static readonly Country Estonia;
        public static readonly Country Ethiopia;
        public static readonly Country FalklandIslandsMalvinas;
        public static readonly Country FaroeIslands;
        public static readonly Country Fiji;
        public static readonly Country Finland;
        public static readonly Country France;
        public static readonly Country FrenchGuiana;
        public static readonly Country FrenchPolynesia;
        public static readonly Country FrenchSouthernTerritories;
        public static readonly Country Gabon;
        public static readonly Country Gambia;
        public static readonly Country Georgia;
        public static readonly Country Germany;
        public static readonly Country Ghana;
        public static readonly Country Gibraltar;
        public static readonly Country Greece;
        public static readonly Country Greenland;
        public static readonly Country Grenada;
        public static readonly Country Guadeloupe;
        public static readonly Country Guam;
        public static readonly Country Guatemala;
        public static readonly Country Guernsey;
        public static readonly Country Guinea;
        public static readonly Country GuineaBissau;
        public static readonly Country Guyana;
        public static readonly Country Haiti;
        public static readonly Country HeardIslandAndMcDonaldIslands;
        public static readonly Country Vatican;
        public static readonly Country Honduras;
        public static readonly Country HongKong;
        public static readonly Country Hungary;
        public static readonly Country Iceland;
        public static readonly Country India;
        public static readonly Country Indonesia;
        public static readonly Country Iran;
        public static readonly Country Iraq;
        public static readonly Country Ireland;
        public static readonly Country IsleOfMan;
        public static readonly Country Israel;
        public static readonly Country Italy;
        public static readonly Country Jamaica;
        public static readonly Country Japan;
        public static readonly Country Jersey;
        public static readonly Country Jordan;
        public static readonly Country Kazakhstan;
        public static readonly Country Kenya;
        public static readonly Country Kiribati;
        public static readonly Country NorthKorea;
        public static readonly Country SouthKorea;
        public static readonly Country Kuwait;
        public static readonly Country Kyrgyzstan;
        public static readonly Country LaoPeoplesDemocraticRepublic;
        public static readonly Country Latvia;
        public static readonly Country Lebanon;
        public static readonly Country Lesotho;
        public static readonly Country Liberia;
        public static readonly Country Libya;
        public static readonly Country Liechtenstein;
        public static readonly Country Lithuania;
        public static readonly Country Luxembourg;
        public static readonly Country Macao;
        public static readonly Country Macedonia;
        public static readonly Country Madagascar;
        public static readonly Country Malawi;
        public static readonly Country Malaysia;
        public static readonly Country Maldives;
        public static readonly Country Mali;
        public static readonly Country Malta;
        public static readonly Country MarshallIslands;
        public static readonly Country Martinique;
        public static readonly Country Mauritania;
        public static readonly Country Mauritius;
        public static readonly Country Mayotte;
        public static readonly Country Mexico;
        public static readonly Country Micronesia;
        public static readonly Country Moldova;
        public static readonly Country Monaco;
        public static readonly Country Mongolia;
        public static readonly Country Montenegro;
        public static readonly Country Montserrat;
        public static readonly Country Morocco;
        public static readonly Country Mozambique;
        public static readonly Country Myanmar;
        public static readonly Country Namibia;
        public static readonly Country Nauru;
        public static readonly Country Nepal;
        public static readonly Country Netherlands;
        public static readonly Country NewCaledonia;
        public static readonly Country NewZealand;
        public static readonly Country Nicaragua;
        public static readonly Country Niger;
        public static readonly Country Nigeria;
        public static readonly Country Niue;
        public static readonly Country NorfolkIsland;
        public static readonly Country NorthernMarianaIslands;
        public static readonly Country Norway;
        public static readonly Country Oman;
        public static readonly Country Pakistan;
        public static readonly Country Palau;
        public static readonly Country Palestine;
        public static readonly Country Panama;
        public static readonly Country PapuaNewGuinea;
        public static readonly Country Paraguay;
        public static readonly Country Peru;
        public static readonly Country Philippines;
        public static readonly Country Pitcairn;
        public static readonly Country Poland;
        public static readonly Country Portugal;
        public static readonly Country PuertoRico;
        public static readonly Country Qatar;
        public static readonly Country Reunion;
        public static readonly Country Romania;
        public static readonly Country RussianFederation;
        public static readonly Country Rwanda;
        public static readonly Country SaintBarthelemy;
        public static readonly Country SaintHelenaAscensionAndTristanDaCunha;
        public static readonly Country SaintKittsAndNevis;
        public static readonly Country SaintLucia;
        public static readonly Country SaintMartin;
        public static readonly Country SaintPierreAndMiquelon;
        public static readonly Country SaintVincentAndTheGrenadines;
        public static readonly Country Samoa;
        public static readonly Country SanMarino;
        public static readonly Country SaoTomeAndPrincipe;
        public static readonly Country SaudiArabia;
        public static readonly Country Senegal;
        public static readonly Country Serbia;
        public static readonly Country Seychelles;
        public static readonly Country SierraLeone;
        public static readonly Country Singapore;
        public static readonly Country SintMaarten;
        public static readonly Country Slovakia;
        public static readonly Country Slovenia;
        public static readonly Country SolomonIslands;
        public static readonly Country Somalia;
        public static readonly Country SouthAfrica;
        public static readonly Country SouthGeorgiaAndTheSouthSandwichIslands;
        public static readonly Country SouthSudan;
        public static readonly Country Spain;
        public static readonly Country SriLanka;
        public static readonly Country Sudan;
        public static readonly Country Suriname;
        public static readonly Country SvalbardAndJanMayen;
        public static readonly Country Swaziland;
        public static readonly Country Sweden;
        public static readonly Country Switzerland;
        public static readonly Country SyrianArabRepublic;
        public static readonly Country Taiwan;
        public static readonly Country Tajikistan;
        public static readonly Country Tanzania;
        public static readonly Country Thailand;
        public static readonly Country Timor;
        public static readonly Country Togo;
        public static readonly Country Tokelau;
        public static readonly Country Tonga;
        public static readonly Country TrinidadAndTobago;
        public static readonly Country Tunisia;
        public static readonly Country Turkey;
        public static readonly Country Turkmenistan;
        public static readonly Country TurksAndCaicosIslands;
        public static readonly Country Tuvalu;
        public static readonly Country Uganda;
        public static readonly Country Ukraine;
        public static readonly Country UnitedArabEmirates;
        public static readonly Country UnitedKingdom;
        public static readonly Country UnitedStates;
        public static readonly Country UnitedStatesMinorOutlyingIslands;
        public static readonly Country Uruguay;
        public static readonly Country Uzbekistan;
        public static readonly Country Vanuatu;
        public static readonly Country Venezuela;
        public static readonly Country VietNam;
        public static readonly Country VirginIslandsBritish;
        public static readonly Country VirginIslandsUS;
        public static readonly Country WallisAndFutuna;
        public static readonly Country WesternSahara;
        public static readonly Country Yemen;
        public static readonly Country Zambia;
        public static readonly Country Zimbabwe;
        /// <summary>
        /// The sixteen fields from here to the end of the list are not in AIFMDAllCountries. Their
        /// Ids run from 258 to 273, and their codes are three or four characters long in both code
        /// properties.
        /// </summary>
        public static readonly Country ChinaAndHongKong;
        public static readonly Country Other;
        public static readonly Country CanadaAlberta;
        public static readonly Country CanadaBritishColumbia;
        public static readonly Country CanadaManitoba;
        public static readonly Country CanadaNewBrunswick;
        public static readonly Country CanadaNewFoundland;
        public static readonly Country CanadaNorthwestTerritories;
        public static readonly Country CanadaNovaScotia;
        public static readonly Country CanadaOntario;
        public static readonly Country CanadaPrinceEdwardIsland;
        public static readonly Country CanadaQuebec;
        public static readonly Country CanadaSaskatchewan;
        public static readonly Country CanadaYukon;
        public static readonly Country NetherlandsAntilles;
        public static readonly Country SerbiaAndMontenegro;


        /// <summary>
        /// The three arrays hold the same references as the fields above, not copies, so one object
        /// can sit in several arrays. They are plain public static fields rather than readonly
        /// ones, and they are filled at the end of the static constructor.
        /// </summary>
        public static Country[] FormPFGeoExposureCountries;
        public static Country[] FormPFAllCountries;
        public static Country[] AIFMDAllCountries;

        /// <summary>
        /// Assigns every entry field first and builds the three arrays last. That order is
        /// required: an array initializer copies whatever reference each field holds at that
        /// moment. An array built earlier would contain null elements, and the x.Id and x.ISO2Code
        /// lambdas in the lookups would throw on them.
        /// </summary>
        static Country()
        {

            // Afghanistan is declared first but gets Id 274, the highest value in the catalogue,
            // while the next entry starts at 1. The lookups compare Id values one by one, so
            // nothing depends on Ids following declaration order. No entry uses Id 0, so
            // GetById(0) returns null.
            Afghanistan = new Country()
            {
                Name = "Afghanistan",
                ISO2Code = "AF",
                ISO3Code = "AFG",
                
                Id = 274
            };

            // AlandIslands holds Id 1 and appears only in AIFMDAllCountries. GetById(1) first
            // fails against all 6 elements of FormPFGeoExposureCountries and all 247 of
            // FormPFAllCountries. It then matches the second element of AIFMDAllCountries, after
            // 253 failed comparisons.
            AlandIslands = new Country()
            {
                Name = "Aland Islands",
                ISO2Code = "AX",
                ISO3Code = "ALA",
                
                Id = 1
            };

            Albania = new Country()
            {
                Name = "Albania",
                ISO2Code = "AL",
                ISO3Code = "ALB",
                
                Id = 2
            };

            // Codes cannot be derived from Name: Algeria is DZ and DZA, Cambodia is KH, Chad is TD
            // and Switzerland is CH. Callers have to look entries up through GetByISO2 or the
            // arrays rather than building codes from names.
            Algeria = new Country()
            {
                Name = "Algeria",
                ISO2Code = "DZ",
                ISO3Code = "DZA",
                
                Id = 3
            };

            AmericanSamoa = new Country()
            {
                Name = "American Samoa",
                ISO2Code = "AS",
                ISO3Code = "ASM",
                
                Id = 4
            };

            Andorra = new Country()
            {
                Name = "Andorra",
                ISO2Code = "AD",
                ISO3Code = "AND",
                
                Id = 5
            };

            Angola = new Country()
            {
                Name = "Angola",
                ISO2Code = "AO",
                ISO3Code = "AGO",
                
                Id = 6
            };

            Anguilla = new Country()
            {
                Name = "Anguilla",
                ISO2Code = "AI",
                ISO3Code = "AIA",
                
                Id = 7
            };

            Antarctica = new Country()
            {
                Name = "Antarctica",
                ISO2Code = "AQ",
                ISO3Code = "ATA",
                
                Id = 8
            };

            AntiguaAndBarbuda = new Country()
            {
                Name = "Antigua and Barbuda",
                ISO2Code = "AG",
                ISO3Code = "ATG",
                
                Id = 9
            };

            Argentina = new Country()
            {
                Name = "Argentina",
                ISO2Code = "AR",
                ISO3Code = "ARG",
                
                Id = 10
            };

            Armenia = new Country()
            {
                Name = "Armenia",
                ISO2Code = "AM",
                ISO3Code = "ARM",
                
                Id = 11
            };

            // The three-letter code is not always the two-letter code plus a letter: Aruba pairs
            // AW with ABW, and NorthKorea pairs KP with PRK. Any mapping between the two code sets
            // has to read both properties from the same instance.
            Aruba = new Country()
            {
                Name = "Aruba",
                ISO2Code = "AW",
                ISO3Code = "ABW",
                
                Id = 12
            };

            Australia = new Country()
            {
                Name = "Australia",
                ISO2Code = "AU",
                ISO3Code = "AUS",
                
                Id = 13
            };

            // Austria is the first entry that sets IsEEA = true. Entries whose initializer omits
            // that line keep the bool default of false. IsEEA plays no part in Equals or
            // GetHashCode, so changing it on a copy does not affect equality with the shared
            // instance.
            Austria = new Country()
            {
                Name = "Austria",
                ISO2Code = "AT",
                ISO3Code = "AUT",
                IsEEA = true,
                Id = 14
            }; 

            Azerbaijan = new Country()
            {
                Name = "Azerbaijan",
                ISO2Code = "AZ",
                ISO3Code = "AZE",
                
                Id = 15
            };

            Bahamas = new Country()
            {
                Name = "Bahamas",
                ISO2Code = "BS",
                ISO3Code = "BHS",
                
                Id = 16
            };

            Bahrain = new Country()
            {
                Name = "Bahrain",
                ISO2Code = "BH",
                ISO3Code = "BHR",
                
                Id = 17
            };

            Bangladesh = new Country()
            {
                Name = "Bangladesh",
                ISO2Code = "BD",
                ISO3Code = "BGD",
                
                Id = 18
            };

            Barbados = new Country()
            {
                Name = "Barbados",
                ISO2Code = "BB",
                ISO3Code = "BRB",
                
                Id = 19
            };

            Belarus = new Country()
            {
                Name = "Belarus",
                ISO2Code = "BY",
                ISO3Code = "BLR",
                
                Id = 20
            };

            Belgium = new Country()
            {
                Name = "Belgium",
                ISO2Code = "BE",
                ISO3Code = "BEL",
                IsEEA = true,
                Id = 21
            };

            Belize = new Country()
            {
                Name = "Belize",
                ISO2Code = "BZ",
                ISO3Code = "BLZ",
                
                Id = 22
            };

            Benin = new Country()
            {
                Name = "Benin",
                ISO2Code = "BJ",
                ISO3Code = "BEN",
                
                Id = 23
            };

            Bermuda = new Country()
            {
                Name = "Bermuda",
                ISO2Code = "BM",
                ISO3Code = "BMU",
                
                Id = 24
            };

            Bhutan = new Country()
            {
                Name = "Bhutan",
                ISO2Code = "BT",
                ISO3Code = "BTN",
                
                Id = 25
            };

            // Name holds the long form shown here, not the field name. Equals compares Name as an
            // exact string, so a Country built with the Name Bolivia alone would not equal this
            // entry, even with the same BO and BOL codes.
            Bolivia = new Country()
            {
                Name = "Bolivia, Plurinational State of",
                ISO2Code = "BO",
                ISO3Code = "BOL",
                
                Id = 26
            };

            BonaireSintEustatiusAndSaba = new Country()
            {
                Name = "Bonaire, Sint Eustatius and Saba",
                ISO2Code = "BQ",
                ISO3Code = "BES",
                
                Id = 27
            };

            BosniaAndHerzegovina = new Country()
            {
                Name = "Bosnia and Herzegovina",
                ISO2Code = "BA",
                ISO3Code = "BIH",
                
                Id = 28
            };

            Botswana = new Country()
            {
                Name = "Botswana",
                ISO2Code = "BW",
                ISO3Code = "BWA",
                
                Id = 29
            };

            BouvetIsland = new Country()
            {
                Name = "Bouvet Island",
                ISO2Code = "BV",
                ISO3Code = "BVT",
                
                Id = 30
            };

            // Brazil is the first element of FormPFGeoExposureCountries, so GetById(31) and
            // GetByISO2 with BR match it on the first comparison. The same reference also sits in
            // FormPFAllCountries and AIFMDAllCountries, and the early match only saves scanning.
            Brazil = new Country()
            {
                Name = "Brazil",
                ISO2Code = "BR",
                ISO3Code = "BRA",
                
                Id = 31
            };

            BritishIndianOceanTerritory = new Country()
            {
                Name = "British Indian Ocean Territory",
                ISO2Code = "IO",
                ISO3Code = "IOT",
                
                Id = 32
            };

            BruneiDarussalam = new Country()
            {
                Name = "Brunei Darussalam",
                ISO2Code = "BN",
                ISO3Code = "BRN",
                
                Id = 33
            };

            Bulgaria = new Country()
            {
                Name = "Bulgaria",
                ISO2Code = "BG",
                ISO3Code = "BGR",
                IsEEA = true,
                Id = 34
            };

            BurkinaFaso = new Country()
            {
                Name = "Burkina Faso",
                ISO2Code = "BF",
                ISO3Code = "BFA",
                
                Id = 35
            };

            Burundi = new Country()
            {
                Name = "Burundi",
                ISO2Code = "BI",
                ISO3Code = "BDI",
                
                Id = 36
            };

            Cambodia = new Country()
            {
                Name = "Cambodia",
                ISO2Code = "KH",
                ISO3Code = "KHM",
                
                Id = 37
            };

            Cameroon = new Country()
            {
                Name = "Cameroon",
                ISO2Code = "CM",
                ISO3Code = "CMR",
                
                Id = 38
            };

            // Canada keeps its own entry, Id 39 with CA and CAN, alongside the twelve province
            // entries declared at the end. Those provinces are separate objects with their own Ids
            // and codes, and nothing in this class links them back to this entry.
            Canada = new Country()
            {
                Name = "Canada",
                ISO2Code = "CA",
                ISO3Code = "CAN",
                
                Id = 39
            };

            CapeVerde = new Country()
            {
                Name = "Cape Verde",
                ISO2Code = "CV",
                ISO3Code = "CPV",
                
                Id = 40
            };

            CaymanIslands = new Country()
            {
                Name = "Cayman Islands",
                ISO2Code = "KY",
                ISO3Code = "CYM",
                
                Id = 41
            };

            CentralAfricanRepublic = new Country()
            {
                Name = "Central African Republic",
                ISO2Code = "CF",
                ISO3Code = "CAF",
                
                Id = 42
            };

            Chad = new Country()
            {
                Name = "Chad",
                ISO2Code = "TD",
                ISO3Code = "TCD",
                
                Id = 43
            };

            Chile = new Country()
            {
                Name = "Chile",
                ISO2Code = "CL",
                ISO3Code = "CHL",
                
                Id = 44
            };

            // China has Id 45 and CN, while HongKong has Id 99 and HK. GetByISO2 with CN returns
            // this entry, never the combined ChinaAndHongKong one, whose code is CNHK.
            China = new Country()
            {
                Name = "China",
                ISO2Code = "CN",
                ISO3Code = "CHN",
                
                Id = 45
            };

            ChristmasIsland = new Country()
            {
                Name = "Christmas Island",
                ISO2Code = "CX",
                ISO3Code = "CXR",
                
                Id = 46
            };

            CocosKeelingIslands = new Country()
            {
                Name = "Cocos (Keeling) Islands",
                ISO2Code = "CC",
                ISO3Code = "CCK",
                
                Id = 47
            };

            Colombia = new Country()
            {
                Name = "Colombia",
                ISO2Code = "CO",
                ISO3Code = "COL",
                
                Id = 48
            };

            Comoros = new Country()
            {
                Name = "Comoros",
                ISO2Code = "KM",
                ISO3Code = "COM",
                
                Id = 49
            };

            Congo = new Country()
            {
                Name = "Congo",
                ISO2Code = "CG",
                ISO3Code = "COG",
                
                Id = 50
            };

            CongoDemocraticRepublic = new Country()
            {
                Name = "Congo, the Democratic Republic of the",
                ISO2Code = "CD",
                ISO3Code = "COD",
                
                Id = 51
            };

            CookIslands = new Country()
            {
                Name = "Cook Islands",
                ISO2Code = "CK",
                ISO3Code = "COK",
                
                Id = 52
            };

            CostaRica = new Country()
            {
                Name = "Costa Rica",
                ISO2Code = "CR",
                ISO3Code = "CRI",
                
                Id = 53
            };

            // The Name contains the non-ASCII letter ô. Equals compares strings exactly, so a Name
            // spelled with a plain o would not match this entry.
            CotedIvoire = new Country()
            {
                Name = "Côte d'Ivoire",
                ISO2Code = "CI",
                ISO3Code = "CIV",
                
                Id = 54
            };

            // Croatia sets IsEEA = true and has Id 55. It appears in both FormPFAllCountries and
            // AIFMDAllCountries, so GetById(55) finds it in the second array searched.
            Croatia = new Country()
            {
                Name = "Croatia",
                ISO2Code = "HR",
                ISO3Code = "HRV",
                IsEEA = true,
                
                Id = 55
            };

            Cuba = new Country()
            {
                Name = "Cuba",
                ISO2Code = "CU",
                ISO3Code = "CUB",
                
                Id = 56
            };

            // Curaçao, with Id 57 and CW, is held only in AIFMDAllCountries. FormPFAllCountries
            // lists Netherlands and NetherlandsAntilles but not this entry, so enumerating that
            // array never yields it. Lookups reach it only after both other arrays fail.
            Curaçao = new Country()
            {
                Name = "Curaçao",
                ISO2Code = "CW",
                ISO3Code = "CUW",
                
                Id = 57
            };

            Cyprus = new Country()
            {
                Name = "Cyprus",
                ISO2Code = "CY",
                ISO3Code = "CYP",
                IsEEA = true,
                Id = 58
            };

            CzechRepublic = new Country()
            {
                Name = "Czech Republic",
                ISO2Code = "CZ",
                ISO3Code = "CZE",
                IsEEA = true,
                Id = 59
            };

            Denmark = new Country()
            {
                Name = "Denmark",
                ISO2Code = "DK",
                ISO3Code = "DNK",
                IsEEA = true,
                Id = 60
            };

            Djibouti = new Country()
            {
                Name = "Djibouti",
                ISO2Code = "DJ",
                ISO3Code = "DJI",
                
                Id = 61
            };

            Dominica = new Country()
            {
                Name = "Dominica",
                ISO2Code = "DM",
                ISO3Code = "DMA",
                
                Id = 62
            };

            DominicanRepublic = new Country()
            {
                Name = "Dominican Republic",
                ISO2Code = "DO",
                ISO3Code = "DOM",
                
                Id = 63
            };

            Ecuador = new Country()
            {
                Name = "Ecuador",
                ISO2Code = "EC",
                ISO3Code = "ECU",
                
                Id = 64
            };

            Egypt = new Country()
            {
                Name = "Egypt",
                ISO2Code = "EG",
                ISO3Code = "EGY",
                
                Id = 65
            };

            ElSalvador = new Country()
            {
                Name = "El Salvador",
                ISO2Code = "SV",
                ISO3Code = "SLV",
                
                Id = 66
            };

            EquatorialGuinea = new Country()
            {
                Name = "Equatorial Guinea",
                ISO2Code = "GQ",
                ISO3Code = "GNQ",
                
                Id = 67
            };

            Eritrea = new Country()
            {
                Name = "Eritrea",
                ISO2Code = "ER",
                ISO3Code = "ERI",
                
                Id = 68
            };

            Estonia = new Country()
            {
                Name = "Estonia",
                ISO2Code = "EE",
                ISO3Code = "EST",
                IsEEA = true,
                Id = 69
            };

            Ethiopia = new Country()
            {
                Name = "Ethiopia",
                ISO2Code = "ET",
                ISO3Code = "ETH",
                
                Id = 70
            };

            FalklandIslandsMalvinas = new Country()
            {
                Name = "Falkland Islands (Malvinas)",
                ISO2Code = "FK",
                ISO3Code = "FLK",
                
                Id = 71
            };

            FaroeIslands = new Country()
            {
                Name = "Faroe Islands",
                ISO2Code = "FO",
                ISO3Code = "FRO",
                
                Id = 72
            };

            Fiji = new Country()
            {
                Name = "Fiji",
                ISO2Code = "FJ",
                ISO3Code = "FJI",
                
                Id = 73
            };

            Finland = new Country()
            {
                Name = "Finland",
                ISO2Code = "FI",
                ISO3Code = "FIN",
                IsEEA = true,
                Id = 74
            };

            France = new Country()
            {
                Name = "France",
                ISO2Code = "FR",
                ISO3Code = "FRA",
                IsEEA = true,
                Id = 75
            };

            FrenchGuiana = new Country()
            {
                Name = "French Guiana",
                ISO2Code = "GF",
                ISO3Code = "GUF",
                
                Id = 76
            };

            FrenchPolynesia = new Country()
            {
                Name = "French Polynesia",
                ISO2Code = "PF",
                ISO3Code = "PYF",
                
                Id = 77
            };

            FrenchSouthernTerritories = new Country()
            {
                Name = "French Southern Territories",
                ISO2Code = "TF",
                ISO3Code = "ATF",
                
                Id = 78
            };

            Gabon = new Country()
            {
                Name = "Gabon",
                ISO2Code = "GA",
                ISO3Code = "GAB",
                
                Id = 79
            };

            Gambia = new Country()
            {
                Name = "Gambia",
                ISO2Code = "GM",
                ISO3Code = "GMB",
                
                Id = 80
            };

            Georgia = new Country()
            {
                Name = "Georgia",
                ISO2Code = "GE",
                ISO3Code = "GEO",
                
                Id = 81
            };

            // Germany is DE and DEU, codes that share no leading letter with its Name.
            // GetByISO2("DE") returns this entry, while GetByISO2("GE") returns Georgia.
            Germany = new Country()
            {
                Name = "Germany",
                ISO2Code = "DE",
                ISO3Code = "DEU",
                IsEEA = true,
                Id = 82
            };


            Ghana = new Country()
            {
                Name = "Ghana",
                ISO2Code = "GH",
                ISO3Code = "GHA",
                
                Id = 83
            };

            Gibraltar = new Country()
            {
                Name = "Gibraltar",
                ISO2Code = "GI",
                ISO3Code = "GIB",
                
                Id = 84
            };

            Greece = new Country()
            {
                Name = "Greece",
                ISO2Code = "GR",
                ISO3Code = "GRC",
                IsEEA = true,
                Id = 85
            };

            Greenland = new Country()
            {
                Name = "Greenland",
                ISO2Code = "GL",
                ISO3Code = "GRL",
                
                Id = 86
            };

            Grenada = new Country()
            {
                Name = "Grenada",
                ISO2Code = "GD",
                ISO3Code = "GRD",
                
                Id = 87
            };

            Guadeloupe = new Country()
            {
                Name = "Guadeloupe",
                ISO2Code = "GP",
                ISO3Code = "GLP",
                
                Id = 88
            };

            Guam = new Country()
            {
                Name = "Guam",
                ISO2Code = "GU",
                ISO3Code = "GUM",
                
                Id = 89
            };

            Guatemala = new Country()
            {
                Name = "Guatemala",
                ISO2Code = "GT",
                ISO3Code = "GTM",
                
                Id = 90
            };

            // Guernsey opens FormPFAllCountries, ahead of the otherwise roughly alphabetical run,
            // together with IsleOfMan, Jersey, Montenegro, UnitedStates and Other. Array position
            // affects only how soon a lookup finds an entry, not which entry it returns.
            Guernsey = new Country()
            {
                Name = "Guernsey",
                ISO2Code = "GG",
                ISO3Code = "GGY",
                
                Id = 91
            };

            Guinea = new Country()
            {
                Name = "Guinea",
                ISO2Code = "GN",
                ISO3Code = "GIN",
                
                Id = 92
            };

            GuineaBissau = new Country()
            {
                Name = "Guinea-Bissau",
                ISO2Code = "GW",
                ISO3Code = "GNB",
                
                Id = 93
            };

            Guyana = new Country()
            {
                Name = "Guyana",
                ISO2Code = "GY",
                ISO3Code = "GUY",
                
                Id = 94
            };

            Haiti = new Country()
            {
                Name = "Haiti",
                ISO2Code = "HT",
                ISO3Code = "HTI",
                
                Id = 95
            };

            HeardIslandAndMcDonaldIslands = new Country()
            {
                Name = "Heard Island and McDonald Islands",
                ISO2Code = "HM",
                ISO3Code = "HMD",
                
                Id = 96
            };

            // The field is named Vatican, but its Name begins with Holy See. It is placed, and
            // numbered 97, between HeardIslandAndMcDonaldIslands and Honduras, in line with that
            // Name.
            Vatican = new Country()
            {
                Name = "Holy See (Vatican City State)",
                ISO2Code = "VA",
                ISO3Code = "VAT",
                
                Id = 97
            };

            Honduras = new Country()
            {
                Name = "Honduras",
                ISO2Code = "HN",
                ISO3Code = "HND",
                
                Id = 98
            };

            HongKong = new Country()
            {
                Name = "Hong Kong",
                ISO2Code = "HK",
                ISO3Code = "HKG",
                
                Id = 99
            };

            Hungary = new Country()
            {
                Name = "Hungary",
                ISO2Code = "HU",
                ISO3Code = "HUN",
                IsEEA = true,
                Id = 100
            };

            // Iceland sets IsEEA = true. The flag is stored per entry, so each value comes only
            // from its own initializer, and no code here derives it from any grouping of entries.
            Iceland = new Country()
            {
                Name = "Iceland",
                ISO2Code = "IS",
                ISO3Code = "ISL",
                IsEEA = true,
                Id = 101
            };

            // India, like Brazil, Japan, RussianFederation and UnitedStates, is in
            // FormPFGeoExposureCountries, so lookups for it stop inside the first, six-element
            // array. India is the third element there.
            India = new Country()
            {
                Name = "India",
                ISO2Code = "IN",
                ISO3Code = "IND",
                
                Id = 102
            };

            Indonesia = new Country()
            {
                Name = "Indonesia",
                ISO2Code = "ID",
                ISO3Code = "IDN",
                
                Id = 103
            };

            Iran = new Country()
            {
                Name = "Iran, Islamic Republic of",
                ISO2Code = "IR",
                ISO3Code = "IRN",
                
                Id = 104
            };

            Iraq = new Country()
            {
                Name = "Iraq",
                ISO2Code = "IQ",
                ISO3Code = "IRQ",
                
                Id = 105
            };

            Ireland = new Country()
            {
                Name = "Ireland",
                ISO2Code = "IE",
                ISO3Code = "IRL",
                IsEEA = true,
                Id = 106
            };

            IsleOfMan = new Country()
            {
                Name = "Isle of Man",
                ISO2Code = "IM",
                ISO3Code = "IMN",
                
                Id = 107
            };

            Israel = new Country()
            {
                Name = "Israel",
                ISO2Code = "IL",
                ISO3Code = "ISR",
                
                Id = 108
            };

            Italy = new Country()
            {
                Name = "Italy",
                ISO2Code = "IT",
                ISO3Code = "ITA",
                IsEEA = true,
                Id = 109
            };

            Jamaica = new Country()
            {
                Name = "Jamaica",
                ISO2Code = "JM",
                ISO3Code = "JAM",
                
                Id = 110
            };

            Japan = new Country()
            {
                Name = "Japan",
                ISO2Code = "JP",
                ISO3Code = "JPN",
                
                Id = 111
            };

            Jersey = new Country()
            {
                Name = "Jersey",
                ISO2Code = "JE",
                ISO3Code = "JEY",
                
                Id = 112
            };

            Jordan = new Country()
            {
                Name = "Jordan",
                ISO2Code = "JO",
                ISO3Code = "JOR",
                
                Id = 113
            };

            Kazakhstan = new Country()
            {
                Name = "Kazakhstan",
                ISO2Code = "KZ",
                ISO3Code = "KAZ",
                
                Id = 114
            };

            Kenya = new Country()
            {
                Name = "Kenya",
                ISO2Code = "KE",
                ISO3Code = "KEN",
                
                Id = 115
            };

            Kiribati = new Country()
            {
                Name = "Kiribati",
                ISO2Code = "KI",
                ISO3Code = "KIR",
                
                Id = 116
            };

            // Both Korea entries have Names beginning with Korea. They sit between Kiribati and
            // Kuwait with consecutive Ids 117 and 118, placed and numbered in line with those
            // Names.
            NorthKorea = new Country()
            {
                Name = "Korea, Democratic People's Republic of",
                ISO2Code = "KP",
                ISO3Code = "PRK",
                
                Id = 117
            };

            SouthKorea = new Country()
            {
                Name = "Korea, Republic of",
                ISO2Code = "KR",
                ISO3Code = "KOR",
                
                Id = 118
            };

            Kuwait = new Country()
            {
                Name = "Kuwait",
                ISO2Code = "KW",
                ISO3Code = "KWT",
                
                Id = 119
            };

            Kyrgyzstan = new Country()
            {
                Name = "Kyrgyzstan",
                ISO2Code = "KG",
                ISO3Code = "KGZ",
                
                Id = 120
            };

            LaoPeoplesDemocraticRepublic = new Country()
            {
                Name = "Lao People's Democratic Republic",
                ISO2Code = "LA",
                ISO3Code = "LAO",
                
                Id = 121
            };

            Latvia = new Country()
            {
                Name = "Latvia",
                ISO2Code = "LV",
                ISO3Code = "LVA",
                IsEEA = true,
                Id = 122
            };

            Lebanon = new Country()
            {
                Name = "Lebanon",
                ISO2Code = "LB",
                ISO3Code = "LBN",
                
                Id = 123
            };

            Lesotho = new Country()
            {
                Name = "Lesotho",
                ISO2Code = "LS",
                ISO3Code = "LSO",
                
                Id = 124
            };

            Liberia = new Country()
            {
                Name = "Liberia",
                ISO2Code = "LR",
                ISO3Code = "LBR",
                
                Id = 125
            };

            Libya = new Country()
            {
                Name = "Libya",
                ISO2Code = "LY",
                ISO3Code = "LBY",
                
                Id = 126
            };

            Liechtenstein = new Country()
            {
                Name = "Liechtenstein",
                ISO2Code = "LI",
                ISO3Code = "LIE",
                IsEEA = true,
                Id = 127
            };

            Lithuania = new Country()
            {
                Name = "Lithuania",
                ISO2Code = "LT",
                ISO3Code = "LTU",
                IsEEA = true,
                Id = 128
            };

            Luxembourg = new Country()
            {
                Name = "Luxembourg",
                ISO2Code = "LU",
                ISO3Code = "LUX",
                IsEEA = true,
                Id = 129
            };

            Macao = new Country()
            {
                Name = "Macao",
                ISO2Code = "MO",
                ISO3Code = "MAC",
                
                Id = 130
            };

            // Macedonia takes Id 140 straight after Macao at 130, so Ids 131 to 139 belong to no
            // entry. GetById(135) therefore scans all three arrays and returns null. From here the
            // Ids run consecutively again up to 273.
            Macedonia = new Country()
            {
                Name = "Macedonia, the former Yugoslav Republic of",
                ISO2Code = "MK",
                ISO3Code = "MKD",
                
                Id = 140
            };

            Madagascar = new Country()
            {
                Name = "Madagascar",
                ISO2Code = "MG",
                ISO3Code = "MDG",
                
                Id = 141
            };

            Malawi = new Country()
            {
                Name = "Malawi",
                ISO2Code = "MW",
                ISO3Code = "MWI",
                
                Id = 142
            };

            Malaysia = new Country()
            {
                Name = "Malaysia",
                ISO2Code = "MY",
                ISO3Code = "MYS",
                
                Id = 143
            };

            Maldives = new Country()
            {
                Name = "Maldives",
                ISO2Code = "MV",
                ISO3Code = "MDV",
                
                Id = 144
            };

            Mali = new Country()
            {
                Name = "Mali",
                ISO2Code = "ML",
                ISO3Code = "MLI",
                
                Id = 145
            };

            Malta = new Country()
            {
                Name = "Malta",
                ISO2Code = "MT",
                ISO3Code = "MLT",
                IsEEA = true,
                Id = 146
            };

            MarshallIslands = new Country()
            {
                Name = "Marshall Islands",
                ISO2Code = "MH",
                ISO3Code = "MHL",
                
                Id = 147
            };

            Martinique = new Country()
            {
                Name = "Martinique",
                ISO2Code = "MQ",
                ISO3Code = "MTQ",
                
                Id = 148
            };

            Mauritania = new Country()
            {
                Name = "Mauritania",
                ISO2Code = "MR",
                ISO3Code = "MRT",
                
                Id = 149
            };

            Mauritius = new Country()
            {
                Name = "Mauritius",
                ISO2Code = "MU",
                ISO3Code = "MUS",
                
                Id = 150
            };

            // Mayotte's two-letter code is YT, while CanadaYukon uses YTC. GetByISO2 compares
            // whole strings, so YT never matches the Yukon entry, and YTC never matches this one.
            Mayotte = new Country()
            {
                Name = "Mayotte",
                ISO2Code = "YT",
                ISO3Code = "MYT",
                
                Id = 151
            };

            Mexico = new Country()
            {
                Name = "Mexico",
                ISO2Code = "MX",
                ISO3Code = "MEX",
                
                Id = 152
            };

            Micronesia = new Country()
            {
                Name = "Micronesia, Federated States of",
                ISO2Code = "FM",
                ISO3Code = "FSM",
                
                Id = 153
            };

            Moldova = new Country()
            {
                Name = "Moldova, Republic of",
                ISO2Code = "MD",
                ISO3Code = "MDA",
                
                Id = 154
            };

            Monaco = new Country()
            {
                Name = "Monaco",
                ISO2Code = "MC",
                ISO3Code = "MCO",
                
                Id = 155
            };

            Mongolia = new Country()
            {
                Name = "Mongolia",
                ISO2Code = "MN",
                ISO3Code = "MNG",
                
                Id = 156
            };

            // Montenegro, Id 157, appears near the head of FormPFAllCountries rather than in its
            // alphabetical place. That array also holds SerbiaAndMontenegro but not Serbia.
            // AIFMDAllCountries holds Serbia and Montenegro but not the combined entry.
            Montenegro = new Country()
            {
                Name = "Montenegro",
                ISO2Code = "ME",
                ISO3Code = "MNE",
                
                Id = 157
            };

            Montserrat = new Country()
            {
                Name = "Montserrat",
                ISO2Code = "MS",
                ISO3Code = "MSR",
                
                Id = 158
            };

            Morocco = new Country()
            {
                Name = "Morocco",
                ISO2Code = "MA",
                ISO3Code = "MAR",
                
                Id = 159
            };

            Mozambique = new Country()
            {
                Name = "Mozambique",
                ISO2Code = "MZ",
                ISO3Code = "MOZ",
                
                Id = 160
            };

            // In FormPFAllCountries, Myanmar is placed between BurkinaFaso and Burundi, and Timor
            // between DominicanRepublic and Ecuador, not where their Names would sort. Lookups are
            // linear scans, so this placement changes only scan length, never results.
            Myanmar = new Country()
            {
                Name = "Myanmar",
                ISO2Code = "MM",
                ISO3Code = "MMR",
                
                Id = 161
            };

            Namibia = new Country()
            {
                Name = "Namibia",
                ISO2Code = "NA",
                ISO3Code = "NAM",
                
                Id = 162
            };

            Nauru = new Country()
            {
                Name = "Nauru",
                ISO2Code = "NR",
                ISO3Code = "NRU",
                
                Id = 163
            };

            Nepal = new Country()
            {
                Name = "Nepal",
                ISO2Code = "NP",
                ISO3Code = "NPL",
                
                Id = 164
            };

            Netherlands = new Country()
            {
                Name = "Netherlands",
                ISO2Code = "NL",
                ISO3Code = "NLD",
                IsEEA = true,
                Id = 165
            };

            NewCaledonia = new Country()
            {
                Name = "New Caledonia",
                ISO2Code = "NC",
                ISO3Code = "NCL",
                
                Id = 166
            };

            NewZealand = new Country()
            {
                Name = "New Zealand",
                ISO2Code = "NZ",
                ISO3Code = "NZL",
                
                Id = 167
            };

            Nicaragua = new Country()
            {
                Name = "Nicaragua",
                ISO2Code = "NI",
                ISO3Code = "NIC",
                
                Id = 168
            };

            Niger = new Country()
            {
                Name = "Niger",
                ISO2Code = "NE",
                ISO3Code = "NER",
                
                Id = 169
            };

            Nigeria = new Country()
            {
                Name = "Nigeria",
                ISO2Code = "NG",
                ISO3Code = "NGA",
                
                Id = 170
            };

            Niue = new Country()
            {
                Name = "Niue",
                ISO2Code = "NU",
                ISO3Code = "NIU",
                
                Id = 171
            };

            NorfolkIsland = new Country()
            {
                Name = "Norfolk Island",
                ISO2Code = "NF",
                ISO3Code = "NFK",
                
                Id = 172
            };

            NorthernMarianaIslands = new Country()
            {
                Name = "Northern Mariana Islands",
                ISO2Code = "MP",
                ISO3Code = "MNP",
                
                Id = 173
            };

            Norway = new Country()
            {
                Name = "Norway",
                ISO2Code = "NO",
                ISO3Code = "NOR",
                IsEEA = true,
                Id = 174
            };

            Oman = new Country()
            {
                Name = "Oman",
                ISO2Code = "OM",
                ISO3Code = "OMN",
                
                Id = 175
            };

            Pakistan = new Country()
            {
                Name = "Pakistan",
                ISO2Code = "PK",
                ISO3Code = "PAK",
                
                Id = 176
            };

            Palau = new Country()
            {
                Name = "Palau",
                ISO2Code = "PW",
                ISO3Code = "PLW",
                
                Id = 177
            };

            // Palestine is regular but held only in AIFMDAllCountries. Enumerating
            // FormPFAllCountries never yields an element with Id 178 or code PS, though
            // GetById(178) and GetByISO2("PS") still find it.
            Palestine = new Country()
            {
                Name = "Palestine, State of",
                ISO2Code = "PS",
                ISO3Code = "PSE",
                
                Id = 178
            };

            Panama = new Country()
            {
                Name = "Panama",
                ISO2Code = "PA",
                ISO3Code = "PAN",
                
                Id = 179
            };

            PapuaNewGuinea = new Country()
            {
                Name = "Papua New Guinea",
                ISO2Code = "PG",
                ISO3Code = "PNG",
                
                Id = 180
            };

            Paraguay = new Country()
            {
                Name = "Paraguay",
                ISO2Code = "PY",
                ISO3Code = "PRY",
                
                Id = 181
            };

            Peru = new Country()
            {
                Name = "Peru",
                ISO2Code = "PE",
                ISO3Code = "PER",
                
                Id = 182
            };

            Philippines = new Country()
            {
                Name = "Philippines",
                ISO2Code = "PH",
                ISO3Code = "PHL",
                
                Id = 183
            };

            Pitcairn = new Country()
            {
                Name = "Pitcairn",
                ISO2Code = "PN",
                ISO3Code = "PCN",
                
                Id = 184
            };

            Poland = new Country()
            {
                Name = "Poland",
                ISO2Code = "PL",
                ISO3Code = "POL",
                IsEEA = true,
                Id = 185
            };

            Portugal = new Country()
            {
                Name = "Portugal",
                ISO2Code = "PT",
                ISO3Code = "PRT",
                IsEEA = true,
                Id = 186
            };

            // PuertoRico, Id 187, is likewise missing from FormPFAllCountries. It is reached only
            // in the last array searched, after 253 failed comparisons.
            PuertoRico = new Country()
            {
                Name = "Puerto Rico",
                ISO2Code = "PR",
                ISO3Code = "PRI",
                
                Id = 187
            };

            Qatar = new Country()
            {
                Name = "Qatar",
                ISO2Code = "QA",
                ISO3Code = "QAT",
                
                Id = 188
            };

            Reunion = new Country()
            {
                Name = "Reunion",
                ISO2Code = "RE",
                ISO3Code = "REU",
                
                Id = 189
            };

            Romania = new Country()
            {
                Name = "Romania",
                ISO2Code = "RO",
                ISO3Code = "ROU",
                IsEEA = true,
                Id = 190
            };

            // RussianFederation is the fifth element of FormPFGeoExposureCountries, so
            // GetByISO2("RU") matches it after four failed comparisons, without touching the other
            // two arrays.
            RussianFederation = new Country()
            {
                Name = "Russian Federation",
                ISO2Code = "RU",
                ISO3Code = "RUS",
                
                Id = 191
            };

            Rwanda = new Country()
            {
                Name = "Rwanda",
                ISO2Code = "RW",
                ISO3Code = "RWA",
                
                Id = 192
            };

            SaintBarthelemy = new Country()
            {
                Name = "Saint Barthelemy",
                ISO2Code = "BL",
                ISO3Code = "BLM",
                
                Id = 193
            };

            SaintHelenaAscensionAndTristanDaCunha = new Country()
            {
                Name = "Saint Helena, Ascension and Tristan da Cunha",
                ISO2Code = "SH",
                ISO3Code = "SHN",
                
                Id = 194
            };

            SaintKittsAndNevis = new Country()
            {
                Name = "Saint Kitts and Nevis",
                ISO2Code = "KN",
                ISO3Code = "KNA",
                
                Id = 195
            };

            SaintLucia = new Country()
            {
                Name = "Saint Lucia",
                ISO2Code = "LC",
                ISO3Code = "LCA",
                
                Id = 196
            };

            // SaintMartin (MF, Id 197) and SintMaarten (SX, Id 209) are distinct entries with
            // different Names and codes. Both appear only in AIFMDAllCountries.
            SaintMartin = new Country()
            {
                Name = "Saint Martin (French part)",
                ISO2Code = "MF",
                ISO3Code = "MAF",
                
                Id = 197
            };

            SaintPierreAndMiquelon = new Country()
            {
                Name = "Saint Pierre and Miquelon",
                ISO2Code = "PM",
                ISO3Code = "SPM",
                
                Id = 198
            };

            SaintVincentAndTheGrenadines = new Country()
            {
                Name = "Saint Vincent and the Grenadines",
                ISO2Code = "VC",
                ISO3Code = "VCT",
                
                Id = 199
            };

            Samoa = new Country()
            {
                Name = "Samoa",
                ISO2Code = "WS",
                ISO3Code = "WSM",
                
                Id = 200
            };

            SanMarino = new Country()
            {
                Name = "San Marino",
                ISO2Code = "SM",
                ISO3Code = "SMR",
                
                Id = 201
            };

            SaoTomeAndPrincipe = new Country()
            {
                Name = "Sao Tome and Principe",
                ISO2Code = "ST",
                ISO3Code = "STP",
                
                Id = 202
            };

            SaudiArabia = new Country()
            {
                Name = "Saudi Arabia",
                ISO2Code = "SA",
                ISO3Code = "SAU",
                
                Id = 203
            };

            Senegal = new Country()
            {
                Name = "Senegal",
                ISO2Code = "SN",
                ISO3Code = "SEN",
                
                Id = 204
            };

            // Serbia is RS and SRB. The combined SerbiaAndMontenegro entry stores SCG in both code
            // properties. The two are different objects and never equal under Equals.
            Serbia = new Country()
            {
                Name = "Serbia",
                ISO2Code = "RS",
                ISO3Code = "SRB",
                
                Id = 205
            };

            Seychelles = new Country()
            {
                Name = "Seychelles",
                ISO2Code = "SC",
                ISO3Code = "SYC",
                
                Id = 206
            };

            SierraLeone = new Country()
            {
                Name = "Sierra Leone",
                ISO2Code = "SL",
                ISO3Code = "SLE",
                
                Id = 207
            };

            Singapore = new Country()
            {
                Name = "Singapore",
                ISO2Code = "SG",
                ISO3Code = "SGP",
                
                Id = 208
            };

            SintMaarten = new Country()
            {
                Name = "Sint Maarten (Dutch part)",
                ISO2Code = "SX",
                ISO3Code = "SXM",
                
                Id = 209
            };

            Slovakia = new Country()
            {
                Name = "Slovakia",
                ISO2Code = "SK",
                ISO3Code = "SVK",
                IsEEA = true,
                Id = 210
            };

            Slovenia = new Country()
            {
                Name = "Slovenia",
                ISO2Code = "SI",
                ISO3Code = "SVN",
                IsEEA = true,
                Id = 211
            };

            SolomonIslands = new Country()
            {
                Name = "Solomon Islands",
                ISO2Code = "SB",
                ISO3Code = "SLB",
                
                Id = 212
            };

            Somalia = new Country()
            {
                Name = "Somalia",
                ISO2Code = "SO",
                ISO3Code = "SOM",
                
                Id = 213
            };

            SouthAfrica = new Country()
            {
                Name = "South Africa",
                ISO2Code = "ZA",
                ISO3Code = "ZAF",
                
                Id = 214
            };

            SouthGeorgiaAndTheSouthSandwichIslands = new Country()
            {
                Name = "South Georgia and the South Sandwich Islands",
                ISO2Code = "GS",
                ISO3Code = "SGS",
                
                Id = 215
            };

            // SouthSudan (SS, Id 216) and Sudan (SD, Id 219) are separate entries. Only Sudan is
            // in FormPFAllCountries.
            SouthSudan = new Country()
            {
                Name = "South Sudan",
                ISO2Code = "SS",
                ISO3Code = "SSD",
                
                Id = 216
            };

            Spain = new Country()
            {
                Name = "Spain",
                ISO2Code = "ES",
                ISO3Code = "ESP",
                IsEEA = true,
                Id = 217
            };

            SriLanka = new Country()
            {
                Name = "Sri Lanka",
                ISO2Code = "LK",
                ISO3Code = "LKA",
                
                Id = 218
            };

            Sudan = new Country()
            {
                Name = "Sudan",
                ISO2Code = "SD",
                ISO3Code = "SDN",
                
                Id = 219
            };

            Suriname = new Country()
            {
                Name = "Suriname",
                ISO2Code = "SR",
                ISO3Code = "SUR",
                
                Id = 220
            };

            SvalbardAndJanMayen = new Country()
            {
                Name = "Svalbard and Jan Mayen",
                ISO2Code = "SJ",
                ISO3Code = "SJM",
                
                Id = 221
            };

            Swaziland = new Country()
            {
                Name = "Swaziland",
                ISO2Code = "SZ",
                ISO3Code = "SWZ",
                
                Id = 222
            };

            Sweden = new Country()
            {
                Name = "Sweden",
                ISO2Code = "SE",
                ISO3Code = "SWE",
                IsEEA = true,
                Id = 223
            };

            // Switzerland omits IsEEA, so it reads false, while neighbouring entries such as
            // Sweden set it. The value is exactly what each initializer states.
            Switzerland = new Country()
            {
                Name = "Switzerland",
                ISO2Code = "CH",
                ISO3Code = "CHE",
                
                Id = 224
            };

            SyrianArabRepublic = new Country()
            {
                Name = "Syrian Arab Republic",
                ISO2Code = "SY",
                ISO3Code = "SYR",
                
                Id = 225
            };

            Taiwan = new Country()
            {
                Name = "Taiwan, Province of China",
                ISO2Code = "TW",
                ISO3Code = "TWN",
                
                Id = 226
            };

            Tajikistan = new Country()
            {
                Name = "Tajikistan",
                ISO2Code = "TJ",
                ISO3Code = "TJK",
                
                Id = 227
            };

            Tanzania = new Country()
            {
                Name = "Tanzania, United Republic of",
                ISO2Code = "TZ",
                ISO3Code = "TZA",
                
                Id = 228
            };

            Thailand = new Country()
            {
                Name = "Thailand",
                ISO2Code = "TH",
                ISO3Code = "THA",
                
                Id = 229
            };

            Timor = new Country()
            {
                Name = "Timor-Leste",
                ISO2Code = "TL",
                ISO3Code = "TLS",
                
                Id = 230
            };

            Togo = new Country()
            {
                Name = "Togo",
                ISO2Code = "TG",
                ISO3Code = "TGO",
                
                Id = 231
            };

            Tokelau = new Country()
            {
                Name = "Tokelau",
                ISO2Code = "TK",
                ISO3Code = "TKL",
                
                Id = 232
            };

            Tonga = new Country()
            {
                Name = "Tonga",
                ISO2Code = "TO",
                ISO3Code = "TON",
                
                Id = 233
            };

            TrinidadAndTobago = new Country()
            {
                Name = "Trinidad and Tobago",
                ISO2Code = "TT",
                ISO3Code = "TTO",
                
                Id = 234
            };

            Tunisia = new Country()
            {
                Name = "Tunisia",
                ISO2Code = "TN",
                ISO3Code = "TUN",
                
                Id = 235
            };

            Turkey = new Country()
            {
                Name = "Turkey",
                ISO2Code = "TR",
                ISO3Code = "TUR",
                
                Id = 236
            };

            Turkmenistan = new Country()
            {
                Name = "Turkmenistan",
                ISO2Code = "TM",
                ISO3Code = "TKM",
                
                Id = 237
            };

            TurksAndCaicosIslands = new Country()
            {
                Name = "Turks and Caicos Islands",
                ISO2Code = "TC",
                ISO3Code = "TCA",
                
                Id = 238
            };

            Tuvalu = new Country()
            {
                Name = "Tuvalu",
                ISO2Code = "TV",
                ISO3Code = "TUV",
                
                Id = 239
            };

            Uganda = new Country()
            {
                Name = "Uganda",
                ISO2Code = "UG",
                ISO3Code = "UGA",
                
                Id = 240
            };

            Ukraine = new Country()
            {
                Name = "Ukraine",
                ISO2Code = "UA",
                ISO3Code = "UKR",
                
                Id = 241
            };

            UnitedArabEmirates = new Country()
            {
                Name = "United Arab Emirates",
                ISO2Code = "AE",
                ISO3Code = "ARE",
                
                Id = 242
            };

            // The two-letter code is GB, not UK, and lookup compares codes exactly.
            // GetByISO2("UK") returns null, while GetByISO2("GB") returns this instance. This
            // entry also sets IsEEA = true.
            UnitedKingdom = new Country()
            {
                Name = "United Kingdom",
                ISO2Code = "GB",
                ISO3Code = "GBR",
                IsEEA = true,
                Id = 243
            };

            // UnitedStates is the last element of FormPFGeoExposureCountries and the fifth of
            // FormPFAllCountries. GetById(244) matches it on the sixth comparison, inside the
            // first array searched.
            UnitedStates = new Country()
            {
                Name = "United States",
                ISO2Code = "US",
                ISO3Code = "USA",
                
                Id = 244
            };

            UnitedStatesMinorOutlyingIslands = new Country()
            {
                Name = "United States Minor Outlying Islands",
                ISO2Code = "UM",
                ISO3Code = "UMI",
                
                Id = 245
            };

            Uruguay = new Country()
            {
                Name = "Uruguay",
                ISO2Code = "UY",
                ISO3Code = "URY",
                
                Id = 246
            };

            Uzbekistan = new Country()
            {
                Name = "Uzbekistan",
                ISO2Code = "UZ",
                ISO3Code = "UZB",
                
                Id = 247
            };

            Vanuatu = new Country()
            {
                Name = "Vanuatu",
                ISO2Code = "VU",
                ISO3Code = "VUT",
                
                Id = 248
            };

            Venezuela = new Country()
            {
                Name = "Venezuela, Bolivarian Republic of",
                ISO2Code = "VE",
                ISO3Code = "VEN",
                
                Id = 249
            };

            VietNam = new Country()
            {
                Name = "Viet Nam",
                ISO2Code = "VN",
                ISO3Code = "VNM",
                
                Id = 250
            };

            VirginIslandsBritish = new Country()
            {
                Name = "Virgin Islands, British",
                ISO2Code = "VG",
                ISO3Code = "VGB",
                
                Id = 251
            };

            // VirginIslandsUS (VI) is only in AIFMDAllCountries. VirginIslandsBritish (VG) is also
            // in FormPFAllCountries, where it is placed next to CanadaBritishColumbia.
            VirginIslandsUS = new Country()
            {
                Name = "Virgin Islands, U.S.",
                ISO2Code = "VI",
                ISO3Code = "VIR",
                
                Id = 252
            };

            WallisAndFutuna = new Country()
            {
                Name = "Wallis and Futuna",
                ISO2Code = "WF",
                ISO3Code = "WLF",
                
                Id = 253
            };

            WesternSahara = new Country()
            {
                Name = "Western Sahara",
                ISO2Code = "EH",
                ISO3Code = "ESH",
                
                Id = 254
            };

            Yemen = new Country()
            {
                Name = "Yemen",
                ISO2Code = "YE",
                ISO3Code = "YEM",
                
                Id = 255
            };

            Zambia = new Country()
            {
                Name = "Zambia",
                ISO2Code = "ZM",
                ISO3Code = "ZMB",
                
                Id = 256
            };

            // Zimbabwe, Id 257, is the last regular entry and the last element of
            // AIFMDAllCountries. Every initializer after it uses codes longer than two characters.
            Zimbabwe= new Country()
            {
                Name = "Zimbabwe",
                ISO2Code = "ZW",
                ISO3Code = "ZWE",
                
                Id = 257
            };

            // ChinaAndHongKong puts the four-character CNHK in both code properties. It is held
            // only in FormPFGeoExposureCountries, as that array's second element. Any code that
            // expects ISO2Code to be two characters gets four for this entry.
            ChinaAndHongKong = new Country()
            {
                Name = "China (including Hong Kong)",
                ISO2Code = "CNHK",
                ISO3Code = "CNHK",
                
                Id = 258
            };

            // Other uses NON for both codes and Id 259, and it is held only in FormPFAllCountries,
            // at the sixth position. GetByISO2("NON") therefore matches after 6 + 5 = 11 failed
            // comparisons.
            Other = new Country()
            {
                Name = "Other",
                ISO2Code = "NON",
                ISO3Code = "NON",
                
                Id = 259
            };

            // The twelve Canada province entries, Ids 260 to 271, each repeat one three-letter
            // code in ISO2Code and ISO3Code, so GetByISO2 has to be given that code, ABC for this
            // one. They are held only in FormPFAllCountries. There they are slotted among the
            // regular entries by province name; this one sits between Albania and Algeria.
            CanadaAlberta = new Country()
            {
                Name = "Alberta, Canada",
                ISO2Code = "ABC",
                ISO3Code = "ABC",
                
                Id = 260
            };

            CanadaBritishColumbia = new Country()
            {
                Name = "British Columbia, Canada",
                ISO2Code = "BCC",
                ISO3Code = "BCC",
                
                Id = 261
            };

            CanadaManitoba = new Country()
            {
                Name = "Manitoba, Canada",
                ISO2Code = "MBC",
                ISO3Code = "MBC",
                
                Id = 262
            };

            CanadaNewBrunswick = new Country()
            {
                Name = "New Brunswick, Canada",
                ISO2Code = "NBC",
                ISO3Code = "NBC",
                
                Id = 263
            };

            // The Name reads New Foundland, Canada, with a space, and the code is NLC. Equals
            // needs that exact spelling to match.
            CanadaNewFoundland = new Country()
            {
                Name = "New Foundland, Canada",
                ISO2Code = "NLC",
                ISO3Code = "NLC",
                
                Id = 264
            };

            CanadaNorthwestTerritories = new Country()
            {
                Name = "Northwest Territories, Canada",
                ISO2Code = "NTC",
                ISO3Code = "NTC",
                
                Id = 265
            };

            CanadaNovaScotia = new Country()
            {
                Name = "Nova Scotia, Canada",
                ISO2Code = "NSC",
                ISO3Code = "NSC",
                
                Id = 266
            };

            CanadaOntario = new Country()
            {
                Name = "Ontario, Canada",
                ISO2Code = "ONC",
                ISO3Code = "ONC",
                
                Id = 267
            };

            CanadaPrinceEdwardIsland = new Country()
            {
                Name = "Prince Edward Island, Canada",
                ISO2Code = "PEC",
                ISO3Code = "PEC",
                
                Id = 268
            };

            CanadaQuebec = new Country()
            {
                Name = "Quebec, Canada",
                ISO2Code = "QCC",
                ISO3Code = "QCC",
                
                Id = 269
            };

            CanadaSaskatchewan = new Country()
            {
                Name = "Saskatchewan, Canada",
                ISO2Code = "SKC",
                ISO3Code = "SKC",
                
                Id = 270
            };

            CanadaYukon = new Country()
            {
                Name = "Yukon territory, Canada",
                ISO2Code = "YTC",
                ISO3Code = "YTC",
                
                Id = 271
            };

            // NetherlandsAntilles (Id 272) and SerbiaAndMontenegro (Id 273) are held only in
            // FormPFAllCountries. They store the same three-letter code twice, ANT and SCG
            // respectively.
            NetherlandsAntilles = new Country()
            {
                Name = "Netherlands Antilles",
                ISO2Code = "ANT",
                ISO3Code = "ANT",
                
                Id = 272
            };

            SerbiaAndMontenegro = new Country()
            {
                Name = "Serbia and Montenegro",
                ISO2Code = "SCG",
                ISO3Code = "SCG",
                
                Id = 273
            };

            // FormPFGeoExposureCountries holds 6 references and is always searched first. It is
            // the only array that contains ChinaAndHongKong.
            FormPFGeoExposureCountries = new Country[]
                {
                    Brazil,
                    ChinaAndHongKong,
                    India,
                    Japan,
                    RussianFederation,
                    UnitedStates
                };

            // FormPFAllCountries holds 247 references: 232 regular entries plus Other, the twelve
            // provinces, NetherlandsAntilles and SerbiaAndMontenegro. It leaves out 17 regular
            // entries, among them AlandIslands, Curaçao, Palestine, Serbia and SouthSudan, and it
            // leaves out ChinaAndHongKong.
            FormPFAllCountries = new Country[]
                {
                    Guernsey,
                    IsleOfMan,
                    Jersey,
                    Montenegro,
                    UnitedStates,
                    Other,
                    Afghanistan,
                    Albania,
                    CanadaAlberta,
                    Algeria,
                    AmericanSamoa,
                    Andorra,
                    Angola,
                    Anguilla,
                    AntiguaAndBarbuda,
                    Argentina,
                    Armenia,
                    Aruba,
                    Australia,
                    Austria,
                    Azerbaijan,
                    Bahamas,
                    Bahrain,
                    Bangladesh,
                    Barbados,
                    Belarus,
                    Belgium,
                    Belize,
                    Benin,
                    Bermuda,
                    Bhutan,
                    Bolivia,
                    BosniaAndHerzegovina,
                    Botswana,
                    Brazil,
                    CanadaBritishColumbia,
                    VirginIslandsBritish,
                    BruneiDarussalam,
                    Bulgaria,
                    BurkinaFaso,
                    Myanmar,
                    Burundi,
                    Cambodia,
                    Cameroon,
                    Canada,
                    CapeVerde,
                    CaymanIslands,
                    CentralAfricanRepublic,
                    Chad,
                    Chile,
                    China,
                    ChristmasIsland,
                    CocosKeelingIslands,
                    Colombia,
                    Comoros,
                    CongoDemocraticRepublic,
                    Congo,
                    CookIslands,
                    CostaRica,
                    CotedIvoire,
                    Croatia,
                    Cuba,
                    Cyprus,
                    CzechRepublic,
                    Denmark,
                    Djibouti,
                    Dominica,
                    DominicanRepublic,
                    Timor,
                    Ecuador,
                    Egypt,
                    ElSalvador,
                    EquatorialGuinea,
                    Eritrea,
                    Estonia,
                    Ethiopia,
                    FalklandIslandsMalvinas,
                    FaroeIslands,
                    Fiji,
                    Finland,
                    France,
                    FrenchGuiana,
                    FrenchPolynesia,
                    Gabon,
                    Gambia,
                    Georgia,
                    Germany,
                    Ghana,
                    Gibraltar,
                    Greece,
                    Greenland,
                    Grenada,
                    Guadeloupe,
                    Guam,
                    Guatemala,
                    Guinea,
                    GuineaBissau,
                    Guyana,
                    Haiti,
                    Vatican,
                    Honduras,
                    HongKong,
                    Hungary,
                    Iceland,
                    India,
                    Indonesia,
                    Iran,
                    Iraq,
                    Ireland,
                    Israel,
                    Italy,
                    Jamaica,
                    Japan,
                    Jordan,
                    Kazakhstan,
                    Kenya,
                    Kiribati,
                    NorthKorea,
                    SouthKorea,
                    Kuwait,
                    Kyrgyzstan,
                    LaoPeoplesDemocraticRepublic,
                    Latvia,
                    Lebanon,
                    Lesotho,
                    Liberia,
                    Libya,
                    Liechtenstein,
                    Lithuania,
                    Luxembourg,
                    Macao,
                    Macedonia,
                    Madagascar,
                    Malawi,
                    Malaysia,
                    Maldives,
                    Mali,
                    Malta,
                    CanadaManitoba,
                    MarshallIslands,
                    Martinique,
                    Mauritania,
                    Mauritius,
                    Mayotte,
                    Mexico,
                    Micronesia,
                    Moldova,
                    Monaco,
                    Mongolia,
                    Montserrat,
                    Morocco,
                    Mozambique,
                    Namibia,
                    Nauru,
                    Nepal,
                    Netherlands,
                    NetherlandsAntilles,
                    CanadaNewBrunswick,
                    NewCaledonia,
                    NewZealand,
                    CanadaNewFoundland,
                    Nicaragua,
                    Niger,
                    Nigeria,
                    Niue,
                    NorfolkIsland,
                    NorthernMarianaIslands,
                    CanadaNorthwestTerritories,
                    Norway,
                    CanadaNovaScotia,
                    Oman,
                    CanadaOntario,
                    Pakistan,
                    Palau,
                    Panama,
                    PapuaNewGuinea,
                    Paraguay,
                    Peru,
                    Philippines,
                    Pitcairn,
                    Poland,
                    Portugal,
                    CanadaPrinceEdwardIsland,
                    Qatar,
                    CanadaQuebec,
                    Reunion,
                    Romania,
                    RussianFederation,
                    Rwanda,
                    SaintHelenaAscensionAndTristanDaCunha,
                    SaintKittsAndNevis,
                    SaintLucia,
                    SaintPierreAndMiquelon,
                    SaintVincentAndTheGrenadines,
                    Samoa,
                    SanMarino,
                    SaoTomeAndPrincipe,
                    CanadaSaskatchewan,
                    SaudiArabia,
                    Senegal,
                    SerbiaAndMontenegro,
                    Seychelles,
                    SierraLeone,
                    Singapore,
                    Slovakia,
                    Slovenia,
                    SolomonIslands,
                    Somalia,
                    SouthAfrica,
                    SouthGeorgiaAndTheSouthSandwichIslands,
                    Spain,
                    SriLanka,
                    Sudan,
                    Suriname,
                    SvalbardAndJanMayen,
                    Swaziland,
                    Sweden,
                    Switzerland,
                    SyrianArabRepublic,
                    Taiwan,
                    Tajikistan,
                    Tanzania,
                    Thailand,
                    Togo,
                    Tokelau,
                    Tonga,
                    TrinidadAndTobago,
                    Tunisia,
                    Turkey,
                    Turkmenistan,
                    TurksAndCaicosIslands,
                    Tuvalu,
                    Uganda,
                    Ukraine,
                    UnitedArabEmirates,
                    UnitedKingdom,
                    Uruguay,
                    Uzbekistan,
                    Vanuatu,
                    Venezuela,
                    VietNam,
                    WallisAndFutuna,
                    WesternSahara,
                    Yemen,
                    CanadaYukon,
                    Zambia,
                    Zimbabwe
                };


            // AIFMDAllCountries holds 249 references, one for each regular entry from Afghanistan
            // to Zimbabwe, in declaration order, and none of the 16 entries declared after
            // Zimbabwe. It is searched last, so it decides a lookup only for the 17 regular
            // entries missing from FormPFAllCountries.
            AIFMDAllCountries = new Country[]
                {
                    Afghanistan,
                    AlandIslands,
                    Albania,
                    Algeria,
                    AmericanSamoa,
                    Andorra,
                    Angola,
                    Anguilla,
                    Antarctica,
                    AntiguaAndBarbuda,
                    Argentina,
                    Armenia,
                    Aruba,
                    Australia,
                    Austria,
                    Azerbaijan,
                    Bahamas,
                    Bahrain,
                    Bangladesh,
                    Barbados,
                    Belarus,
                    Belgium,
                    Belize,
                    Benin,
                    Bermuda,
                    Bhutan,
                    Bolivia,
                    BonaireSintEustatiusAndSaba,
                    BosniaAndHerzegovina,
                    Botswana,
                    BouvetIsland,
                    Brazil,
                    BritishIndianOceanTerritory,
                    BruneiDarussalam,
                    Bulgaria,
                    BurkinaFaso,
                    Burundi,
                    Cambodia,
                    Cameroon,
                    Canada,
                    CapeVerde,
                    CaymanIslands,
                    CentralAfricanRepublic,
                    Chad,
                    Chile,
                    China,
                    ChristmasIsland,
                    CocosKeelingIslands,
                    Colombia,
                    Comoros,
                    Congo,
                    CongoDemocraticRepublic,
                    CookIslands,
                    CostaRica,
                    CotedIvoire,
                    Croatia,
                    Cuba,
                    Curaçao,
                    Cyprus,
                    CzechRepublic,
                    Denmark,
                    Djibouti,
                    Dominica,
                    DominicanRepublic,
                    Ecuador,
                    Egypt,
                    ElSalvador,
                    EquatorialGuinea,
                    Eritrea,
                    Estonia,
                    Ethiopia,
                    FalklandIslandsMalvinas,
                    FaroeIslands,
                    Fiji,
                    Finland,
                    France,
                    FrenchGuiana,
                    FrenchPolynesia,
                    FrenchSouthernTerritories,
                    Gabon,
                    Gambia,
                    Georgia,
                    Germany,
                    Ghana,
                    Gibraltar,
                    Greece,
                    Greenland,
                    Grenada,
                    Guadeloupe,
                    Guam,
                    Guatemala,
                    Guernsey,
                    Guinea,
                    GuineaBissau,
                    Guyana,
                    Haiti,
                    HeardIslandAndMcDonaldIslands,
                    Vatican,
                    Honduras,
                    HongKong,
                    Hungary,
                    Iceland,
                    India,
                    Indonesia,
                    Iran,
                    Iraq,
                    Ireland,
                    IsleOfMan,
                    Israel,
                    Italy,
                    Jamaica,
                    Japan,
                    Jersey,
                    Jordan,
                    Kazakhstan,
                    Kenya,
                    Kiribati,
                    NorthKorea,
                    SouthKorea,
                    Kuwait,
                    Kyrgyzstan,
                    LaoPeoplesDemocraticRepublic,
                    Latvia,
                    Lebanon,
                    Lesotho,
                    Liberia,
                    Libya,
                    Liechtenstein,
                    Lithuania,
                    Luxembourg,
                    Macao,
                    Macedonia,
                    Madagascar,
                    Malawi,
                    Malaysia,
                    Maldives,
                    Mali,
                    Malta,
                    MarshallIslands,
                    Martinique,
                    Mauritania,
                    Mauritius,
                    Mayotte,
                    Mexico,
                    Micronesia,
                    Moldova,
                    Monaco,
                    Mongolia,
                    Montenegro,
                    Montserrat,
                    Morocco,
                    Mozambique,
                    Myanmar,
                    Namibia,
                    Nauru,
                    Nepal,
                    Netherlands,
                    NewCaledonia,
                    NewZealand,
                    Nicaragua,
                    Niger,
                    Nigeria,
                    Niue,
                    NorfolkIsland,
                    NorthernMarianaIslands,
                    Norway,
                    Oman,
                    Pakistan,
                    Palau,
                    Palestine,
                    Panama,
                    PapuaNewGuinea,
                    Paraguay,
                    Peru,
                    Philippines,
                    Pitcairn,
                    Poland,
                    Portugal,
                    PuertoRico,
                    Qatar,
                    Reunion,
                    Romania,
                    RussianFederation,
                    Rwanda,
                    SaintBarthelemy,
                    SaintHelenaAscensionAndTristanDaCunha,
                    SaintKittsAndNevis,
                    SaintLucia,
                    SaintMartin,
                    SaintPierreAndMiquelon,
                    SaintVincentAndTheGrenadines,
                    Samoa,
                    SanMarino,
                    SaoTomeAndPrincipe,
                    SaudiArabia,
                    Senegal,
                    Serbia,
                    Seychelles,
                    SierraLeone,
                    Singapore,
                    SintMaarten,
                    Slovakia,
                    Slovenia,
                    SolomonIslands,
                    Somalia,
                    SouthAfrica,
                    SouthGeorgiaAndTheSouthSandwichIslands,
                    SouthSudan,
                    Spain,
                    SriLanka,
                    Sudan,
                    Suriname,
                    SvalbardAndJanMayen,
                    Swaziland,
                    Sweden,
                    Switzerland,
                    SyrianArabRepublic,
                    Taiwan,
                    Tajikistan,
                    Tanzania,
                    Thailand,
                    Timor,
                    Togo,
                    Tokelau,
                    Tonga,
                    TrinidadAndTobago,
                    Tunisia,
                    Turkey,
                    Turkmenistan,
                    TurksAndCaicosIslands,
                    Tuvalu,
                    Uganda,
                    Ukraine,
                    UnitedArabEmirates,
                    UnitedKingdom,
                    UnitedStates,
                    UnitedStatesMinorOutlyingIslands,
                    Uruguay,
                    Uzbekistan,
                    Vanuatu,
                    Venezuela,
                    VietNam,
                    VirginIslandsBritish,
                    VirginIslandsUS,
                    WallisAndFutuna,
                    WesternSahara,
                    Yemen,
                    Zambia,
                    Zimbabwe
                };
        }
        /// <summary>
        /// ISO2Code holds two letters for the regular entries and three or four characters for the
        /// 16 later ones. GetByISO2 and Equals compare it as an exact, case-sensitive string.
        /// </summary>
        public string ISO2Code { get; set; }
        /// <summary>
        /// ISO3Code has three letters for the regular entries and repeats ISO2Code for the later
        /// ones. No lookup here searches by it; only Equals and GetHashCode read it.
        /// </summary>
        public string ISO3Code { get; set; }
        /// <summary>
        /// IsEEA is false unless an initializer sets it. Initialize copies it, but Equals and
        /// GetHashCode ignore it.
        /// </summary>
        public bool IsEEA { get; set; }


        /// <summary>
        /// Turns this object into a copy of the catalogue entry with the given Id, searching the
        /// arrays in the same order as GetById and copying all five values. The result equals the
        /// shared entry under Equals but stays a separate object. For example, after new
        /// Country().Initialize(75) the object holds France, FR, FRA, IsEEA true and Id 75.
        /// </summary>
        public override void Initialize(int id)
        {
            // The ?? chain stops at the first array that has a match. The arrays share references,
            // so the found object is the same whichever array supplies it; the order decides only
            // how many elements get scanned.
            var country = FormPFGeoExposureCountries.FirstOrDefault(x => x.Id == id) ??
                          FormPFAllCountries.FirstOrDefault(x => x.Id == id) ??
                          AIFMDAllCountries.FirstOrDefault(x => x.Id == id);
            // With an unknown Id, for example 135 from the gap after Macao, nothing is assigned.
            // The object keeps the values it already had, and no exception signals the miss.
            if (country == null) return;

            // The strings are shared with the catalogue entry. Strings cannot be changed, so a
            // later reassignment of a property on either object leaves the other object as it was.
            Name = country.Name;
            ISO2Code = country.ISO2Code;
            ISO3Code = country.ISO3Code;
            IsEEA = country.IsEEA;
            // Id is copied last and always equals the argument, since the match was made on Id.
            Id = country.Id;
        }

        /// <summary>
        /// Returns the shared catalogue instance whose Id matches, or null when no array holds it,
        /// as for GetById(0) or any Id from 131 to 139. Every call hands out the same reference, so
        /// changes made through it reach all other holders.
        /// </summary>
        public static Country GetById(int id)
        {
            // Each FirstOrDefault is a linear scan. The slowest hit is an entry held only in
            // AIFMDAllCountries: Curaçao, with Id 57, matches at position 58 of that array, after
            // 6 + 247 failed comparisons in the first two.
            var country = FormPFGeoExposureCountries.FirstOrDefault(x => x.Id == id) ??
                          FormPFAllCountries.FirstOrDefault(x => x.Id == id) ??
                          AIFMDAllCountries.FirstOrDefault(x => x.Id == id);

            // Both branches return the found value, so the result is null exactly when all three
            // scans fail.
            if (country == null) return null;
            return country;
        }

        /// <summary>
        /// Looks up the shared instance by ISO2Code using string ==, an ordinal, case-sensitive
        /// comparison. GetByISO2("FR") returns France, while "fr" or "FRA" return null. Passing
        /// null also returns null, since every entry has a non-null ISO2Code. Later entries are
        /// found by their longer codes, such as CNHK or ABC.
        /// </summary>
        public static Country GetByISO2(string iso2)
        {
            // The search order matches GetById. No two entries share an ISO2Code, so the order
            // affects only speed, never which object comes back.
            var country = FormPFGeoExposureCountries.FirstOrDefault(x => x.ISO2Code == iso2) ??
                          FormPFAllCountries.FirstOrDefault(x => x.ISO2Code == iso2) ??
                          AIFMDAllCountries.FirstOrDefault(x => x.ISO2Code == iso2);

            // As in GetById, both returns give the same value, and a miss yields null rather than
            // an exception.
            if (country == null) return null;
            return country;
        }

        /// <summary>
        /// Compares the three strings with the static string.Equals, which is ordinal and treats
        /// two nulls as equal. Id and IsEEA are not compared, so two objects with the same Name and
        /// codes but different Ids count as equal. The argument must not be null; the object
        /// overload checks that before calling this.
        /// </summary>
        protected bool Equals(Country other)
        {
            // For example, a new Country with Name Germany, DE and DEU equals the shared Germany
            // entry whatever Id it carries, while one with the Name germany does not.
            return string.Equals(Name, other.Name) && string.Equals(ISO2Code, other.ISO2Code) && string.Equals(ISO3Code, other.ISO3Code);
        }

        /// <summary>
        /// This is the override used by callers and by collections. It rejects null, returns early
        /// for the same reference, and rejects objects of any other runtime type before comparing
        /// fields.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Comparing exact runtime types means an instance of a subclass never equals a plain
            // Country, even with the same three strings. This keeps a.Equals(b) and b.Equals(a) in
            // agreement.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((Country)obj);
        }

        /// <summary>
        /// Hashes the same three strings that Equals compares, so equal objects always produce
        /// equal hash codes, as dictionaries and hash sets require. Leaving out Id and IsEEA keeps
        /// the hash consistent with Equals, which also ignores them.
        /// </summary>
        public override int GetHashCode()
        {
            // The unchecked block lets the multiplications by 397 wrap around on overflow instead
            // of throwing, even if the project turns on overflow checking.
            unchecked
            {
                // A null Name contributes 0. With all three strings null the result stays 0, since
                // 0 * 397 XOR 0 is 0 at each step.
                int hashCode = (Name != null ? Name.GetHashCode() : 0);
                // Each step multiplies the running value by 397 before XORing in the next hash, so
                // the same strings in different properties give different results. For Other,
                // whose two codes are both NON, the two XORs do not cancel, because a
                // multiplication comes between them.
                hashCode = (hashCode * 397) ^ (ISO2Code != null ? ISO2Code.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (ISO3Code != null ? ISO3Code.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
