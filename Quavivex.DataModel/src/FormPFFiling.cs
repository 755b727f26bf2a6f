/*
 * Holds one Form PF filing as arrays of firm, person, fund and exposure records, gives typed views
 * over the mixed Funds array, and defines value equality. Equals round-trips both filings through
 * JSON to get separate copies, then Reorder works through each copy from the top down.
 * ReorderFormPF sorts the filing-level arrays, Funds is sorted, and each fund passes through
 * ReorderFund and ReorderPrivateFund and then at most one of the hedge, liquidity or
 * private-equity helpers, chosen by its exact runtime type. The sorted copies are serialized again
 * and compared as strings, so equality rests on every serialized property value, not on identity.
 */
namespace Quavivex.DataModel
{
    #region

    using System;
    using System.Linq;

    using Quavivex.DataModel.Dictionaries;

    using Newtonsoft.Json;

    #endregion

    /// <summary>
    /// The four typed fund views below are rebuilt from Funds on every read and carry JsonIgnore,
    /// so JSON output, including the text compared in Equals, holds each fund once, through Funds
    /// only.
    /// </summary>
    [Serializable]
    public class FormPFFiling
    {
        #region Public Properties

        [JsonIgnoreAttribute]
        public HedgeFund[] HedgeFunds
        {
            // Returns null when Funds is null, otherwise a new array of the HedgeFund entries in
            // Funds order; for Funds = [hedge A, liquidity B, hedge C] it gives [A, C], and with
            // no hedge funds an empty array.
            get
            {
                return this.Funds == null
                           ? null
                           : this.Funds.OfType<HedgeFund>().ToArray();
            }
        }

        /// <summary>
        ///     Gets the qualifying hedge funds.
        /// </summary>
        /// <value>The qualifying hedge funds.</value>
        [JsonIgnoreAttribute]
        public HedgeFund[] QualifyingHedgeFunds
        {
            // Keeps entries that are HedgeFund instances and whose IsQualifying is true; the
            // is-test in Where makes the cast in Select unable to fail, and null entries drop out
            // because they fail the is-test.
            get
            {
                return
                    this.Funds == null
                        ? null
                        : this.Funds.Where(fund => fund is HedgeFund && fund.IsQualifying).Select(
                            fund => (HedgeFund)fund).ToArray();
            }
        }

        [JsonIgnoreAttribute]
        public LiquidityFund[] LiquidityFunds
        {
            // Same pattern as HedgeFunds: null when Funds is null, a fresh array each call, empty
            // when no LiquidityFund is present.
            get
            {
                return
                    this.Funds == null ? null : this.Funds.OfType<LiquidityFund>().ToArray();
            }
        }

        [JsonIgnoreAttribute]
        public PrivateEquityFund[] PrivateEquityFunds
        {
            get
            {
                return
                    this.Funds == null
                        ? null
                        : this.Funds.OfType<PrivateEquityFund>().ToArray();
            }
        }

        public FilingType FilingType { get; set; }

        public DateTime? ReportingPeriodEndDate { get; set; }

        public ReportingPeriodType ReportingPeriodType { get; set; }

        public FirmInfo FirmInfo { get; set; }

        public RelatedPerson[] RelatedPersons { get; set; }

        public AssetsFund[] AssetsFunds { get; set; }

        public QuestionComment[] QuestionComments { get; set; }

        /// <summary>
        /// Mixed array of all fund kinds typed as the base class; the typed views above and the
        /// per-type reordering in Equals depend on each entry keeping its concrete type.
        /// </summary>
        public PrivateFund[] Funds { get; set; }

        public SubAssetClassExposure[] SubAssetClassAggregateHedgeFundExposures { get; set; }

        public AssetClassTurnover[] AssetClassesAggregateHedgeFundTurnover { get; set; }

        public GeoExposure[] GeoAggregateHedgeFundExposures { get; set; }

        public bool? IsSingleHedgeFundAdvisor { get; set; }

        public Signature MainSignature { get; set; }

        public Signature[] RelatedPersonSignatures { get; set; }

      #endregion

      /// <summary>
      /// Two filings are equal when their normalized JSON texts match; the arguments themselves are
      /// never modified, since only the deserialized copies are reordered.
      /// </summary>
      public override bool Equals(object obj)
      {
         // Exact runtime type match is required, so an instance of a class derived from
         // FormPFFiling never equals a plain FormPFFiling, even with identical data.
         if(obj == null || this.GetType() != obj.GetType())
         {
            return false;
         }

         // Placed after the type check, so a null or foreign-typed argument is rejected before
         // this shortcut is reached.
         if(ReferenceEquals(this, obj))
         {
            return true;
         }

         // Equals reorders copies of both filings before serializing, so the filings themselves
         // keep their entries. In the copies the collections are replaced by sorted arrays with
         // null entries, and entries with a null sort key, removed. Two filings whose arrays
         // differ only in order or in such entries therefore compare equal.
         var settings = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.Auto };
         // TypeNameHandling.Auto writes type names where the runtime type differs from the
         // declared one, such as a HedgeFund inside the PrivateFund[] Funds array, so the copy
         // rebuilds the concrete fund types that the reorder helpers switch on.
         var left = JsonConvert.DeserializeObject<FormPFFiling>(JsonConvert.SerializeObject(this, settings), settings);
         var right = JsonConvert.DeserializeObject<FormPFFiling>(JsonConvert.SerializeObject(obj, settings), settings);
         FormPFFiling.Reorder(left);
         FormPFFiling.Reorder(right);

         // Serialized with default settings, which emit no type names, so the compared texts hold
         // only property values.
         string initialValue = JsonConvert.SerializeObject(left);
         string valueToCompare = JsonConvert.SerializeObject(right);

         // String.Equals is an ordinal comparison of the two texts, so any differing character,
         // including number or date formatting, makes the filings unequal.
         return initialValue.Equals(valueToCompare);
      }

      /// <summary>
      /// Normalizes a filing in place: filing-level arrays first, then Funds and the arrays inside
      /// each fund; a null filing or a null Funds array stops the walk at that point.
      /// </summary>
      private static void Reorder(FormPFFiling formPFFiling)
      {
         if(formPFFiling == null)
         {
            return;
         }

         FormPFFiling.ReorderFormPF(formPFFiling);

         if(formPFFiling.Funds == null)
         {
            return;
         }

         // Funds is sorted by name like the other collections, and each fund's nested arrays are
         // sorted in place on the fund object.
         formPFFiling.Funds = formPFFiling.Funds.Where(f => f != null).OrderBy(f => f.FundName).ToArray();
         // Each fund's arrays are replaced on the fund object itself, which is the same object now
         // held in the sorted Funds array.
         foreach(PrivateFund fund in formPFFiling.Funds)
         {
            FormPFFiling.ReorderFund(fund);
         }
      }

      /// <summary>
      /// Every non-null array is replaced by a new sorted array without null entries and without
      /// entries whose sort key object is null; a null array is left null rather than turned into
      /// an empty one.
      /// </summary>
      private static void ReorderFormPF(FormPFFiling formPFFiling)
      {
         if(formPFFiling.RelatedPersons != null)
         {
            // OrderBy is a stable sort, so people with equal LegalName keep their input order, and
            // null names sort before all others under the default string comparer.
            formPFFiling.RelatedPersons =
                  formPFFiling.RelatedPersons.Where(p => p != null).OrderBy(p => p.LegalName).ToArray();
         }

         if(formPFFiling.AssetsFunds != null)
         {
            formPFFiling.AssetsFunds =
                  formPFFiling.AssetsFunds.Where(f => f != null && f.FundType != null).OrderBy(f => f.FundType.FormPFId)
                              .ToArray();
         }

         if(formPFFiling.QuestionComments != null)
         {
            formPFFiling.QuestionComments =
                  formPFFiling.QuestionComments.Where(c => c != null).OrderBy(c => c.QuestionNumber).ToArray();
         }

         if(formPFFiling.SubAssetClassAggregateHedgeFundExposures != null)
         {
            formPFFiling.SubAssetClassAggregateHedgeFundExposures =
                  formPFFiling.SubAssetClassAggregateHedgeFundExposures.Where(
                     e => e != null && e.SubAssetClass != null).OrderBy(e => e.SubAssetClass.FormPFId).ToArray();
         }

         if(formPFFiling.AssetClassesAggregateHedgeFundTurnover != null)
         {
            formPFFiling.AssetClassesAggregateHedgeFundTurnover =
                  formPFFiling.AssetClassesAggregateHedgeFundTurnover.Where(
                     t => t != null && t.AssetClass != null).OrderBy(t => t.AssetClass.FormPFId).ToArray();
         }

         if(formPFFiling.GeoAggregateHedgeFundExposures != null)
         {
            formPFFiling.GeoAggregateHedgeFundExposures =
                  formPFFiling.GeoAggregateHedgeFundExposures.Where(e => e != null && e.Region != null).OrderBy(
                     e => e.Region.Id).ToArray();
         }

         if(formPFFiling.RelatedPersonSignatures != null)
         {
            formPFFiling.RelatedPersonSignatures =
                  formPFFiling.RelatedPersonSignatures.Where(s => s != null).OrderBy(s => s.IndividualName)
                              .ToArray();
         }

         // Second pass over QuestionComments, which also drops comments whose QuestionNumber is
         // null; after both passes only comments with a non-null number remain, in number order.
         if(formPFFiling.QuestionComments != null)
         {
            formPFFiling.QuestionComments =
                  formPFFiling.QuestionComments.Where(q => q != null && q.QuestionNumber != null).OrderBy(
                     q => q.QuestionNumber).ToArray();
         }

        // Second pass over the sub-asset-class exposures, which also drops entries whose
        // SubAssetClass.FormPFId is null, so only entries with a usable key survive.
        if (formPFFiling.SubAssetClassAggregateHedgeFundExposures != null)
        {
          formPFFiling.SubAssetClassAggregateHedgeFundExposures =
            formPFFiling.SubAssetClassAggregateHedgeFundExposures
              .Where(s => s != null && s.SubAssetClass != null && s.SubAssetClass.FormPFId != null).OrderBy(
                s => s.SubAssetClass.FormPFId).ToArray();
        }

      }

      /// <summary>
      /// Takes the base Fund type and forwards only objects that are PrivateFund or derive from it;
      /// other Fund types and null are left untouched.
      /// </summary>
      private static void ReorderFund(Fund fund)
      {
         if(fund == null)
         {
            return;
         }

         if(!fund.GetType().IsSubclassOf(typeof(PrivateFund)) && fund.GetType() != typeof(PrivateFund))
         {
            return;
         }

         FormPFFiling.ReorderPrivateFund(fund as PrivateFund);
      }

      private static void ReorderPrivateFund(PrivateFund privateFund)
      {
         if(privateFund == null)
         {
            return;
         }

         // Parallel funds are sorted by FundName and their own nested arrays are not reordered.
         if(privateFund.ParallelFunds != null)
         {
            privateFund.ParallelFunds =
                  privateFund.ParallelFunds.Where(f => f != null).OrderBy(f => f.FundName).ToArray();
         }

         // Performance entries without a PeriodType are removed; the rest are ordered by
         // PeriodType.Id.
         if(privateFund.PeriodPerformances != null)
         {
            privateFund.PeriodPerformances =
                  privateFund.PeriodPerformances.Where(p => p != null && p.PeriodType != null).OrderBy(
                     p => p.PeriodType.Id).ToArray();
         }

         // Exact type tests choose at most one helper, so a class derived further from HedgeFund,
         // LiquidityFund or PrivateEquityFund receives only the common reordering above.
         if(privateFund.GetType() == typeof(HedgeFund))
         {
            FormPFFiling.ReorderHedgeFund(privateFund as HedgeFund);
               return;
         }

         if(privateFund.GetType() == typeof(LiquidityFund))
         {
            FormPFFiling.ReorderLiquidityFund(privateFund as LiquidityFund);
               return;
         }

         if(privateFund.GetType() == typeof(PrivateEquityFund))
         {
            FormPFFiling.ReorderPrivateEquityFund(privateFund as PrivateEquityFund);
         }
      }

      /// <summary>
      /// Sorts each hedge-fund array by a key from its child object, removing null entries and
      /// entries whose key object is null.
      /// </summary>
      private static void ReorderHedgeFund(HedgeFund fund)
      {
         if(fund == null)
         {
            return;
         }

         if(fund.StrategyAllocations != null)
         {
            fund.StrategyAllocations =
                  fund.StrategyAllocations.Where(s => s != null && s.Strategy != null).OrderBy(
                     s => s.Strategy.FormPFId).ToArray();
         }

         if(fund.LargestNAVPercentExposureCounterparties != null)
         {
            // Counterparties are ordered by Ranking alone; entries with equal Ranking keep their
            // input order.
            fund.LargestNAVPercentExposureCounterparties =
                  fund.LargestNAVPercentExposureCounterparties.Where(c => c != null).OrderBy(c => c.Ranking).ToArray();
         }

         if(fund.LargestDollarExposureCounterparties != null)
         {
            // Dollar-exposure counterparties are keyed by Entity.Name, so entries without an
            // Entity are removed.
            fund.LargestDollarExposureCounterparties =
                  fund.LargestDollarExposureCounterparties.Where(c => c != null && c.Entity != null).OrderBy(
                     c => c.Entity.Name).ToArray();
         }

         if(fund.SubAssetClassIndividualHedgeFundExposures != null)
         {
            fund.SubAssetClassIndividualHedgeFundExposures =
                  fund.SubAssetClassIndividualHedgeFundExposures.Where(
                     e => e != null && e.SubAssetClass != null).OrderBy(e => e.SubAssetClass.Id).ToArray();
         }

         if(fund.AssetClassIndividualHedgeFundTurnover != null)
         {
            fund.AssetClassIndividualHedgeFundTurnover =
                  fund.AssetClassIndividualHedgeFundTurnover.Where(
                     t => t != null && t.AssetClass != null).OrderBy(t => t.AssetClass.Id).ToArray();
         }

         if(fund.GeoIndividualHedgeFundExposures != null)
         {
            fund.GeoIndividualHedgeFundExposures =
                  fund.GeoIndividualHedgeFundExposures.Where(
                     e => e != null && e.Region != null).OrderBy(e => e.Region.Id).ToArray();
         }

         if(fund.PortfolioLiquidityLevelAttributions != null)
         {
            fund.PortfolioLiquidityLevelAttributions =
                  fund.PortfolioLiquidityLevelAttributions.Where(
                     a => a != null && a.LiquidityPeriodThreshold != null).OrderBy(
                     e => e.LiquidityPeriodThreshold.Id).ToArray();
         }

         if(fund.LargestPositionExposuresFirstMonth != null)
         {
            // The three monthly position arrays use AssetClass.FormPFId here, while
            // ReorderLiquidityFund keys the same arrays by AssetClass.Id.
            fund.LargestPositionExposuresFirstMonth =
                  fund.LargestPositionExposuresFirstMonth.Where(e => e != null && e.AssetClass != null).OrderBy(e => e.AssetClass.FormPFId).ToArray();
         }

         if(fund.LargestPositionExposuresSecondMonth != null)
         {
            fund.LargestPositionExposuresSecondMonth =
                  fund.LargestPositionExposuresSecondMonth.Where(e => e != null && e.AssetClass != null).OrderBy(
                     e => e.AssetClass.FormPFId).ToArray();
         }

         if(fund.LargestPositionExposuresThirdMonth != null)
         {
            fund.LargestPositionExposuresThirdMonth =
                  fund.LargestPositionExposuresThirdMonth.Where(e => e != null && e.AssetClass != null).OrderBy(e => e.AssetClass.FormPFId).ToArray();
         }
        }

        /// <summary>
        /// Applies the same drop-and-sort pattern to the liquidity-fund arrays; the shared arrays
        /// in ReorderPrivateFund have already been handled.
        /// </summary>
        private static void ReorderLiquidityFund(LiquidityFund fund)
      {
         if(fund == null)
         {
            return;
         }

         if(fund.ProductExposuresByMaturities != null)
         {
            fund.ProductExposuresByMaturities =
                  fund.ProductExposuresByMaturities.Where(m => m != null && m.LiquidityExposureProductType != null).
                     OrderBy(m => m.LiquidityExposureProductType.FormPFId).ToArray();
         }

         if(fund.LargestPositionExposuresFirstMonth != null)
         {
            // Monthly position exposures are ordered by AssetClass.Id; entries without an
            // AssetClass are removed.
            fund.LargestPositionExposuresFirstMonth =
                  fund.LargestPositionExposuresFirstMonth.Where(e => e != null && e.AssetClass != null).OrderBy(
                     e => e.AssetClass.Id).ToArray();
         }

         if(fund.LargestPositionExposuresSecondMonth != null)
         {
            fund.LargestPositionExposuresSecondMonth =
                  fund.LargestPositionExposuresSecondMonth.Where(e => e != null && e.AssetClass != null).OrderBy(
                     e => e.AssetClass.Id).ToArray();
         }

         if(fund.LargestPositionExposuresThirdMonth != null)
         {
            fund.LargestPositionExposuresThirdMonth =
                  fund.LargestPositionExposuresThirdMonth.Where(
                     e => e != null && e.AssetClass != null).OrderBy(e => e.AssetClass.Id).ToArray();
         }
        }

        /// <summary>
        /// Sorts the private-equity arrays by creditor, company name, industry code, region and
        /// country.
        /// </summary>
        private static void ReorderPrivateEquityFund(PrivateEquityFund fund)
      {
         if(fund == null)
         {
            return;
         }

         if(fund.FinancingLoans != null)
         {
            fund.FinancingLoans =
                  fund.FinancingLoans.Where(l => l != null && l.Creditor != null).OrderBy(
                     l => l.Creditor.FormPFId).ToArray();
         }

         if(fund.FinancingCompanies != null)
         {
            fund.FinancingCompanies =
                  fund.FinancingCompanies.Where(c => c != null).OrderBy(c => c.LegalName).ToArray();
         }

         if(fund.InvestmentIndustries != null)
         {
            // Industries are ordered by NAICIndustryClassification.Code, and entries without a
            // classification are removed.
            fund.InvestmentIndustries =
                  fund.InvestmentIndustries.Where(i => i != null && i.NAICIndustryClassification != null).OrderBy(
                     c => c.NAICIndustryClassification.Code).ToArray();
         }

         if(fund.InvestmentRegions != null)
         {
            fund.InvestmentRegions =
                  fund.InvestmentRegions.Where(r => r != null && r.Region != null).OrderBy(r => r.Region.Id).ToArray();
         }

         if(fund.InvestmentCountries != null)
         {
            // Countries are ordered by ISO2Code; entries with equal codes keep their input order
            // because the sort is stable.
            fund.InvestmentCountries =
                  fund.InvestmentCountries.Where(r => r != null && r.Country != null).OrderBy(
                     r => r.Country.ISO2Code).ToArray();
         }
        }
    }
}
