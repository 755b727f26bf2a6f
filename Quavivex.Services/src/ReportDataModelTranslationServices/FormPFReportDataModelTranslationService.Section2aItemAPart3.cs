/*
 * Fills the third part of Section 2a Item A in the XML filing object from the source filing's
 * sub-asset-class exposure list. The populate method creates the section and, for each asset
 * class, calls GetAssetExposures, which takes the first exposure entry for that class and turns
 * its three monthly long and three monthly short values into invariant-culture strings, writing
 * "NA" for any missing value. CashEquivalentsCD also gets a measure variant from
 * GetAssetExposuresMeasure, which matches only entries flagged as an exposure measure and adds an
 * investment-grade measure code. An asset class with no matching entry leaves its section property
 * null. The helpers are static and share no state; they only read the source array and build new
 * objects for the caller to assign.
 */
using System.Linq;
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using Quavivex.ReportDataModels.FormPF;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public partial class FormPFReportDataModelTranslationService
    {
        #region Section 2a, Item A
        /// <summary>
        /// Both filings must be non-null, since they are dereferenced before any check. When the
        /// source has no exposure array, the method returns before creating the section, so the
        /// target's section property keeps whatever it held before the call.
        /// </summary>
        private static void PopulateSection2AItemAHedgeFundAggregatedAssetsExposurePart3(PFXMLFiling targetFormPFFiling, FormPFFiling formPFFiling)
        {
            if (formPFFiling.SubAssetClassAggregateHedgeFundExposures == null) return;
            // A fresh section object is assigned on every call with exposures present, replacing
            // any section built earlier.
            targetFormPFFiling.PFSection2aItemAHedgeFundAggregatedAssetsExposurePart3 = new PFSection2aItemAHedgeFundAggregatedAssetsExposurePart3Type();

            var pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3 = targetFormPFFiling.PFSection2aItemAHedgeFundAggregatedAssetsExposurePart3;
            var exposures = formPFFiling.SubAssetClassAggregateHedgeFundExposures;

            // Each assignment is an independent lookup over the whole array, so their order has no
            // effect. Any asset class absent from the array leaves its property null rather than
            // filled with "NA" values.
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.CreditDerivativesSingleNameCDS = GetAssetExposures(AssetClass.CreditDerivativesSingleNameCDS, exposures);
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.CreditDerivativesIndexCDS = GetAssetExposures(AssetClass.CreditDerivativesIndexCDS, exposures);
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.CreditDerivativesExoticCDS = GetAssetExposures(AssetClass.CreditDerivativesExoticCDS, exposures);
 
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.ForeignExchangeDerivativesInvestment = GetAssetExposures(AssetClass.ForeignExchangeDerivativesInvestment, exposures);
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.ForeignExchangeDerivativesHedging = GetAssetExposures(AssetClass.ForeignExchangeDerivativesHedging, exposures);
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.NonUSCurrencyHoldings = GetAssetExposures(AssetClass.NonUSCurrencyHoldings, exposures);
            
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.InterestRateDerivatives = GetAssetExposures(AssetClass.InterestRateDerivatives, exposures);
            
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.CommoditiesDerivativesCrudeOil = GetAssetExposures(AssetClass.CommoditiesDerivativesCrudeOil, exposures);
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.CommoditiesDerivativesNaturalGas = GetAssetExposures(AssetClass.CommoditiesDerivativesNaturalGas, exposures);
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.CommoditiesDerivativesGold = GetAssetExposures(AssetClass.CommoditiesDerivativesGold, exposures);
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.CommoditiesDerivativesPower = GetAssetExposures(AssetClass.CommoditiesDerivativesPower, exposures);
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.CommoditiesDerivativesOther = GetAssetExposures(AssetClass.CommoditiesDerivativesOther, exposures);
            
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.CommoditiesPhysicalCrudeOil = GetAssetExposures(AssetClass.CommoditiesPhysicalCrudeOil, exposures);
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.CommoditiesPhysicalNaturalGas = GetAssetExposures(AssetClass.CommoditiesPhysicalNaturalGas, exposures);
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.CommoditiesPhysicalGold = GetAssetExposures(AssetClass.CommoditiesPhysicalGold, exposures);
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.CommoditiesPhysicalPower = GetAssetExposures(AssetClass.CommoditiesPhysicalPower, exposures);
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.CommoditiesPhysicalOther = GetAssetExposures(AssetClass.CommoditiesPhysicalOther, exposures);
            
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.OtherDerivatives = GetAssetExposures(AssetClass.OtherDerivatives, exposures);
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.PhysicalRealEstate = GetAssetExposures(AssetClass.PhysicalRealEstate, exposures);
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.InvestmentsInInternalPrivateFunds = GetAssetExposures(AssetClass.InvestmentsInInternalPrivateFunds, exposures);
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.InvestmentsInExternalPrivateFunds = GetAssetExposures(AssetClass.InvestmentsInExternalPrivateFunds, exposures);
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.InvestmentsInRegisteredInvestmentCompanies = GetAssetExposures(AssetClass.InvestmentsInRegisteredInvestmentCompanies, exposures);
            // CashEquivalentsCD is the only class filled twice: once through the plain lookup and
            // once through the stricter measure lookup on the next line.
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.CashEquivalentsCD = GetAssetExposures(AssetClass.CashEquivalentsCD, exposures);
            // This can be null while the plain CashEquivalentsCD above is set. An example is a CD
            // entry whose IsExposureMeasure is false, or whose ExposureMeasure is empty: the first
            // lookup finds it, but this one does not.
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.CashEquivalentsCDMeasure = GetAssetExposuresMeasure(AssetClass.CashEquivalentsCD, exposures);

            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.CashEquivalentsOtherDeposits = GetAssetExposures(AssetClass.CashEquivalentsOtherDeposits, exposures);
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.CashEquivalentsMoneyMarketFunds = GetAssetExposures(AssetClass.CashEquivalentsMoneyMarketFunds, exposures);
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.CashEquivalentsOther = GetAssetExposures(AssetClass.CashEquivalentsOther, exposures);
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.InvestmentsNonMoneyMarketFunds = GetAssetExposures(AssetClass.InvestmentsNonMoneyMarketFunds, exposures);
            // This is the last class in the section. Any class added to the source data needs its
            // own line here, or it is never copied to the filing.
            pfSection2aItemAHedgeFundAggregatedAssetsExposurePart3.InvestmentsOtherSubAssets = GetAssetExposures(AssetClass.InvestmentsOtherSubAssets, exposures);           
        }

        /// <summary>
        /// The exposures array must be non-null, because FirstOrDefault throws on a null source;
        /// the populate method checks for null before calling. The result is a non-measure item
        /// with six monthly fields, or null when no entry matches the asset class.
        /// </summary>
        private static PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType GetAssetExposures(AssetClass assetClass, SubAssetClassExposure[] exposures)
        {
            // Equals is called on the requested asset class, with the entry's SubAssetClass passed
            // as the argument. When several entries share a class, only the first in array order
            // is used and later duplicates are ignored.
            var exposure = exposures.FirstOrDefault(e => assetClass.Equals(e.SubAssetClass));
            // Returning null rather than an all-"NA" item lets the caller leave the section
            // property unset for classes that have no data.
            if (exposure == null) return null;

            var assetExposure = new PFSection2aItemAHedgeFundAggregatedAssetsExposureItemNonMeasureType();

            // Indexes 0, 1 and 2 map to months 1, 2 and 3. A non-null array with fewer than three
            // elements throws IndexOutOfRangeException here. For example, long values {1234.5,
            // null, 0} give Month1LV "1234.5", Month2LV "NA" and Month3LV "0". Invariant culture
            // keeps the decimal separator a period whatever the thread culture is.
            assetExposure.Month1LV = exposure.MonthlyLongValueMeasure != null && exposure.MonthlyLongValueMeasure[0].HasValue
                                         ? new UnsignedDecimalNAExRestricted15p2Type { Value = exposure.MonthlyLongValueMeasure[0].Value.ToString(System.Globalization.CultureInfo.InvariantCulture) }
                                         : new UnsignedDecimalNAExRestricted15p2Type { Value = "NA" };
            assetExposure.Month2LV = exposure.MonthlyLongValueMeasure != null && exposure.MonthlyLongValueMeasure[1].HasValue
                                         ? new UnsignedDecimalNAExRestricted15p2Type { Value = exposure.MonthlyLongValueMeasure[1].Value.ToString(System.Globalization.CultureInfo.InvariantCulture) }
                                         : new UnsignedDecimalNAExRestricted15p2Type { Value = "NA" };
            assetExposure.Month3LV = exposure.MonthlyLongValueMeasure != null && exposure.MonthlyLongValueMeasure[2].HasValue
                                         ? new UnsignedDecimalNAExRestricted15p2Type { Value = exposure.MonthlyLongValueMeasure[2].Value.ToString(System.Globalization.CultureInfo.InvariantCulture) }
                                         : new UnsignedDecimalNAExRestricted15p2Type { Value = "NA" };

            // Short values follow the same rule but are checked separately from the long values. A
            // null short array gives "NA" in all three short months, even when the long months
            // hold numbers.
            assetExposure.Month1SV = exposure.MonthlyShortValueMeasure != null && exposure.MonthlyShortValueMeasure[0].HasValue
                                         ? new UnsignedDecimalNAExRestricted15p2Type { Value = exposure.MonthlyShortValueMeasure[0].Value.ToString(System.Globalization.CultureInfo.InvariantCulture) }
                                         : new UnsignedDecimalNAExRestricted15p2Type { Value = "NA" };
            assetExposure.Month2SV = exposure.MonthlyShortValueMeasure != null && exposure.MonthlyShortValueMeasure[1].HasValue
                                         ? new UnsignedDecimalNAExRestricted15p2Type { Value = exposure.MonthlyShortValueMeasure[1].Value.ToString(System.Globalization.CultureInfo.InvariantCulture) }
                                         : new UnsignedDecimalNAExRestricted15p2Type { Value = "NA" };
            assetExposure.Month3SV = exposure.MonthlyShortValueMeasure != null && exposure.MonthlyShortValueMeasure[2].HasValue
                                         ? new UnsignedDecimalNAExRestricted15p2Type { Value = exposure.MonthlyShortValueMeasure[2].Value.ToString(System.Globalization.CultureInfo.InvariantCulture) }
                                         : new UnsignedDecimalNAExRestricted15p2Type { Value = "NA" };
            // Once an entry matches, all six monthly fields are set, each to either a number
            // string or "NA", so none is left null.
            return assetExposure;
        }

        /// <summary>
        /// Matches the first entry of the class that is flagged as an exposure measure and whose
        /// ExposureMeasure is not reported empty by DataModelDictionaryBase.IsNullOrEmpty. It
        /// returns null when no entry passes all three tests. Like the plain lookup, it needs a
        /// non-null array.
        /// </summary>
        private static PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType GetAssetExposuresMeasure(AssetClass assetClass, SubAssetClassExposure[] exposures)
        {
            var subAssetClassExposure = exposures.FirstOrDefault(e => assetClass.Equals(e.SubAssetClass) && e.IsExposureMeasure && !DataModelDictionaryBase.IsNullOrEmpty(e.ExposureMeasure));
            if (subAssetClassExposure == null) return null;

            var pfSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType = new PFSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType();
            // The investment-grade code is derived from the measure's FormPFId by
            // Utility.GetValueFromAttribute. The earlier filter ensures ExposureMeasure is present
            // before it is dereferenced here.
            pfSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType.InvestmentGradeMeasureCode = Utility.GetValueFromAttribute<InvestmentGradeMeasureCodeType>(subAssetClassExposure.ExposureMeasure.FormPFId);
            // The flag is set unconditionally, so every measure item that is returned carries its
            // code as specified. Without it, a serializer that follows the Specified-flag
            // convention would leave the code out.
            pfSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType.InvestmentGradeMeasureCodeSpecified = true;
            // The monthly values use the same index-to-month mapping, "NA" fallback and invariant
            // formatting as GetAssetExposures. Only the wrapper type differs:
            // DecimalNAExRestricted15p2RequiredDecimalType instead of the unsigned type used on
            // the plain path.
            pfSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType.Month1LV = subAssetClassExposure.MonthlyLongValueMeasure != null && subAssetClassExposure.MonthlyLongValueMeasure[0].HasValue
                                                                                        ? new DecimalNAExRestricted15p2RequiredDecimalType { Value = subAssetClassExposure.MonthlyLongValueMeasure[0].Value.ToString(System.Globalization.CultureInfo.InvariantCulture) }
                                                                                        : new DecimalNAExRestricted15p2RequiredDecimalType { Value = "NA" };
            pfSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType.Month2LV = subAssetClassExposure.MonthlyLongValueMeasure != null && subAssetClassExposure.MonthlyLongValueMeasure[1].HasValue
                                                                                        ? new DecimalNAExRestricted15p2RequiredDecimalType { Value = subAssetClassExposure.MonthlyLongValueMeasure[1].Value.ToString(System.Globalization.CultureInfo.InvariantCulture) }
                                                                                        : new DecimalNAExRestricted15p2RequiredDecimalType { Value = "NA" };
            pfSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType.Month3LV = subAssetClassExposure.MonthlyLongValueMeasure != null && subAssetClassExposure.MonthlyLongValueMeasure[2].HasValue
                                                                                        ? new DecimalNAExRestricted15p2RequiredDecimalType { Value = subAssetClassExposure.MonthlyLongValueMeasure[2].Value.ToString(System.Globalization.CultureInfo.InvariantCulture) }
                                                                                        : new DecimalNAExRestricted15p2RequiredDecimalType { Value = "NA" };
            // The short values are again checked separately from the long ones. A short array with
            // fewer than three elements throws here, just as in the non-measure path.
            pfSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType.Month1SV = subAssetClassExposure.MonthlyShortValueMeasure != null && subAssetClassExposure.MonthlyShortValueMeasure[0].HasValue
                                                                                        ? new DecimalNAExRestricted15p2RequiredDecimalType { Value = subAssetClassExposure.MonthlyShortValueMeasure[0].Value.ToString(System.Globalization.CultureInfo.InvariantCulture) }
                                                                                        : new DecimalNAExRestricted15p2RequiredDecimalType { Value = "NA" };
            pfSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType.Month2SV = subAssetClassExposure.MonthlyShortValueMeasure != null && subAssetClassExposure.MonthlyShortValueMeasure[1].HasValue
                                                                                        ? new DecimalNAExRestricted15p2RequiredDecimalType { Value = subAssetClassExposure.MonthlyShortValueMeasure[1].Value.ToString(System.Globalization.CultureInfo.InvariantCulture) }
                                                                                        : new DecimalNAExRestricted15p2RequiredDecimalType { Value = "NA" };
            pfSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType.Month3SV = subAssetClassExposure.MonthlyShortValueMeasure != null && subAssetClassExposure.MonthlyShortValueMeasure[2].HasValue
                                                                                        ? new DecimalNAExRestricted15p2RequiredDecimalType { Value = subAssetClassExposure.MonthlyShortValueMeasure[2].Value.ToString(System.Globalization.CultureInfo.InvariantCulture) }
                                                                                        : new DecimalNAExRestricted15p2RequiredDecimalType { Value = "NA" };
            // A returned measure item has its code, flag and all six monthly fields set. When no
            // entry qualified, the method has already returned null above.
            return pfSection2aItemAHedgeFundAggregatedAssetsExposureItemMeasureType;
        }
        #endregion

    }
}
