/*
 * Copies the hedge fund financing borrowings section of a parsed XML filing onto the hedge funds
 * already present in the report model. For each hedge fund in the target, the method finds the
 * source record with the same fund ID and marks the fund as qualifying. It then turns each
 * three-month borrowing item into a MonthlyValue keyed 0 to 2 and gathers these in a dictionary
 * keyed by property name. A HedgeFundFinancing object is built from that dictionary only when at
 * least one item was present. Funds are changed in place and none are added, so the target's Funds
 * list must already be filled before this runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;
using OfficeOpenXml;
using OfficeOpenXml.Table;
using OfficeOpenXml.Style;

using Quavivex.DataModel;
using Quavivex.DataMappers;
using Quavivex.DataModel.Report;
using Quavivex.ReportDataModels.FormPF;
using Quavivex.DAO;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public partial class FormPFXMLDataTranslationService
    {
        /// <summary>
        /// Works only by mutating funds in target and returns nothing. The source and target
        /// objects themselves are dereferenced without a check, so callers must pass non-null
        /// instances. Running it twice for the same pair sets the same values again, because each
        /// matched fund's HedgeFundFinancing is replaced outright rather than merged.
        /// </summary>
        private static void PopulateSection2BItemDHedgeFundFinancingBorrowings(PFXMLFiling source, FormPFFiling target)
        {
            // A missing borrowings list or fund list makes the whole step a no-op, so no fund is
            // flagged qualifying here. Empty lists give the same outcome through the loop and the
            // lookup instead.
            if (source.PFSection2bItemDHedgeFundFinancingBorrowings == null || target.Funds == null)
                return;
            // Maps a three-month unsigned item to a MonthlyValue whose keys 0, 1 and 2 hold
            // Month1, Month2 and Month3. For example, Month1 = 100, Month2 = null and Month3 = 250
            // give {0: 100, 1: null, 2: 250}. A null item maps to null rather than to a
            // MonthlyValue full of nulls, and the Any check further down depends on that. A
            // present item whose three months are all null still yields a non-null MonthlyValue.
            var dictionaryDelegate = new Func<FinanceBorrowingItem15pType, MonthlyValue<ulong?>>((item) => item != null? new MonthlyValue<ulong?> { MonthlyValues = new Dictionary<int, ulong?> { { 0, item.Month1 }, { 1, item.Month2 }, { 2, item.Month3 } } } : (Quavivex.DataModel.MonthlyValue<ulong?>) null);
            // Same mapping as above for the byte-valued items, which hold the percentage fields.
            // Each month keeps the source's nullable byte as is, with no scaling or range check
            // beyond what the byte type allows.
            var dictionaryDelegateByte = new Func<FinanceBorrowingItem3pType, MonthlyValue<byte?>>((item) => item != null? new MonthlyValue<byte?> { MonthlyValues = new Dictionary<int, byte?> { { 0, item.Month1 }, { 1, item.Month2 }, { 2, item.Month3 } } } : (Quavivex.DataModel.MonthlyValue<byte?>) null);
            // Same mapping for the signed long items, which hold the collateral amounts. The main
            // borrowing amounts use the unsigned mapping instead, so each field must go through
            // the delegate that matches its source item type.
            var dictionaryDelegateLong = new Func<FinanceBorrowingItem16pType, MonthlyValue<long?>>((item) => item != null? new MonthlyValue<long?> { MonthlyValues = new Dictionary<int, long?> { { 0, item.Month1 }, { 1, item.Month2 }, { 2, item.Month3 } } } : (Quavivex.DataModel.MonthlyValue<long?>) null);
            // The type test also admits subclasses of HedgeFund and skips null entries, since a
            // null reference never passes it. Target funds of other types are left untouched.
            foreach (var fund in target.Funds.Where(f => f is HedgeFund))
            {
                // The cast cannot throw, because the Where filter kept only HedgeFund instances.
                var hedgeFund = (HedgeFund)fund;
                // Funds are matched on FundID with Equals; only the first source record for a
                // FundID is used, so any duplicate records for the same fund are ignored. FundID
                // on the source record must not be null, or Equals throws. Only a matched fund is
                // flagged as qualifying.
                var matchingFund = source.PFSection2bItemDHedgeFundFinancingBorrowings.FirstOrDefault(x => x.FundID.Equals(hedgeFund.FundID));
                // When no source record matches, the fund keeps whatever IsQualifying and
                // HedgeFundFinancing values it already had.
                if (matchingFund != null)
                {
                    // The flag is set for every matched fund, even one whose borrowing items are
                    // all null and which therefore gets no financing object below.
                    hedgeFund.IsQualifying = true;
                    // Holds 29 entries: five unsecured fields plus eight each for the prime
                    // brokerage, reverse repo and other secured groups. The values are dynamic so
                    // that MonthlyValue objects of different element types can share one
                    // dictionary. Each key must match a lookup in the initializer below exactly,
                    // or the indexer there throws KeyNotFoundException. Adding a field means
                    // adding it both here and there.
                    var result = new Dictionary<string, dynamic>
                    {
                        {"UnsecuredBorrowingAmount", dictionaryDelegate(matchingFund.UnsecuredBorrowingAmount)},
                        {"UnsecuredBorrowingUSFinancialInstitutionPercent", dictionaryDelegateByte(matchingFund.UnsecuredBorrowingUSFinancialInstitutionPercent)},
                        {"UnsecuredBorrowingNonUSFinancialInstitutionPercent", dictionaryDelegateByte(matchingFund.UnsecuredBorrowingNonUSFinancialInstitutionPercent)},
                        {"UnsecuredBorrowingOtherUSCreditorsPercent", dictionaryDelegateByte(matchingFund.UnsecuredBorrowingOtherUSCreditorsPercent)},
                        {"UnsecuredBorrowingOtherNonUSCreditorsPercent", dictionaryDelegateByte(matchingFund.UnsecuredBorrowingOtherNonUSCreditorsPercent)},
                        {"SecuredBorrowingPrimeBrokerageAmount", dictionaryDelegate(matchingFund.SecuredBorrowingPrimeBrokerageAmount)},
                        {"SecuredBorrowingPrimeBrokerageCashCollateralAmount", dictionaryDelegateLong(matchingFund.SecuredBorrowingPrimeBrokerageCashCollateralAmount)},
                        {"SecuredBorrowingPrimeBrokerageSecuritiesCollateralAmount", dictionaryDelegateLong(matchingFund.SecuredBorrowingPrimeBrokerageSecuritiesCollateralAmount)},
                        {"SecuredBorrowingPrimeBrokerageOtherCollateralAmount", dictionaryDelegateLong(matchingFund.SecuredBorrowingPrimeBrokerageOtherCollateralAmount)},
                        {"SecuredBorrowingPrimeBrokerageUSFinancialInstitutionPercent", dictionaryDelegateByte(matchingFund.SecuredBorrowingPrimeBrokerageUSFinancialInstitutionPercent)},
                        {"SecuredBorrowingPrimeBrokerageNonUSFinancialInstitutionPercent", dictionaryDelegateByte(matchingFund.SecuredBorrowingPrimeBrokerageNonUSFinancialInstitutionPercent)},
                        {"SecuredBorrowingPrimeBrokerageOtherUSCreditorsPercent", dictionaryDelegateByte(matchingFund.SecuredBorrowingPrimeBrokerageOtherUSCreditorsPercent)},
                        {"SecuredBorrowingPrimeBrokerageOtherNonUSCreditorsPercent", dictionaryDelegateByte(matchingFund.SecuredBorrowingPrimeBrokerageOtherNonUSCreditorsPercent)},
                        {"SecuredBorrowingReverseRepoAmount", dictionaryDelegate(matchingFund.SecuredBorrowingReverseRepoAmount)},
                        {"SecuredBorrowingReverseRepoCashCollateralAmount", dictionaryDelegateLong(matchingFund.SecuredBorrowingReverseRepoCashCollateralAmount)},
                        {"SecuredBorrowingReverseRepoSecuritiesCollateralAmount", dictionaryDelegateLong(matchingFund.SecuredBorrowingReverseRepoSecuritiesCollateralAmount)},
                        {"SecuredBorrowingReverseRepoOtherCollateralAmount", dictionaryDelegateLong(matchingFund.SecuredBorrowingReverseRepoOtherCollateralAmount)},
                        {"SecuredBorrowingReverseRepoUSFinancialInstitutionPercent", dictionaryDelegateByte(matchingFund.SecuredBorrowingReverseRepoUSFinancialInstitutionPercent)},
                        {"SecuredBorrowingReverseRepoNonUSFinancialInstitutionPercent", dictionaryDelegateByte(matchingFund.SecuredBorrowingReverseRepoNonUSFinancialInstitutionPercent)},
                        {"SecuredBorrowingReverseRepoOtherUSCreditorsPercent", dictionaryDelegateByte(matchingFund.SecuredBorrowingReverseRepoOtherUSCreditorsPercent)},
                        {"SecuredBorrowingReverseRepoOtherNonUSCreditorsPercent", dictionaryDelegateByte(matchingFund.SecuredBorrowingReverseRepoOtherNonUSCreditorsPercent)},
                        {"SecuredBorrowingOtherAmount", dictionaryDelegate(matchingFund.SecuredBorrowingOtherAmount)},
                        {"SecuredBorrowingOtherCashCollateralAmount", dictionaryDelegateLong(matchingFund.SecuredBorrowingOtherCashCollateralAmount)},
                        {"SecuredBorrowingOtherSecuritiesCollateralAmount", dictionaryDelegateLong(matchingFund.SecuredBorrowingOtherSecuritiesCollateralAmount)},
                        {"SecuredBorrowingOtherOtherCollateralAmount", dictionaryDelegateLong(matchingFund.SecuredBorrowingOtherOtherCollateralAmount)},
                        {"SecuredBorrowingOtherUSFinancialInstitutionPercent", dictionaryDelegateByte(matchingFund.SecuredBorrowingOtherUSFinancialInstitutionPercent)},
                        {"SecuredBorrowingOtherNonUSFinancialInstitutionPercent", dictionaryDelegateByte(matchingFund.SecuredBorrowingOtherNonUSFinancialInstitutionPercent)},
                        {"SecuredBorrowingOtherOtherUSCreditorsPercent", dictionaryDelegateByte(matchingFund.SecuredBorrowingOtherOtherUSCreditorsPercent)},
                        {"SecuredBorrowingOtherOtherNonUSCreditorsPercent", dictionaryDelegateByte(matchingFund.SecuredBorrowingOtherOtherNonUSCreditorsPercent)}
                    };
                    // Financing is assigned only when at least one item was present. If all 29 are
                    // null, the assignment is skipped and any HedgeFundFinancing already on the
                    // fund stays in place. For example, a record with only
                    // UnsecuredBorrowingAmount set passes this check, and it gets a financing
                    // object with that one property filled and the other 28 null. Each property
                    // reads its own key and casts the value back to the MonthlyValue type its
                    // delegate produced, so a null entry leaves that property null.
                    if (result.Values.Any(x => x != null))
                        hedgeFund.HedgeFundFinancing = new HedgeFundFinancing
                        {
                            UnsecuredBorrowingAmount = result["UnsecuredBorrowingAmount"] != null? result["UnsecuredBorrowingAmount"] as Quavivex.DataModel.MonthlyValue<ulong?> : null,
                            UnsecuredBorrowingUSFinancialInstitutionPercent = result["UnsecuredBorrowingUSFinancialInstitutionPercent"] != null? result["UnsecuredBorrowingUSFinancialInstitutionPercent"] as Quavivex.DataModel.MonthlyValue<byte?> : null,
                            UnsecuredBorrowingNonUSFinancialInstitutionPercent = result["UnsecuredBorrowingNonUSFinancialInstitutionPercent"] != null? result["UnsecuredBorrowingNonUSFinancialInstitutionPercent"] as Quavivex.DataModel.MonthlyValue<byte?> : null,
                            UnsecuredBorrowingOtherUSCreditorsPercent = result["UnsecuredBorrowingOtherUSCreditorsPercent"] != null? result["UnsecuredBorrowingOtherUSCreditorsPercent"] as Quavivex.DataModel.MonthlyValue<byte?> : null,
                            UnsecuredBorrowingOtherNonUSCreditorsPercent = result["UnsecuredBorrowingOtherNonUSCreditorsPercent"] != null? result["UnsecuredBorrowingOtherNonUSCreditorsPercent"] as Quavivex.DataModel.MonthlyValue<byte?> : null,
                            SecuredBorrowingPrimeBrokerageAmount = result["SecuredBorrowingPrimeBrokerageAmount"] != null? result["SecuredBorrowingPrimeBrokerageAmount"] as Quavivex.DataModel.MonthlyValue<ulong?> : null,
                            SecuredBorrowingPrimeBrokerageCashCollateralAmount = result["SecuredBorrowingPrimeBrokerageCashCollateralAmount"] != null? result["SecuredBorrowingPrimeBrokerageCashCollateralAmount"] as Quavivex.DataModel.MonthlyValue<long?> : null,
                            SecuredBorrowingPrimeBrokerageSecuritiesCollateralAmount = result["SecuredBorrowingPrimeBrokerageSecuritiesCollateralAmount"] != null? result["SecuredBorrowingPrimeBrokerageSecuritiesCollateralAmount"] as Quavivex.DataModel.MonthlyValue<long?> : null,
                            SecuredBorrowingPrimeBrokerageOtherCollateralAmount = result["SecuredBorrowingPrimeBrokerageOtherCollateralAmount"] != null? result["SecuredBorrowingPrimeBrokerageOtherCollateralAmount"] as Quavivex.DataModel.MonthlyValue<long?> : null,
                            SecuredBorrowingPrimeBrokerageUSFinancialInstitutionPercent = result["SecuredBorrowingPrimeBrokerageUSFinancialInstitutionPercent"] != null? result["SecuredBorrowingPrimeBrokerageUSFinancialInstitutionPercent"] as Quavivex.DataModel.MonthlyValue<byte?> : null,
                            SecuredBorrowingPrimeBrokerageNonUSFinancialInstitutionPercent = result["SecuredBorrowingPrimeBrokerageNonUSFinancialInstitutionPercent"] != null? result["SecuredBorrowingPrimeBrokerageNonUSFinancialInstitutionPercent"] as Quavivex.DataModel.MonthlyValue<byte?> : null,
                            SecuredBorrowingPrimeBrokerageOtherUSCreditorsPercent = result["SecuredBorrowingPrimeBrokerageOtherUSCreditorsPercent"] != null? result["SecuredBorrowingPrimeBrokerageOtherUSCreditorsPercent"] as Quavivex.DataModel.MonthlyValue<byte?> : null,
                            SecuredBorrowingPrimeBrokerageOtherNonUSCreditorsPercent = result["SecuredBorrowingPrimeBrokerageOtherNonUSCreditorsPercent"] != null? result["SecuredBorrowingPrimeBrokerageOtherNonUSCreditorsPercent"] as Quavivex.DataModel.MonthlyValue<byte?> : null,
                            SecuredBorrowingReverseRepoAmount = result["SecuredBorrowingReverseRepoAmount"] != null? result["SecuredBorrowingReverseRepoAmount"] as Quavivex.DataModel.MonthlyValue<ulong?> : null,
                            SecuredBorrowingReverseRepoCashCollateralAmount = result["SecuredBorrowingReverseRepoCashCollateralAmount"] != null? result["SecuredBorrowingReverseRepoCashCollateralAmount"] as Quavivex.DataModel.MonthlyValue<long?> : null,
                            SecuredBorrowingReverseRepoSecuritiesCollateralAmount = result["SecuredBorrowingReverseRepoSecuritiesCollateralAmount"] != null? result["SecuredBorrowingReverseRepoSecuritiesCollateralAmount"] as Quavivex.DataModel.MonthlyValue<long?> : null,
                            SecuredBorrowingReverseRepoOtherCollateralAmount = result["SecuredBorrowingReverseRepoOtherCollateralAmount"] != null? result["SecuredBorrowingReverseRepoOtherCollateralAmount"] as Quavivex.DataModel.MonthlyValue<long?> : null,
                            SecuredBorrowingReverseRepoUSFinancialInstitutionPercent = result["SecuredBorrowingReverseRepoUSFinancialInstitutionPercent"] != null? result["SecuredBorrowingReverseRepoUSFinancialInstitutionPercent"] as Quavivex.DataModel.MonthlyValue<byte?> : null,
                            SecuredBorrowingReverseRepoNonUSFinancialInstitutionPercent = result["SecuredBorrowingReverseRepoNonUSFinancialInstitutionPercent"] != null? result["SecuredBorrowingReverseRepoNonUSFinancialInstitutionPercent"] as Quavivex.DataModel.MonthlyValue<byte?> : null,
                            SecuredBorrowingReverseRepoOtherUSCreditorsPercent = result["SecuredBorrowingReverseRepoOtherUSCreditorsPercent"] != null? result["SecuredBorrowingReverseRepoOtherUSCreditorsPercent"] as Quavivex.DataModel.MonthlyValue<byte?> : null,
                            SecuredBorrowingReverseRepoOtherNonUSCreditorsPercent = result["SecuredBorrowingReverseRepoOtherNonUSCreditorsPercent"] != null? result["SecuredBorrowingReverseRepoOtherNonUSCreditorsPercent"] as Quavivex.DataModel.MonthlyValue<byte?> : null,
                            SecuredBorrowingOtherAmount = result["SecuredBorrowingOtherAmount"] != null? result["SecuredBorrowingOtherAmount"] as Quavivex.DataModel.MonthlyValue<ulong?> : null,
                            SecuredBorrowingOtherCashCollateralAmount = result["SecuredBorrowingOtherCashCollateralAmount"] != null? result["SecuredBorrowingOtherCashCollateralAmount"] as Quavivex.DataModel.MonthlyValue<long?> : null,
                            SecuredBorrowingOtherSecuritiesCollateralAmount = result["SecuredBorrowingOtherSecuritiesCollateralAmount"] != null? result["SecuredBorrowingOtherSecuritiesCollateralAmount"] as Quavivex.DataModel.MonthlyValue<long?> : null,
                            SecuredBorrowingOtherOtherCollateralAmount = result["SecuredBorrowingOtherOtherCollateralAmount"] != null? result["SecuredBorrowingOtherOtherCollateralAmount"] as Quavivex.DataModel.MonthlyValue<long?> : null,
                            SecuredBorrowingOtherUSFinancialInstitutionPercent = result["SecuredBorrowingOtherUSFinancialInstitutionPercent"] != null? result["SecuredBorrowingOtherUSFinancialInstitutionPercent"] as Quavivex.DataModel.MonthlyValue<byte?> : null,
                            SecuredBorrowingOtherNonUSFinancialInstitutionPercent = result["SecuredBorrowingOtherNonUSFinancialInstitutionPercent"] != null? result["SecuredBorrowingOtherNonUSFinancialInstitutionPercent"] as Quavivex.DataModel.MonthlyValue<byte?> : null,
                            SecuredBorrowingOtherOtherUSCreditorsPercent = result["SecuredBorrowingOtherOtherUSCreditorsPercent"] != null? result["SecuredBorrowingOtherOtherUSCreditorsPercent"] as Quavivex.DataModel.MonthlyValue<byte?> : null,
                            SecuredBorrowingOtherOtherNonUSCreditorsPercent = result["SecuredBorrowingOtherOtherNonUSCreditorsPercent"] != null? result["SecuredBorrowingOtherOtherNonUSCreditorsPercent"] as Quavivex.DataModel.MonthlyValue<byte?> : null
                        };
                }
            }
        }
    }
}
