/*
 * Checks that every code offered by the lookup lists turns into the matching Form PF schema enum
 * member. Codes that are member names go through Enum.TryParse. Codes that are XmlEnum values go
 * through Utility.GetXmlEnumAttributeValueFromEnum and must come back out of GetEnumAttribute
 * unchanged.
 */
using System;
using System.Linq;
using Quavivex.DataModel.Dictionaries;
using Quavivex.ReportDataModels.FormPF;
using Xunit;

namespace Quavivex.Tests
{
    /// <summary>
    /// The Form PF schema enums take every code of the lookup lists the user chooses from, the way
    /// the XML export converts them: by member name or by XmlEnum value.
    /// </summary>
    public class SchemaTests
    {
        [Fact]
        public void EveryLookupCodeParsesAsItsSchemaEnumMember()
        {
            Parse<CountryCodeType>(Country.FormPFAllCountries.Select(c => c.ISO3Code));
            Parse<StateCodeType>(USState.States.Select(s => s.Code));
            Parse<PFSectionitemBFundTypeType>(FundType.FormPFPrivateFundTypes.Select(t => t.FormPFId));
            Parse<HedgeAssetClassCDType>(AssetClass.FormPFFundExposureAssetClasses.Select(a => a.FormPFId));
            // Both liquidity and hedge asset class enums must accept the same list of exposure
            // asset classes.
            Parse<LiquidityAssetClassCDType>(AssetClass.FormPFFundExposureAssetClasses.Select(a => a.FormPFId));
            Parse<HedgeFundMarketFactorRelevanceType>(MarketFactorRelevance.Relevances.Select(r => r.FormPFId));
        }

        [Fact]
        public void EveryLookupCodeConvertsThroughItsXmlEnumValue()
        {
            // Numeric ids are left-padded with zeros to three digits: a FormPFId of 36 becomes
            // "036", while 123 stays "123".
            Convert<CurrencyCodeType>(Currency.FormPFAllCurrencies.Select(c => c.FormPFId.ToString().PadLeft(3, '0')));
            Convert<LiquidityExposureProductCodeType>(LiquidityExposureProductType.FormPFAllLiquidityExposureProductTypes.Select(p => p.FormPFId.ToString().PadLeft(3, '0')));
            Convert<MajorFinInstType>(MajorFinancialInstitution.AllInstitutionsWithNA.Select(i => i.FormPFId));
            Convert<CreditorNameType>(MajorFinancialInstitution.AllInstitutionsWithNA.Select(i => i.FormPFId));
            Convert<StrategyNameType>(Strategy.FormPFStrategies.Select(s => s.FormPFId));
            Convert<HighFreqTradingStrategyType>(HFTStrategyAllocation.AllAllocations.Select(a => a.FormPFId));
            Convert<NAICSCodeType>(NAICIndustryClassification.NAICItemsWithNA.Select(n => n.Code));
        }

        private static void Parse<TEnum>(System.Collections.Generic.IEnumerable<string> codes) where TEnum : struct
        {
            foreach (var code in codes)
            {
                // The message names the enum and the missing code, so a failure shows which pair
                // failed.
                Assert.True(Enum.TryParse<TEnum>(code, out _), typeof(TEnum).Name + " lacks " + code);
            }
        }

        private static void Convert<TEnum>(System.Collections.Generic.IEnumerable<string> codes) where TEnum : struct, IConvertible
        {
            foreach (var code in codes)
            {
                // The member found from the code must give that same code back, apart from letter
                // case.
                Assert.Equal(code, Utility.GetXmlEnumAttributeValueFromEnum<TEnum>(code).GetEnumAttribute(), StringComparer.OrdinalIgnoreCase);
            }
        }
    }
}
