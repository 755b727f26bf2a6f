/*
 * Copies a hedge fund filing's aggregate turnover and geographic exposure into the report's
 * section 2a item A object. A fixed list of asset classes is read from the turnover collection,
 * and three monthly values are written for each one found. After that, the share of net asset
 * value in each fixed region and country is read from the exposure collection. Every lookup takes
 * the first matching entry, so unmatched classes, regions and countries keep zero. The method
 * returns early at two points: before the section is created if there is no turnover, and after
 * turnover is filled if there are no exposures.
 */
using System;
using System.Linq;

using Quavivex.ReportDataModels.FormPF;

using DMFormPF = Quavivex.DataModel.FormPFFiling;
using DMDic = Quavivex.DataModel.Dictionaries;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
  public partial class FormPFReportDataModelTranslationService
  {
    /// <summary>
    /// Fills the target filing in place and returns nothing. When turnover exists, each call
    /// replaces the whole section object, so values written into the old section by any earlier
    /// call are lost.
    /// </summary>
    private static void PopulateSection2AItemAHedgeFundAggregatedAssetsInvestment(PFXMLFiling targetFormPFFiling,
      DMFormPF formPFFiling)
    {
      // Without aggregate turnover the whole section is skipped and the report's section stays as
      // it was. A filing with turnover but a null geographic exposure list keeps the region and
      // country fields at zero.
      if (formPFFiling.AssetClassesAggregateHedgeFundTurnover == null)
        return;

      // The new section starts with default field values, so an asset class with no entry ends up
      // reporting zero for all three months.
      targetFormPFFiling.PFSection2aItemAHedgeFundAggregatedAssetsInvestment =
        new PFSection2aItemAHedgeFundAggregatedAssetsInvestmentType();

      // Asset-class fields are written through this local. The geography assignments below write
      // to the same section through the full property path.
      var newPFSection2aItemA = targetFormPFFiling.PFSection2aItemAHedgeFundAggregatedAssetsInvestment;

      // LISTED EQUITY

      var assetTurnover = formPFFiling.AssetClassesAggregateHedgeFundTurnover.FirstOrDefault(
        turnover =>
          DMDic.AssetClass.ListedEquity.Equals(turnover.AssetClass));

      // An entry is used only if it exists and has a monthly list, and that list is indexed at
      // positions 0, 1 and 2. A list shorter than three throws, while entries past the third are
      // ignored. If several entries share the class, only the first in collection order counts.
      if (assetTurnover != null
        && assetTurnover.MonthlyTurnover != null)
      {
        // Position 0 feeds Month1, position 1 Month2 and position 2 Month3, with `?? 0` turning a
        // missing month into zero before the cast to ulong. For example, a list of {1500, null,
        // 2300} gives 1500, 0 and 2300.
        newPFSection2aItemA.ListedEquityMonth1 = (ulong) (assetTurnover.MonthlyTurnover[0] ?? 0);
        newPFSection2aItemA.ListedEquityMonth2 = (ulong) (assetTurnover.MonthlyTurnover[1] ?? 0);
        newPFSection2aItemA.ListedEquityMonth3 = (ulong) (assetTurnover.MonthlyTurnover[2] ?? 0);
      }

      // CORPORATE BONDS

      assetTurnover = formPFFiling.AssetClassesAggregateHedgeFundTurnover.FirstOrDefault(
        turnover =>
          DMDic.AssetClass.CorporateBonds.Equals(turnover.AssetClass));

      // This block repeats the listed-equity pattern. Each block searches the whole collection
      // again, so the order of entries matters only when two entries share a class.
      if (assetTurnover != null
        && assetTurnover.MonthlyTurnover != null)
      {
        newPFSection2aItemA.CorporateBondsMonth1 = (ulong) (assetTurnover.MonthlyTurnover[0] ?? 0);
        newPFSection2aItemA.CorporateBondsMonth2 = (ulong) (assetTurnover.MonthlyTurnover[1] ?? 0);
        newPFSection2aItemA.CorporateBondsMonth3 = (ulong) (assetTurnover.MonthlyTurnover[2] ?? 0);
      }

      // CONVERTIBLE BONDS

      assetTurnover = formPFFiling.AssetClassesAggregateHedgeFundTurnover.FirstOrDefault(
        turnover =>
          DMDic.AssetClass.ConvertibleBonds.Equals(turnover.AssetClass));

      // Convertible bonds get their own entry and fields. Nothing here adds them to, or subtracts
      // them from, the corporate bond figures.
      if (assetTurnover != null
        && assetTurnover.MonthlyTurnover != null)
      {
        newPFSection2aItemA.ConvertibleBondsMonth1 = (ulong) (assetTurnover.MonthlyTurnover[0] ?? 0);
        newPFSection2aItemA.ConvertibleBondsMonth2 = (ulong) (assetTurnover.MonthlyTurnover[1] ?? 0);
        newPFSection2aItemA.ConvertibleBondsMonth3 = (ulong) (assetTurnover.MonthlyTurnover[2] ?? 0);
      }

      // SOVEREIGN BONDS US TREASURY

      assetTurnover = formPFFiling.AssetClassesAggregateHedgeFundTurnover.FirstOrDefault(
        turnover =>
          DMDic.AssetClass.SovereignBondsUSTreasury.Equals(turnover.AssetClass));

      // Sovereign debt is split into five separate asset classes, from here through the "other"
      // block. Each is matched on its own, and no sovereign total is computed.
      if (assetTurnover != null
        && assetTurnover.MonthlyTurnover != null)
      {
        newPFSection2aItemA.SovereignBondsUSTreasuryMonth1 = (ulong) (assetTurnover.MonthlyTurnover[0] ?? 0);
        newPFSection2aItemA.SovereignBondsUSTreasuryMonth2 = (ulong) (assetTurnover.MonthlyTurnover[1] ?? 0);
        newPFSection2aItemA.SovereignBondsUSTreasuryMonth3 = (ulong) (assetTurnover.MonthlyTurnover[2] ?? 0);
      }

      // SOVEREIGN BONDS AGENCY SECURITIES

      assetTurnover = formPFFiling.AssetClassesAggregateHedgeFundTurnover.FirstOrDefault(
        turnover =>
          DMDic.AssetClass.SovereignBondsAgencySecurities.Equals(turnover.AssetClass));

      // Agency securities follow the same three-month mapping. A missing entry or a null monthly
      // list leaves these fields at zero.
      if (assetTurnover != null
        && assetTurnover.MonthlyTurnover != null)
      {
        newPFSection2aItemA.SovereignBondsAgencySecuritiesMonth1 = (ulong) (assetTurnover.MonthlyTurnover[0] ?? 0);
        newPFSection2aItemA.SovereignBondsAgencySecuritiesMonth2 = (ulong) (assetTurnover.MonthlyTurnover[1] ?? 0);
        newPFSection2aItemA.SovereignBondsAgencySecuritiesMonth3 = (ulong) (assetTurnover.MonthlyTurnover[2] ?? 0);
      }

      // SOVEREIGN BONDS GSE BONDS

      assetTurnover = formPFFiling.AssetClassesAggregateHedgeFundTurnover.FirstOrDefault(
        turnover =>
          DMDic.AssetClass.SovereignBondsGSEBonds.Equals(turnover.AssetClass));

      // GSE bonds use the same lookup. Matching relies on the dictionary value's Equals against
      // each entry's AssetClass.
      if (assetTurnover != null
        && assetTurnover.MonthlyTurnover != null)
      {
        newPFSection2aItemA.SovereignBondsGSEBondsMonth1 = (ulong) (assetTurnover.MonthlyTurnover[0] ?? 0);
        newPFSection2aItemA.SovereignBondsGSEBondsMonth2 = (ulong) (assetTurnover.MonthlyTurnover[1] ?? 0);
        newPFSection2aItemA.SovereignBondsGSEBondsMonth3 = (ulong) (assetTurnover.MonthlyTurnover[2] ?? 0);
      }

      // SOVEREIGN BONDS NON US G10 COUNTRIES

      assetTurnover = formPFFiling.AssetClassesAggregateHedgeFundTurnover.FirstOrDefault(
        turnover =>
          DMDic.AssetClass.SovereignBondsNonUSG10Countries.Equals(turnover.AssetClass));

      // Non-US G10 sovereign turnover is read the same way, from the first entry with this class
      // only.
      if (assetTurnover != null
        && assetTurnover.MonthlyTurnover != null)
      {
        newPFSection2aItemA.SovereignBondsNonUSG10CountriesMonth1 = (ulong) (assetTurnover.MonthlyTurnover[0] ?? 0);
        newPFSection2aItemA.SovereignBondsNonUSG10CountriesMonth2 = (ulong) (assetTurnover.MonthlyTurnover[1] ?? 0);
        newPFSection2aItemA.SovereignBondsNonUSG10CountriesMonth3 = (ulong) (assetTurnover.MonthlyTurnover[2] ?? 0);
      }

      // SOVEREIGN BONDS OTHER

      assetTurnover = formPFFiling.AssetClassesAggregateHedgeFundTurnover.FirstOrDefault(
        turnover =>
          DMDic.AssetClass.SovereignBondsOther.Equals(turnover.AssetClass));

      // The catch-all sovereign class is separate from the four listed above. An entry tagged with
      // one of those classes never lands here.
      if (assetTurnover != null
        && assetTurnover.MonthlyTurnover != null)
      {
        newPFSection2aItemA.SovereignBondsOtherMonth1 = (ulong) (assetTurnover.MonthlyTurnover[0] ?? 0);
        newPFSection2aItemA.SovereignBondsOtherMonth2 = (ulong) (assetTurnover.MonthlyTurnover[1] ?? 0);
        newPFSection2aItemA.SovereignBondsOtherMonth3 = (ulong) (assetTurnover.MonthlyTurnover[2] ?? 0);
      }

      // MUNICIPAL BONDS - US (AND SUB-STATE LOCAL GOV DEBT)

      assetTurnover = formPFFiling.AssetClassesAggregateHedgeFundTurnover.FirstOrDefault(
        turnover =>
          DMDic.AssetClass.MunicipalBondsUSStateLocal.Equals(turnover.AssetClass));

      // Municipal bond turnover uses the same zero-default, first-match rule as every other class
      // in this method.
      if (assetTurnover != null
        && assetTurnover.MonthlyTurnover != null)
      {
        newPFSection2aItemA.MunicipalBondsUSStateLocalMonth1 = (ulong) (assetTurnover.MonthlyTurnover[0] ?? 0);
        newPFSection2aItemA.MunicipalBondsUSStateLocalMonth2 = (ulong) (assetTurnover.MonthlyTurnover[1] ?? 0);
        newPFSection2aItemA.MunicipalBondsUSStateLocalMonth3 = (ulong) (assetTurnover.MonthlyTurnover[2] ?? 0);
      }

      // FUTURES

      assetTurnover = formPFFiling.AssetClassesAggregateHedgeFundTurnover.FirstOrDefault(
        turnover =>
          DMDic.AssetClass.Futures.Equals(turnover.AssetClass));

      // Futures is the last asset class copied. Any turnover entries whose class is not one of the
      // ten checked above are ignored.
      if (assetTurnover != null
        && assetTurnover.MonthlyTurnover != null)
      {
        newPFSection2aItemA.FuturesMonth1 = (ulong) (assetTurnover.MonthlyTurnover[0] ?? 0);
        newPFSection2aItemA.FuturesMonth2 = (ulong) (assetTurnover.MonthlyTurnover[1] ?? 0);
        newPFSection2aItemA.FuturesMonth3 = (ulong) (assetTurnover.MonthlyTurnover[2] ?? 0);
      }

      // GEO AGGREGATE EXPOSURES

      if (formPFFiling.GeoAggregateHedgeFundExposures == null)
        return;

      // Reaching this point needs a non-null exposure list. Region lookups compare against each
      // entry's Region, and a region with no entry is written as 0.0. PercentNAV is copied as
      // stored, with no scaling or rounding, so an entry of 12.5 reports 12.5.
      var geoExposure = formPFFiling.GeoAggregateHedgeFundExposures.FirstOrDefault(
        geo => DMDic.Region.Africa.Equals(geo.Region));

      targetFormPFFiling.PFSection2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInAfrica =
        (geoExposure == null ? (decimal) 0.0 : geoExposure.PercentNAV);

      geoExposure = formPFFiling.GeoAggregateHedgeFundExposures.FirstOrDefault(
        geo => DMDic.Region.AsiaAndPacificNotMiddleEast.Equals(geo.Region));

      // The Asia-Pacific field is read from the region value that excludes the Middle East, which
      // has its own field further down.
      targetFormPFFiling.PFSection2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInAsiaPacific =
        (geoExposure == null ? (decimal) 0.0 : geoExposure.PercentNAV);

      geoExposure = formPFFiling.GeoAggregateHedgeFundExposures.FirstOrDefault(
        geo => DMDic.Region.EuropeEEA.Equals(geo.Region));

      // Europe is split into separate EEA and non-EEA regions, each written to its own field. No
      // combined European figure is produced.
      targetFormPFFiling.PFSection2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInEuropeEEA =
        (geoExposure == null ? (decimal) 0.0 : geoExposure.PercentNAV);

      geoExposure = formPFFiling.GeoAggregateHedgeFundExposures.FirstOrDefault(
        geo => DMDic.Region.EuropeNotEEA.Equals(geo.Region));

      targetFormPFFiling.PFSection2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInEuropeNonEEA =
        (geoExposure == null ? (decimal) 0.0 : geoExposure.PercentNAV);

      geoExposure = formPFFiling.GeoAggregateHedgeFundExposures.FirstOrDefault(
        geo => DMDic.Region.MiddleEast.Equals(geo.Region));

      targetFormPFFiling.PFSection2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInMiddleEast =
        (geoExposure == null ? (decimal) 0.0 : geoExposure.PercentNAV);

      geoExposure = formPFFiling.GeoAggregateHedgeFundExposures.FirstOrDefault(
        geo => DMDic.Region.NorthAmerica.Equals(geo.Region));

      targetFormPFFiling.PFSection2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInNorthAmerica =
        (geoExposure == null ? (decimal) 0.0 : geoExposure.PercentNAV);

      geoExposure = formPFFiling.GeoAggregateHedgeFundExposures.FirstOrDefault(
        geo => DMDic.Region.SouthAmerica.Equals(geo.Region));

      targetFormPFFiling.PFSection2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInSouthAmerica =
        (geoExposure == null ? (decimal) 0.0 : geoExposure.PercentNAV);

      geoExposure = formPFFiling.GeoAggregateHedgeFundExposures.FirstOrDefault(
        geo => DMDic.Region.Supranational.Equals(geo.Region));

      // Supranational is the last region lookup. Any region values beyond these eight are not
      // written anywhere.
      targetFormPFFiling.PFSection2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInSupranational =
        (geoExposure == null ? (decimal) 0.0 : geoExposure.PercentNAV);

      // Country lookups compare against each entry's Country instead of Region, so they use a
      // different property of the exposure entries. The 0.0M literal gives the same decimal zero
      // as the casts used elsewhere.
      geoExposure = formPFFiling.GeoAggregateHedgeFundExposures.FirstOrDefault(
        geo => DMDic.Country.Brazil.Equals(geo.Country));

      targetFormPFFiling.PFSection2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInBrazil =
        (geoExposure == null ? 0.0M : geoExposure.PercentNAV);

      // The combined China and Hong Kong country value is what feeds PercentNAVInChina.
      geoExposure = formPFFiling.GeoAggregateHedgeFundExposures.FirstOrDefault(
        geo => DMDic.Country.ChinaAndHongKong.Equals(geo.Country));

      targetFormPFFiling.PFSection2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInChina =
        (geoExposure == null ? (decimal) 0.0 : geoExposure.PercentNAV);

      geoExposure = formPFFiling.GeoAggregateHedgeFundExposures.FirstOrDefault(
        geo => DMDic.Country.India.Equals(geo.Country));

      targetFormPFFiling.PFSection2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInIndia =
        (geoExposure == null ? (decimal) 0.0 : geoExposure.PercentNAV);

      geoExposure = formPFFiling.GeoAggregateHedgeFundExposures.FirstOrDefault(
        geo => DMDic.Country.Japan.Equals(geo.Country));

      targetFormPFFiling.PFSection2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInJapan =
        (geoExposure == null ? (decimal) 0.0 : geoExposure.PercentNAV);

      // The Russian Federation country value feeds the PercentNAVInRussia field.
      geoExposure = formPFFiling.GeoAggregateHedgeFundExposures.FirstOrDefault(
        geo => DMDic.Country.RussianFederation.Equals(geo.Country));

      targetFormPFFiling.PFSection2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInRussia =
        (geoExposure == null ? (decimal) 0.0 : geoExposure.PercentNAV);

      geoExposure = formPFFiling.GeoAggregateHedgeFundExposures.FirstOrDefault(
        geo => DMDic.Country.UnitedStates.Equals(geo.Country));

      // The United States is the last lookup, and no totals or cross-checks are done across
      // regions and countries. For example, a filing with only a North America entry of 60 and a
      // US entry of 55 reports 60 and 55 here, and every other geography field is zero.
      targetFormPFFiling.PFSection2aItemAHedgeFundAggregatedAssetsInvestment.PercentNAVInUS =
        (geoExposure == null ? (decimal) 0.0 : geoExposure.PercentNAV);
    }
  }
}
