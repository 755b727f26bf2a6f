/*
 * Copies a parsed Form PF XML filing into the application's FormPFFiling model, one static method
 * per section, each reading from source and writing into target. The Section 1A methods fill
 * signatures, assets by fund type and question comments directly from their source lists.
 * PopulateFunds builds target.Funds, and the two Section 1B methods then find those funds by
 * FundID and add identification, finance and investor data to them. The Section 1B methods return
 * at once while target.Funds is null, so they only have an effect after target.Funds has been
 * filled. Each method leaves its target properties as they were when its source section is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    #region Sections 1A and 1B (Data that can be directly mapped)

    public partial class FormPFXMLDataTranslationService
    {
        private static void PopulateSection1AItemASignatureFirmAndRelatedPersons(ReportDataModels.FormPF.PFXMLFiling source, DataModel.FormPFFiling target)
        {
            // The firm signer maps field for field into MainSignature, with Signature renamed to
            // SignatureField; unlike the related-person signatures below, it gets no Firm.
            if (source.PFSection1aItemASignatureFirmAndRelatedPersons != null)
            {
                target.MainSignature = new DataModel.Signature()
                {
                    IndividualName = source.PFSection1aItemASignatureFirmAndRelatedPersons.IndividualName,
                    SignatureField = source.PFSection1aItemASignatureFirmAndRelatedPersons.Signature,
                    Title = source.PFSection1aItemASignatureFirmAndRelatedPersons.Title,
                    EmailAddress = source.PFSection1aItemASignatureFirmAndRelatedPersons.EmailAddress,
                    TelephoneNumber = source.PFSection1aItemASignatureFirmAndRelatedPersons.TelephoneNumber,
                    SignatureDate = source.PFSection1aItemASignatureFirmAndRelatedPersons.SignatureDate
                };
            }

            // Replaces RelatedPersonSignatures with one Signature per source entry, in source
            // order; a null source list leaves the existing array untouched.
            if (source.PFSection1aItemASignaturesRelatedPersons != null)
            {
                target.RelatedPersonSignatures =
                    source.PFSection1aItemASignaturesRelatedPersons
                        .Select(signature =>
                            new DataModel.Signature()
                            {
                                IndividualName = signature.IndividualName,
                                SignatureField = signature.Signature,
                                Title = signature.Title,
                                EmailAddress = signature.EmailAddress,
                                TelephoneNumber = signature.TelephoneNumber,
                                SignatureDate = signature.SignatureDate,
                                Firm = new Func<DataModel.FirmInfo>(() =>
                                {
                                    // firmInfo stays null unless at least one of the three
                                    // identifier kinds is found, so a signer with no linked
                                    // entries, or with only other kinds, gets a null Firm rather
                                    // than an empty FirmInfo.
                                    DataModel.FirmInfo firmInfo = null;
                                    if (signature.LinkedRelatedPersonList != null)
                                    {
                                        // Only the first entry of each ItemElementName kind is
                                        // used; later duplicates of the same kind are ignored.
                                        var nfaIdObject = signature.LinkedRelatedPersonList.FirstOrDefault(x => x.ItemElementName == ReportDataModels.FormPF.ItemChoiceType.NFAFirmID);
                                        if (nfaIdObject != null)
                                        {
                                            firmInfo = new DataModel.FirmInfo()
                                            {
                                                NFAFirmID = nfaIdObject.Item.ToString()
                                            };
                                        }
                                        var crdIdObject = signature.LinkedRelatedPersonList.FirstOrDefault(x => x.ItemElementName == ReportDataModels.FormPF.ItemChoiceType.CRDNumber);
                                        if (crdIdObject != null)
                                        {
                                            // Each of the three lookups creates the FirmInfo only
                                            // if an earlier lookup has not, so they all fill the
                                            // same object whatever mix of identifiers is present.
                                            if (firmInfo == null)
                                                firmInfo = new DataModel.FirmInfo();
                                            // This is an unboxing cast, so Item must hold a boxed
                                            // uint here; a boxed value of any other type throws
                                            // InvalidCastException.
                                            firmInfo.CRDNumber = (uint)crdIdObject.Item;
                                        }
                                        var nameObject = signature.LinkedRelatedPersonList.FirstOrDefault(x => x.ItemElementName == ReportDataModels.FormPF.ItemChoiceType.LegalName);
                                        if (nameObject != null)
                                        {
                                            if (firmInfo == null)
                                                firmInfo = new DataModel.FirmInfo();
                                            // The legal name is taken with ToString(), so any
                                            // boxed value type is accepted for this kind, unlike
                                            // the CRD number above.
                                            firmInfo.LegalName = nameObject.Item.ToString();
                                        }
                                    }
                                    // Returns null, an NFA-only, CRD-only, name-only or combined
                                    // FirmInfo depending on which kinds were present.
                                    return firmInfo;
                                })()
                            }).ToArray();
            }
        }

        private static void PopulateSection1AItemBFilersAssetsByFundType(ReportDataModels.FormPF.PFXMLFiling source, DataModel.FormPFFiling target)
        {
            // A null section keeps the previous AssetsFunds; a non-null section replaces it with
            // one AssetsFund per source fund entry.
            if (source.PFSection1aItemBFilersAssetsByFundType != null)
            {
                // FundType is resolved by comparing the enum member's name, from ToString(), with
                // FormPFId: first against the private fund type list, then against
                // OtherNonPrivateFund, else null. For example, a value whose name matches no
                // FormPFId in the list or in OtherNonPrivateFund maps to a null FundType while its
                // asset amounts are still copied.
                target.AssetsFunds =
                    source.PFSection1aItemBFilersAssetsByFundType.AssetsFunds
                        .Select(fund => new DataModel.AssetsFund
                        {
                            FundType = DataModel.Dictionaries.FundType.FormPFPrivateFundTypes.FirstOrDefault(f => f.FormPFId.Equals(fund.FundType.ToString())) != null ? DataModel.Dictionaries.FundType.FormPFPrivateFundTypes.First(f => f.FormPFId.Equals(fund.FundType.ToString()))
                                : DataModel.Dictionaries.FundType.OtherNonPrivateFund.FormPFId == fund.FundType.ToString() ? DataModel.Dictionaries.FundType.OtherNonPrivateFund
                                : null,
                            NetAssetsUnderManagement = fund.NetAssetsFunds,
                            RegulatoryAssetsUnderManagement = fund.RegulatoryAssetsFunds
                        }).ToArray();
            }
        }
        
        private static void PopulateSection1AItemCMiscellaneousItems(ReportDataModels.FormPF.PFXMLFiling source, DataModel.FormPFFiling target)
        {
            // Comments are stored as one QuestionComment per source entry, with Description
            // becoming Comment and QuestionNumber kept as is.
            if (source.PFSection1aItemCMiscellaneousItems == null)
                return;
            target.QuestionComments =
                source.PFSection1aItemCMiscellaneousItems
                    .Select(comment => new DataModel.QuestionComment
                    {
                        Comment = comment.Description,
                        QuestionNumber = comment.QuestionNumber
                    }).ToArray();
        }
        
        private static void PopulateFunds(ReportDataModels.FormPF.PFXMLFiling source, DataModel.FormPFFiling target)
        {
            // A null fund list leaves target.Funds unchanged, which also makes the later Section
            // 1B methods return without doing anything.
            if (source.PFFunds == null) return;
              
            // The list is built here and converted once at the end, so target.Funds is replaced as
            // a whole and any data earlier Section 1B calls put on the old fund objects is
            // dropped.
            var mappedFunds = new List<DataModel.PrivateFund>();
            foreach (var fund in source.PFFunds)
            {
                DataModel.PrivateFund mappedFund;
                
                // The source fund type decides which subclass is created, so later code can store
                // type-specific data on hedge, liquidity and private equity funds.
                switch (fund.FundType)
                {
                    case ReportDataModels.FormPF.FundTypeType.HEDGE:
                        mappedFund = new DataModel.HedgeFund
                        {
                            FundType = DataModel.Dictionaries.FundType.HedgeFund
                        };
                        break;
                    case ReportDataModels.FormPF.FundTypeType.LIQUIDITY:
                        mappedFund = new DataModel.LiquidityFund
                        {
                            FundType = DataModel.Dictionaries.FundType.LiquidityFund
                        };
                        break;
                    case ReportDataModels.FormPF.FundTypeType.PRIVATE:
                        mappedFund = new DataModel.PrivateEquityFund
                        {
                            FundType = DataModel.Dictionaries.FundType.PrivateEquityFund
                        };
                        break;
                    // Any other type becomes a plain PrivateFund whose FundType is looked up by
                    // enum member name; if no FormPFId matches, FundType is null but the fund is
                    // still added.
                    default:
                        mappedFund = new DataModel.PrivateFund
                        {
                            FundType = DataModel.Dictionaries.FundType.FormPFPrivateFundTypes.FirstOrDefault(type => type.FormPFId.Equals(fund.FundType.ToString()))
                        };
                        break;
                }
                
                // These shared fields are set after the switch because every branch produces a
                // PrivateFund or subclass, so one block covers all fund types.
                mappedFund.FundID = fund.FundID;
                mappedFund.NFAFirmID = fund.NFAFirmID;
                
                mappedFund.FundName = fund.FundName;
                // The Specified flag tells whether the optional value was present: flag false
                // gives null, flag true gives true only for Y. For example, CFTCFundSpecified true
                // with CFTCFund N gives false, and CFTCFundSpecified false gives null whatever
                // CFTCFund holds.
                mappedFund.CFTCFund = fund.CFTCFundSpecified
                    ? (bool?)fund.CFTCFund.Equals(ReportDataModels.FormPF.BooleanYNType.Y)
                    : null;
                mappedFund.PriorADVFund = fund.PriorADVFundSpecified
                    ? (bool?)fund.PriorADVFund.Equals(ReportDataModels.FormPF.BooleanYNType.Y)
                    : null;
                
                // Removal from reporting depends only on whether an action code was present, not
                // on which code it is.
                mappedFund.ToBeRemovedFromReporting = fund.ActionCodeSpecified;
                mappedFund.NFAFirmID = fund.NFAFirmID;
                               
                // Every source fund is added, including ones with an unresolved FundType, so
                // target.Funds keeps the source count and order.
                mappedFunds.Add(mappedFund);
            }

            target.Funds = mappedFunds.ToArray();
        }

        private static void PopulateSection1BItemAFundsIdentInfo(ReportDataModels.FormPF.PFXMLFiling source, DataModel.FormPFFiling target)
        {
            // Both the section and target.Funds must be non-null; the latter means PopulateFunds,
            // or other code, must have filled the funds first.
            if (source.PFSection1bItemAFundsIdentInfo == null || target.Funds == null) return;

            foreach (var fund in source.PFSection1bItemAFundsIdentInfo)
            {
                // Matching is by FundID; a source entry whose FundID matches no mapped fund is
                // skipped, and if several mapped funds share a FundID only the first receives the
                // data.
                var mappedFund = target.Funds.FirstOrDefault(f => f.FundID.Equals(fund.FundID));
                if (mappedFund != null)
                {
                    // If the same FundID appears more than once in this section, each later entry
                    // overwrites the values set by the earlier one.
                    mappedFund.LEI = fund.LEI;
                    mappedFund.IsMasterFund = fund.IsMasterFund;
                    mappedFund.IsParallelFundsAggregated = fund.IsParallelFundsAggregated;
                    // Parallel funds are rebuilt as new Fund objects each time, and a null source
                    // list sets ParallelFunds to null instead of keeping an earlier value. The
                    // source NFAFundID is stored in NFAFirmID, and CFTCFund follows the same
                    // Specified rule as in PopulateFunds.
                    mappedFund.ParallelFunds = fund.ParallelFunds != null ?
                                                    fund.ParallelFunds.Select(paralelFund => new DataModel.Fund
                                                        {
                                                            FundName = paralelFund.FundName,
                                                            NFAFirmID = paralelFund.NFAFundID,
                                                            FundID = paralelFund.ParallelFundID,
                                                            LEI = paralelFund.LEI,
                                                            CFTCFund = paralelFund.IsCFTCFundSpecified ? (bool?)paralelFund.IsCFTCFund : null
                                                        }).ToArray()
                                                    : null;
                }
            }
        }

        private static void PopulateSection1BItemBFundsAssetsFinancingInvestors(ReportDataModels.FormPF.PFXMLFiling source, DataModel.FormPFFiling target)
        {
            // Same preconditions as Section 1B Item A: without mapped funds in target.Funds there
            // is nothing to attach the finance and investor data to.
            if (source.PFSection1bItemBFundsAssetsFinancingInvestors == null || target.Funds == null) return;

            foreach (var fundAssetType in source.PFSection1bItemBFundsAssetsFinancingInvestors)
            {
                // The same FundID matching as Section 1B Item A applies: unmatched entries are
                // skipped and the first fund with that FundID is used.
                var mappedFund = target.Funds.FirstOrDefault(f => f.FundID.Equals(fundAssetType.FundID));
                if (mappedFund != null)
                {
                    #region FinanceSection

                    {
                        // A fresh PrivateFundFinance is created for each matching entry, so any
                        // finance data already on the fund is discarded rather than merged.
                        mappedFund.Finance = new DataModel.PrivateFundFinance();
                        // The four values here are copied without a Specified check, so they are
                        // always transferred as they stand in the source.
                        mappedFund.Finance.GrossAssetValue = fundAssetType.GrossAssetValue;
                        mappedFund.Finance.NetAssetValue = fundAssetType.NetAssetValue;
                        mappedFund.Finance.EquityValueInOtherFunds = fundAssetType.EquityValueInOtherFunds;
                        mappedFund.Finance.ParallelManagedAccountValue = fundAssetType.ParallelManagedAccountValue;
                        // From here on each optional amount uses the Specified pattern: the value
                        // is copied only when its flag is true, otherwise the nullable target gets
                        // null, so a missing element stays distinguishable from a zero amount.
                        mappedFund.Finance.BorrowedTotalAmount = fundAssetType.BorrowedTotalAmountSpecified
                                                                    ? (ulong?)fundAssetType.BorrowedTotalAmount
                                                                    : null;
                        // The four borrowing breakdown fields are stored as byte?, so each source
                        // value goes through an explicit byte conversion when present.
                        mappedFund.Finance.BorrowedFromUSFinancialInstitutionAmount = fundAssetType.BorrowedFromUSFinancialInstitutionAmountSpecified
                                                                                        ? (byte?)fundAssetType.BorrowedFromUSFinancialInstitutionAmount
                                                                                        : null;
                        mappedFund.Finance.BorrowedFromUSNonFinancialInstitutionAmount = fundAssetType.BorrowedFromUSNonFinancialInstitutionAmountSpecified
                                                                                        ? (byte?)fundAssetType.BorrowedFromUSNonFinancialInstitutionAmount
                                                                                        : null;
                        mappedFund.Finance.BorrowedFromNonUSFinancialInstitutionAmount = fundAssetType.BorrowedFromNonUSFinancialInstitutionAmountSpecified
                                                                                        ? (byte?)fundAssetType.BorrowedFromNonUSFinancialInstitutionAmount
                                                                                        : null;
                        mappedFund.Finance.BorrowedFromNonUSNonFinancialInstitutionAmount = fundAssetType.BorrowedFromNonUSNonFinancialInstitutionAmountSpecified
                                                                                        ? (byte?)fundAssetType.BorrowedFromNonUSNonFinancialInstitutionAmount
                                                                                        : null;
                        // Whether derivatives are held and their value carry separate flags, so
                        // either can be null independently of the other.
                        mappedFund.Finance.HasDerivativesPositions = fundAssetType.HasDerivativesPositionsSpecified
                                                                                        ? (bool?)fundAssetType.HasDerivativesPositions
                                                                                        : null;
                        mappedFund.Finance.DerivativesPositionsValue = fundAssetType.DerivativesPositionsValueSpecified
                                                                                        ? (ulong?)fundAssetType.DerivativesPositionsValue
                                                                                        : null;
                        // The fair value and cost-based amounts for assets and liabilities are
                        // stored as long?, each with its own Specified flag.
                        mappedFund.Finance.FairValueLevel1AssetsAmount = fundAssetType.FairValueLevel1AssetsAmountSpecified
                                                                                        ? (long?)fundAssetType.FairValueLevel1AssetsAmount
                                                                                        : null;
                        mappedFund.Finance.FairValueLevel2AssetsAmount = fundAssetType.FairValueLevel2AssetsAmountSpecified
                                                                                        ? (long?)fundAssetType.FairValueLevel2AssetsAmount
                                                                                        : null;
                        mappedFund.Finance.FairValueLevel3AssetsAmount = fundAssetType.FairValueLevel3AssetsAmountSpecified
                                                                                        ? (long?)fundAssetType.FairValueLevel3AssetsAmount
                                                                                        : null;
                        mappedFund.Finance.CostBasedAssetsAmount = fundAssetType.CostBasedAssetsAmountSpecified
                                                                                        ? (long?)fundAssetType.CostBasedAssetsAmount
                                                                                        : null;
                        mappedFund.Finance.FairValueLevel1LiabilitiesAmount = fundAssetType.FairValueLevel1LiabilitiesAmountSpecified
                                                                                        ? (long?)fundAssetType.FairValueLevel1LiabilitiesAmount
                                                                                        : null;
                        mappedFund.Finance.FairValueLevel2LiabilitiesAmount = fundAssetType.FairValueLevel2LiabilitiesAmountSpecified
                                                                                        ? (long?)fundAssetType.FairValueLevel2LiabilitiesAmount
                                                                                        : null;
                        mappedFund.Finance.FairValueLevel3LiabilitiesAmount = fundAssetType.FairValueLevel3LiabilitiesAmountSpecified
                                                                                        ? (long?)fundAssetType.FairValueLevel3LiabilitiesAmount
                                                                                        : null;
                        mappedFund.Finance.CostBasedLiabilitiesAmount = fundAssetType.CostBasedLiabilitiesAmountSpecified
                                                                                        ? (long?)fundAssetType.CostBasedLiabilitiesAmount
                                                                                        : null;
                    }

                    #endregion
                    #region InvestorConcentrations
                    
                    {
                        // Investor concentrations are also replaced with a new object per matching
                        // entry, and every percentage is copied directly without a Specified
                        // check, so source values pass through unchanged.
                        mappedFund.InvestorConcentrations = new DataModel.PrivateFundInvestorConcentrations();
                        mappedFund.InvestorConcentrations.BeneficiallyOwnedByTop5Percent = fundAssetType.BeneficiallyOwnedByTop5Percent;
                        mappedFund.InvestorConcentrations.BeneficiallyOwnedByUSPersonsPercent = fundAssetType.BeneficiallyOwnedByUSPersonsPercent;
                        mappedFund.InvestorConcentrations.BeneficiallyOwnedByNonUSPersonsPercent = fundAssetType.BeneficiallyOwnedByNonUSPersonsPercent;
                        mappedFund.InvestorConcentrations.BeneficiallyOwnedByBrokerDealersPercent = fundAssetType.BeneficiallyOwnedByBrokerDealersPercent;
                        mappedFund.InvestorConcentrations.BeneficiallyOwnedByInsuranceCompaniesPercent = fundAssetType.BeneficiallyOwnedByInsuranceCompaniesPercent;
                        mappedFund.InvestorConcentrations.BeneficiallyOwnedByInvestmentCompaniesPercent = fundAssetType.BeneficiallyOwnedByInvestmentCompaniesPercent;
                        mappedFund.InvestorConcentrations.BeneficiallyOwnedByPrivateFundsPercent = fundAssetType.BeneficiallyOwnedByPrivateFundsPercent;
                        mappedFund.InvestorConcentrations.BeneficiallyOwnedByNonProfitsPercent = fundAssetType.BeneficiallyOwnedByNonProfitsPercent;
                        mappedFund.InvestorConcentrations.BeneficiallyOwnedByPensionPlansPercent = fundAssetType.BeneficiallyOwnedByPensionPlansPercent;
                        mappedFund.InvestorConcentrations.BeneficiallyOwnedByBankingInstitutionsPercent = fundAssetType.BeneficiallyOwnedByBankingInstitutionsPercent;
                        mappedFund.InvestorConcentrations.BeneficiallyOwnedByGovernmentEntitiesPercent = fundAssetType.BeneficiallyOwnedByGovernmentEntitiesPercent;
                        mappedFund.InvestorConcentrations.BeneficiallyOwnedByGovernmentPensionsPercent = fundAssetType.BeneficiallyOwnedByGovernmentPensionsPercent;
                        mappedFund.InvestorConcentrations.BeneficiallyOwnedByForeignInstitutionsPercent = fundAssetType.BeneficiallyOwnedByForeignInstitutionsPercent;
                        mappedFund.InvestorConcentrations.BeneficiallyOwnedByNonUSIntermediariesPercent = fundAssetType.BeneficiallyOwnedByNonUSIntermediariesPercent;
                        mappedFund.InvestorConcentrations.BeneficiallyOwnedByOthersPercent = fundAssetType.BeneficiallyOwnedByOthersPercent;
                    }

                    #endregion
                }
            }
        }

        #endregion
    }
}
