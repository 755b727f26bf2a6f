/*
 * Translates liquidity fund data from the FormPFFiling model into the Section 3 Item B, C and D
 * arrays of a PFXMLFiling. Each Populate method filters formPFFiling.Funds down to LiquidityFund
 * instances that carry the sub-object it needs. It builds one output element per qualifying fund
 * in Funds order and replaces the target property with the resulting array, which is empty rather
 * than null when no fund qualifies. For Item C, GetFinancingInfoMeasure finds the borrowing for
 * each maturity bucket, and GetLiquidityPeriodFinancingValue picks which creditor column to read
 * from it. The three Populate methods share no state, so they can run in any order.
 */
namespace Quavivex.Services.ReportDataModelTranslationServices
{
  using System;
  using System.Linq;
  using System.Xml.Serialization;

  using Quavivex.DataModel;
  using Dictionaries = Quavivex.DataModel.Dictionaries;
  using Quavivex.ReportDataModels.FormPF;

  /// <summary>
  /// Report data model translation service that handles Form PF forms.
  /// </summary>
  public partial class FormPFReportDataModelTranslationService
  {
    #region Private Methods for Liquidity Fund

    /// <summary>
    /// Writes the largest position exposures for three months into Item B for every liquidity fund
    /// that has at least one month list.
    /// </summary>
    private static void PopulateSection3ItemBLiquidityFundsPositions(PFXMLFiling targetFormPFFiling, FormPFFiling formPFFiling)
    {
      var itemBList = new System.Collections.Generic.List<PFSection3ItemBLqdtyFundPositionsType>();

      // The ?? chain yields the first non-null month list, so a fund with only a third-month list
      // still qualifies. A non-null but empty list also qualifies and produces an element with an
      // empty array for that month.
      foreach (LiquidityFund liquidityFund in formPFFiling.Funds.Where(
        fund => fund is LiquidityFund && 
        (((LiquidityFund)fund).LargestPositionExposuresFirstMonth ?? ((LiquidityFund)fund).LargestPositionExposuresSecondMonth ?? ((LiquidityFund)fund).LargestPositionExposuresThirdMonth) != null
        ))
      {
        // Each month array is null when its source list is null; otherwise null positions are
        // skipped. Enum.Parse throws when FormPFId names no LiquidityAssetClassCDType member, and
        // that aborts the whole translation. The three month blocks are identical apart from the
        // source list, so an edit to one mapping must be copied to the other two.
        var itemB = new PFSection3ItemBLqdtyFundPositionsType()
        {
          FundID = liquidityFund.FundID,
          LiquidityFundPositionsMonthOne = liquidityFund.LargestPositionExposuresFirstMonth == null ? null :
            liquidityFund.LargestPositionExposuresFirstMonth.Where(
            position => position != null 
            ).Select(
            position => new PFSection3ItemBQ57LqdtyFundPositionItemType() 
              {
                AssetClassCD = (LiquidityAssetClassCDType)Enum.Parse(typeof(LiquidityAssetClassCDType),position.AssetClass.FormPFId),
                AssetClassOther = position.AssetClass.AssetClassOther,
                NAVPercent = position.NAVRatio
              }).ToArray(),
          LiquidityFundPositionsMonthTwo = liquidityFund.LargestPositionExposuresSecondMonth == null ? null :
            liquidityFund.LargestPositionExposuresSecondMonth.Where(
            position => position != null
            ).Select(
            position => new PFSection3ItemBQ57LqdtyFundPositionItemType()
            {
              AssetClassCD = (LiquidityAssetClassCDType)Enum.Parse(typeof(LiquidityAssetClassCDType), position.AssetClass.FormPFId),
              AssetClassOther = position.AssetClass.AssetClassOther,
              NAVPercent = position.NAVRatio
            }).ToArray(),
          LiquidityFundPositionsMonthThree = liquidityFund.LargestPositionExposuresThirdMonth == null ? null :
            liquidityFund.LargestPositionExposuresThirdMonth.Where(
            position => position != null
            ).Select(
            position => new PFSection3ItemBQ57LqdtyFundPositionItemType()
            {
              AssetClassCD = (LiquidityAssetClassCDType)Enum.Parse(typeof(LiquidityAssetClassCDType), position.AssetClass.FormPFId),
              AssetClassOther = position.AssetClass.AssetClassOther,
              NAVPercent = position.NAVRatio
            }).ToArray(),
        };
        itemBList.Add(itemB);
      }

      targetFormPFFiling.PFSection3ItemBLiquidityFundsPositions = itemBList.ToArray();
    }

    /// <summary>
    /// Builds one Item C financing record for each liquidity fund whose Financing is set.
    /// </summary>
    private static void PopulateSection3ItemsCLiquidityFinancingInfo(PFXMLFiling targetFormPFFiling, FormPFFiling formPFFiling)
    {
      var itemsCList = new System.Collections.Generic.List<PFSection3ItemCLiquidityFinancingInfoType>();

      foreach (LiquidityFund liquidityFund in formPFFiling.Funds.Where(
        fund => fund is LiquidityFund &&
        ((LiquidityFund)fund).Financing != null
        ))
      {
        var itemC = new PFSection3ItemCLiquidityFinancingInfoType()
        {
          FundID = liquidityFund.FundID,
          BorrowedTotalAmountGreater5Percent = liquidityFund.Financing.BorrowedTotalAmountGreaterThan5PercentNAV,
          HasCommittedLiquidityFacilities = liquidityFund.Financing.HasCommittedLiquidityFacilities,
        };

        // The committed facility amount and the borrowing breakdown are filled only when the
        // more-than-5-percent flag is true. Otherwise they keep their defaults and only the three
        // header fields are reported.
        if (liquidityFund.Financing.BorrowedTotalAmountGreaterThan5PercentNAV)
        {
          // A null amount becomes 0 with Specified false, so XmlSerializer's Specified convention
          // omits the element. For example, 250000 gives 250000 with Specified true, while null
          // gives 0 with Specified false.
          itemC.CommittedLiquidityFacilitiesAmount = (ulong)(liquidityFund.Financing.CommittedLiquidityFacilitiesAmount ?? 0);
          itemC.CommittedLiquidityFacilitiesAmountSpecified = liquidityFund.Financing.CommittedLiquidityFacilitiesAmount.HasValue;

          // FinancingBorrowingList stays unset unless at least one of the secured or unsecured
          // arrays has entries.
          if (
            (liquidityFund.Financing.SecuredBorrowing != null && (liquidityFund.Financing.SecuredBorrowing.Any()))  ||
            (liquidityFund.Financing.UnsecuredBorrowing != null && (liquidityFund.Financing.UnsecuredBorrowing.Any()))
            )
          {
            var measures = new System.Collections.Generic.List<PFSection3FinancingInfoMeasureType>();
            // Secured codes are added as Item4, Item6, Item5 and Item7: US financial institutions,
            // other US creditors, non-US institutions, then other non-US creditors. The add order
            // fixes the order of measures in the output array.
            if (liquidityFund.Financing.SecuredBorrowing != null && liquidityFund.Financing.SecuredBorrowing.Any())
            {
              measures.Add(GetFinancingInfoMeasure(liquidityFund.Financing.SecuredBorrowing, LiquidityFinancingMaturityTypeCodeType.Item4));
              measures.Add(GetFinancingInfoMeasure(liquidityFund.Financing.SecuredBorrowing, LiquidityFinancingMaturityTypeCodeType.Item6));
              measures.Add(GetFinancingInfoMeasure(liquidityFund.Financing.SecuredBorrowing, LiquidityFinancingMaturityTypeCodeType.Item5));
              measures.Add(GetFinancingInfoMeasure(liquidityFund.Financing.SecuredBorrowing, LiquidityFinancingMaturityTypeCodeType.Item7));
            }

            // Unsecured codes follow the same column order with Item0, Item2, Item1 and Item3. A
            // fund with both borrowing kinds yields eight measures, and a fund with only one kind
            // yields four.
            if (liquidityFund.Financing.UnsecuredBorrowing != null && liquidityFund.Financing.UnsecuredBorrowing.Any())
            {
              measures.Add(GetFinancingInfoMeasure(liquidityFund.Financing.UnsecuredBorrowing, LiquidityFinancingMaturityTypeCodeType.Item0));
              measures.Add(GetFinancingInfoMeasure(liquidityFund.Financing.UnsecuredBorrowing, LiquidityFinancingMaturityTypeCodeType.Item2));
              measures.Add(GetFinancingInfoMeasure(liquidityFund.Financing.UnsecuredBorrowing, LiquidityFinancingMaturityTypeCodeType.Item1));
              measures.Add(GetFinancingInfoMeasure(liquidityFund.Financing.UnsecuredBorrowing, LiquidityFinancingMaturityTypeCodeType.Item3));
            }

            itemC.FinancingBorrowingList = measures.ToArray();
          }
        }
        itemsCList.Add(itemC);
      }
      targetFormPFFiling.PFSection3ItemsCLiquidityFinancingInfo = itemsCList.ToArray();
    }

    /// <summary>
    /// Builds one measure row for a maturity code across five buckets: 0–1, 2–7, 8–30, 31–397 and
    /// more than 397 days. For each bucket it takes the first borrowing whose Period matches, so
    /// any later duplicates are ignored. The value is read from the creditor column chosen by the
    /// code.
    /// </summary>
    private static PFSection3FinancingInfoMeasureType GetFinancingInfoMeasure(LiquidityPeriodThresholdBorrowing[] borrowings, LiquidityFinancingMaturityTypeCodeType financingMaturityTypeCode)
    {
      var rval = new PFSection3FinancingInfoMeasureType()
      {
        LiquidityFinancingMaturityTypeCode = financingMaturityTypeCode,
        BorrowedAmountMaturityInDays0To1Amount = GetLiquidityPeriodFinancingValue(borrowings.FirstOrDefault(borrowing => Dictionaries.LiquidityPeriodThreshold.Period1DayOrLess.Equals(borrowing.Period)), financingMaturityTypeCode),
        BorrowedAmountMaturityInDays2To7Amount = GetLiquidityPeriodFinancingValue(borrowings.FirstOrDefault(borrowing => Dictionaries.LiquidityPeriodThreshold.Period2To7Days.Equals(borrowing.Period)), financingMaturityTypeCode),
        BorrowedAmountMaturityInDays8To30Amount = GetLiquidityPeriodFinancingValue(borrowings.FirstOrDefault(borrowing => Dictionaries.LiquidityPeriodThreshold.Period8To30Days.Equals(borrowing.Period)), financingMaturityTypeCode),
        BorrowedAmountMaturityInDays31To397Amount = GetLiquidityPeriodFinancingValue(borrowings.FirstOrDefault(borrowing => Dictionaries.LiquidityPeriodThreshold.Period31To397Days.Equals(borrowing.Period)), financingMaturityTypeCode), 
        BorrowedAmountMaturityInDays397MoreAmount = GetLiquidityPeriodFinancingValue(borrowings.FirstOrDefault(borrowing => Dictionaries.LiquidityPeriodThreshold.PeriodMoreThan397Days.Equals(borrowing.Period)), financingMaturityTypeCode),
      };

      return rval;
    }

    /// <summary>
    /// Maps a maturity type code to the creditor amount it reads. Secured and unsecured codes share
    /// columns: Item4 and Item0 read the US financial institution amount, Item6 and Item2 other US
    /// creditors, Item5 and Item1 non-US financial institutions, Item7 and Item3 other non-US
    /// creditors.
    /// </summary>
    private static ulong GetLiquidityPeriodFinancingValue(LiquidityPeriodThresholdBorrowing borrowing, LiquidityFinancingMaturityTypeCodeType financingMaturityTypeCode)
    {
      // A bucket with no matching borrowing is reported as 0 rather than omitted.
      if (borrowing == null)
      {
        return 0;
      }

      switch (financingMaturityTypeCode)
      {
        case LiquidityFinancingMaturityTypeCodeType.Item1:
        case LiquidityFinancingMaturityTypeCodeType.Item5:
          return borrowing.NonUSFinancialInstitutionAmountByTerm;
        case LiquidityFinancingMaturityTypeCodeType.Item3:
        case LiquidityFinancingMaturityTypeCodeType.Item7:
          return borrowing.OtherNonUSCreditorsAmountByTerm;
        case LiquidityFinancingMaturityTypeCodeType.Item2:
        case LiquidityFinancingMaturityTypeCodeType.Item6:
          return borrowing.OtherUSCreditorsAmountByTerm;
        case LiquidityFinancingMaturityTypeCodeType.Item0:
        case LiquidityFinancingMaturityTypeCodeType.Item4:
          return borrowing.USFinancialInstitutionAmountByTerm;
        // Any code outside the eight mapped pairs yields 0 instead of throwing.
        default:
          return 0;
      }
    }

    /// <summary>
    /// Builds one Item D investor record for each liquidity fund whose InvestorsInformation is set.
    /// </summary>
    private static void PopulateSection3ItemDLiquidityInvestorInfoList(PFXMLFiling targetFormPFFiling, FormPFFiling formPFFiling)
    {
      var itemsDList = new System.Collections.Generic.List<PFSection3ItemDLiquidityInvestorInfoType>();

      foreach (LiquidityFund liquidityFund in formPFFiling.Funds.Where(
        fund => fund is LiquidityFund &&
        ((LiquidityFund)fund).InvestorsInformation != null
        ))
      {
        // Scalar investor figures are copied straight across without conversion or range checks.
        var itemD = new PFSection3ItemDLiquidityInvestorInfoType()
        {
          FundID = liquidityFund.FundID,
          NumberOfOutstandingShares = liquidityFund.InvestorsInformation.NumberOfOutstandingShares,
          TopBeneficiallyOwnedEquityPercent = liquidityFund.InvestorsInformation.TopBeneficiarOwnerEquityPercent,
          NumberOfInvestorsBeneficiallyOwnMore5Percent = liquidityFund.InvestorsInformation.NumberOfInvestorsBeneficiallyOwnMore5Percent,
          PercentEquityPurchasedUsingSecuritiesLendingCollateral = liquidityFund.InvestorsInformation.EquityPercentPurchasedUsingSecuritiesLendingCollateral,
          WithdrawalSuspensionMaybeSubjectedPercent = liquidityFund.InvestorsInformation.WithdrawalSuspensionMaybeSubjectedNAVRatio,
          WithdrawalMaterialRestrictionMaybeSubjectedPercent = liquidityFund.InvestorsInformation.WithdrawalMaterialRestrictionMaybeSubjectedNAVRatio,
          WithdrawalSuspensionIsSubjectedPercent = liquidityFund.InvestorsInformation.WithdrawalSuspensionIsSubjectedNAVRatio,
          WithdrawalMaterialRestrictionIsSubjectedPercent = liquidityFund.InvestorsInformation.WithdrawalMaterialRestrictionIsSubjectedNAVRatio,
        };

        // When InvestorLiquidity is null, all seven liquidity bucket properties are left at their
        // defaults.
        if (liquidityFund.InvestorsInformation.InvestorLiquidity != null)
        {
          // The variable is reused for each of the seven lookups, so every lookup must be checked
          // before the next one overwrites it.
          LiquidityPeriodThresholdDecimalValue liquidityPeriod = null;

          // Each bucket takes the first entry whose Period matches, and buckets with no entry are
          // left untouched. For example, entries only for Period2To7Days (40) and
          // PeriodMoreThan365Days (60) set just those two properties. These seven buckets split at
          // 90, 180 and 365 days, unlike Item C's split at 397 days.
          liquidityPeriod = liquidityFund.InvestorsInformation.InvestorLiquidity.FirstOrDefault(liquidityPeriodValue => Dictionaries.LiquidityPeriodThreshold.Period1DayOrLess.Equals(liquidityPeriodValue.Period));
          if (liquidityPeriod != null)
          {
            itemD.InvestorLiquidityInDays0To1Percent = liquidityPeriod.Value;
          }

          liquidityPeriod = liquidityFund.InvestorsInformation.InvestorLiquidity.FirstOrDefault(liquidityPeriodValue => Dictionaries.LiquidityPeriodThreshold.Period2To7Days.Equals(liquidityPeriodValue.Period));
          if (liquidityPeriod != null)
          {
            itemD.InvestorLiquidityInDays2To7Percent = liquidityPeriod.Value;
          }

          liquidityPeriod = liquidityFund.InvestorsInformation.InvestorLiquidity.FirstOrDefault(liquidityPeriodValue => Dictionaries.LiquidityPeriodThreshold.Period8To30Days.Equals(liquidityPeriodValue.Period));
          if (liquidityPeriod != null)
          {
            itemD.InvestorLiquidityInDays8To30Percent = liquidityPeriod.Value;
          }

          liquidityPeriod = liquidityFund.InvestorsInformation.InvestorLiquidity.FirstOrDefault(liquidityPeriodValue => Dictionaries.LiquidityPeriodThreshold.Period31To90Days.Equals(liquidityPeriodValue.Period));
          if (liquidityPeriod != null)
          {
            itemD.InvestorLiquidityInDays31To90Percent = liquidityPeriod.Value;
          }

          liquidityPeriod = liquidityFund.InvestorsInformation.InvestorLiquidity.FirstOrDefault(liquidityPeriodValue => Dictionaries.LiquidityPeriodThreshold.Period91To180Days.Equals(liquidityPeriodValue.Period));
          if (liquidityPeriod != null)
          {
            itemD.InvestorLiquidityInDays91To180Percent = liquidityPeriod.Value;
          }

          liquidityPeriod = liquidityFund.InvestorsInformation.InvestorLiquidity.FirstOrDefault(liquidityPeriodValue => Dictionaries.LiquidityPeriodThreshold.Period181To365Days.Equals(liquidityPeriodValue.Period));
          if (liquidityPeriod != null)
          {
            itemD.InvestorLiquidityInDays181To365Percent = liquidityPeriod.Value;
          }

          liquidityPeriod = liquidityFund.InvestorsInformation.InvestorLiquidity.FirstOrDefault(liquidityPeriodValue => Dictionaries.LiquidityPeriodThreshold.PeriodMoreThan365Days.Equals(liquidityPeriodValue.Period));
          if (liquidityPeriod != null)
          {
            itemD.InvestorLiquidityInDays365MorePercent = liquidityPeriod.Value;
          }
        }

        itemsDList.Add(itemD);
      }

      // Replaces any existing list on the target, leaving an empty array when no fund has investor
      // information.
      targetFormPFFiling.PFSection3ItemDLiquidityInvestorInfoList = itemsDList.ToArray();
    }

    #endregion
  }
}
