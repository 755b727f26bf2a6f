/*
 * Copies the report header, Section 1a Items A to C, the fund list and Section 1b Item A from a
 * FormPFFiling source onto a PFXMLFiling target, as one part of a partial translation class. Each
 * static method takes the target and the source, writes one area of the target, and shares no
 * state beyond the target object it mutates. Most methods return early when their source object or
 * collection is null and leave that target property as it was; the collection methods drop null
 * entries and project the rest into arrays of XML types. Optional scalar values travel with a
 * matching Specified flag, set true only when the source value exists, which in the XmlSerializer
 * pattern decides whether the element is written.
 */
namespace Quavivex.Services.ReportDataModelTranslationServices
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Quavivex.DataModel;
    using Quavivex.DataModel.Enums;
    using Quavivex.ReportDataModels.FormPF;

    using Dictionaries = Quavivex.DataModel.Dictionaries;

    /// <summary>
    /// Translates <see cref="Quavivex.DataModel.FormPFFiling"/> into <see cref="Quavivex.ReportDataModels.FormPF.PFXMLFiling"/>
    /// </summary>
    public partial class FormPFReportDataModelTranslationService
    {
        /// <summary>
        /// Fills the filing type, reporting period type and quarter, and period end date on the
        /// target header.
        /// </summary>
        private static void PopulateReportHeader(
            PFXMLFiling targetFormPFFiling,
            FormPFFiling formPFFiling)
        {
            // A null FilingType leaves the default enum member; otherwise the FormPFId string is
            // turned into a PFXMLFilingFilingType through
            // Utility.GetXmlEnumAttributeValueFromEnum.
            targetFormPFFiling.FilingType = formPFFiling.FilingType == null
                                                ? default(PFXMLFilingFilingType)
                                                : Utility.GetXmlEnumAttributeValueFromEnum<PFXMLFilingFilingType>(
                                                    formPFFiling.FilingType.FormPFId);
            // When the period type is null or empty by DataModelDictionaryBase.IsNullOrEmpty,
            // neither type nor quarter is assigned and both Specified flags are cleared in the
            // else branch.
            if (!Dictionaries.DataModelDictionaryBase.IsNullOrEmpty(formPFFiling.ReportingPeriodType))
            {
                // Only the Y dictionary value maps to annual A; every other value, including Q1 to
                // Q4, maps to quarterly Q.
                targetFormPFFiling.ReportingPeriodType = Dictionaries.ReportingPeriodType.Y.Equals(formPFFiling.ReportingPeriodType) 
                    ? PFXMLFilingReportingPeriodType.A 
                    : PFXMLFilingReportingPeriodType.Q;
                // The quarter chain matches Q1, Q2 and Q3 explicitly and sends every other value
                // to Item4, so Y also ends up with Item4. For example, Y gives type A and quarter
                // Item4, and Q2 gives type Q and quarter Item2.
                if (Dictionaries.ReportingPeriodType.Q1.Equals(formPFFiling.ReportingPeriodType))
                {
                    targetFormPFFiling.ReportingPeriodQuarter =
                        PFXMLFilingReportingPeriodQuarter.Item1;
                }
                else if (Dictionaries.ReportingPeriodType.Q2.Equals(formPFFiling.ReportingPeriodType))
                {
                    targetFormPFFiling.ReportingPeriodQuarter =
                        PFXMLFilingReportingPeriodQuarter.Item2;
                }
                else if (Dictionaries.ReportingPeriodType.Q3.Equals(formPFFiling.ReportingPeriodType))
                {
                    targetFormPFFiling.ReportingPeriodQuarter =
                        PFXMLFilingReportingPeriodQuarter.Item3;
                }
                else
                {
                    targetFormPFFiling.ReportingPeriodQuarter = PFXMLFilingReportingPeriodQuarter.Item4;
                }

                // Both flags are set together, so the quarter is marked as present whenever the
                // period type is, whichever branch chose it.
                targetFormPFFiling.ReportingPeriodTypeSpecified = true;
                targetFormPFFiling.ReportingPeriodQuarterSpecified = true;
            }
            else
            {
                targetFormPFFiling.ReportingPeriodTypeSpecified = false;
                targetFormPFFiling.ReportingPeriodQuarterSpecified = false;
            }

            // The end date is nullable on the source; Value is read only after the null check, and
            // the flag records whether a date was copied.
            if (formPFFiling.ReportingPeriodEndDate != null)
            {
                targetFormPFFiling.ReportingPeriodEndDate = formPFFiling.ReportingPeriodEndDate.Value;
                targetFormPFFiling.ReportingPeriodEndDateSpecified = true;
            }
            else
            {
                // Clearing the flag matters because the target may already hold a date from an
                // earlier assignment.
                targetFormPFFiling.ReportingPeriodEndDateSpecified = false;
            }
        }

        /// <summary>
        /// Builds Item A identifying information from FirmInfo; with no FirmInfo the target
        /// property is not touched at all.
        /// </summary>
        private static void PopulateSection1AItemAIdentInfo(
            PFXMLFiling targetFormPFFiling,
            FormPFFiling formPFFiling)
        {
            if (formPFFiling.FirmInfo == null)
            {
                return;
            }

            // A new object is created on each call, so any earlier identifying information on the
            // target is replaced rather than merged.
            targetFormPFFiling.PFSection1aItemAIdentInfo = new PFXMLFilingPFSection1aItemAIdentInfo();

            // The three identifiers are copied as they are, with no trimming or empty-string
            // handling.
            targetFormPFFiling.PFSection1aItemAIdentInfo.LargeTraderID = formPFFiling.FirmInfo.LargeTraderID;
            targetFormPFFiling.PFSection1aItemAIdentInfo.LargeTraderIDSuffix = formPFFiling.FirmInfo.LargeTraderIDSuffix;
            targetFormPFFiling.PFSection1aItemAIdentInfo.NFAFirmID = formPFFiling.FirmInfo.NFAFirmID;
        }

        /// <summary>
        /// Projects each non-null related person into a PFSection1aItemARelatedPersonType array; a
        /// null source list leaves the target property unchanged.
        /// </summary>
        private static void PopulateSection1AItemARelatedPersons(
            PFXMLFiling targetFormPFFiling,
            FormPFFiling formPFFiling)
        {
            if (formPFFiling.RelatedPersons == null)
            {
                return;
            }

            targetFormPFFiling.PFSection1aItemARelatedPersons =
                formPFFiling.RelatedPersons.Where(person => person != null).Select(
                    person =>
                        {
                            // SECNumber is an object holding a nullable Number and an
                            // SECNumberType, and it is kept in a local because several fields
                            // below test it.
                            var firmInfoSecNumber = person.SECNumber;

                            // RelatedPersonType is parsed by enum member name from FormPFId, so a
                            // value with no matching member makes Enum.Parse throw and aborts the
                            // whole projection. A null CRDNumber becomes 0 with its flag false.
                            // SECNumber is 0 and unspecified unless both the object and its Number
                            // exist. SECNumberType is None when the object is missing or its type
                            // equals the SECNumberType default, and Other for any other type. Its
                            // flag uses the same test as the number, so a type is written only
                            // alongside a number. Example: Number 801 with default type gives
                            // SECNumber 801, type None, both flags true.
                            var targetRelatedPerson =
                                new PFSection1aItemARelatedPersonType
                                    {
                                        RelatedPersonType =
                                            (RelatedPersonTypeType)Enum.Parse(
                                                typeof(RelatedPersonTypeType),
                                                person.RelatedPersonType.FormPFId),
                                        CRDNumber = person.CRDNumber ?? 0,
                                        CRDNumberSpecified = person.CRDNumber != null,
                                        LegalName = person.LegalName,
                                        SECNumber = firmInfoSecNumber == null
                                            ? 0
                                            : (uint)(firmInfoSecNumber.Number ?? 0),
                                        SECNumberSpecified =
                                            firmInfoSecNumber != null && firmInfoSecNumber.Number != null,
                                        SECNumberType = firmInfoSecNumber == null
                                                            ? SECNumberTypeType.None
                                                            : firmInfoSecNumber
                                                                 .SECNumberType
                                                              == default(SECNumberType)
                                                                  ? SECNumberTypeType
                                                                        .None
                                                                  : SECNumberTypeType
                                                                        .Other,
                                        SECNumberTypeSpecified =
                                            firmInfoSecNumber != null &&
                                            firmInfoSecNumber.Number != null,
                                        NFAFirmID = person.NFAFirmID,
                                        LargeTraderID = person.LargeTraderID,
                                        LargeTraderIDSuffix = person.LargeTraderIDSuffix,
                                    };
                            // The lambda returns the built object, and ToArray materialises the
                            // whole list at once.
                            return targetRelatedPerson;
                        }).ToArray();
        }

        /// <summary>
        /// Copies the main signature and the related-person signatures; each half is guarded
        /// separately, so either can be filled while the other stays untouched.
        /// </summary>
        private static void PopulateSection1AItemASignatureFirmAndRelatedPersons(
           PFXMLFiling targetFormPFFiling,
           FormPFFiling formPFFiling)
        {
            if (formPFFiling.MainSignature != null)
            {
                // Each main signature field is copied one to one, with the source SignatureField
                // feeding the target Signature.
                targetFormPFFiling.PFSection1aItemASignatureFirmAndRelatedPersons = new PFSection1aItemASignatureMainType
                                                                                        {
                                                                                            IndividualName =
                                                                                                formPFFiling
                                                                                                .MainSignature
                                                                                                .IndividualName,
                                                                                            Signature =
                                                                                                formPFFiling
                                                                                                .MainSignature
                                                                                                .SignatureField,
                                                                                            Title =
                                                                                                formPFFiling
                                                                                                .MainSignature.Title,
                                                                                            EmailAddress =
                                                                                                formPFFiling
                                                                                                .MainSignature
                                                                                                .EmailAddress,
                                                                                            TelephoneNumber =
                                                                                                formPFFiling
                                                                                                .MainSignature
                                                                                                .TelephoneNumber,
                                                                                            SignatureDate =
                                                                                                formPFFiling
                                                                                                .MainSignature
                                                                                                .SignatureDate,
                                                                                        };
            }

            // Each non-null related-person signature is projected with the same six fields as the
            // main signature plus a list of identifiers for its linked firm.
            if (formPFFiling.RelatedPersonSignatures != null)
            {
                targetFormPFFiling.PFSection1aItemASignaturesRelatedPersons =
                    formPFFiling.RelatedPersonSignatures.Where(signature => signature != null)
                        .Select(
                            signature =>
                            new PFSection1aItemASignatureRltdPrsnType
                                {
                                    IndividualName = signature.IndividualName,
                                    Signature = signature.SignatureField,
                                    Title = signature.Title,
                                    EmailAddress = signature.EmailAddress,
                                    TelephoneNumber = signature.TelephoneNumber,
                                    SignatureDate = signature.SignatureDate,
                                    LinkedRelatedPersonList = new Func<PFSection1aItemASignatureRltdPrsnTypePFSection1aItemARelatedPerson[]>(() =>
                                        {
                                            // An immediately invoked Func builds the linked
                                            // identifier list inside the object initializer, where
                                            // statements cannot otherwise appear.
                                            var linkedSignatures =
                                                new List
                                                    <PFSection1aItemASignatureRltdPrsnTypePFSection1aItemARelatedPerson
                                                    >();

                                            // Without a Firm the list stays empty and the function
                                            // falls through to return null.
                                            if (signature.Firm != null)
                                            {
                                                // Item is an untyped value and ItemElementName names
                                                // the choice element it is written as, so each entry
                                                // pairs a value with its tag. Only a CRD number that
                                                // has a value is added.
                                                if (signature.Firm.CRDNumber.HasValue)
                                                {
                                                    linkedSignatures.Add(
                                                        new
                                                            PFSection1aItemASignatureRltdPrsnTypePFSection1aItemARelatedPerson
                                                        {
                                                            Item = signature.Firm.CRDNumber,
                                                            ItemElementName =
                                                                ItemChoiceType.CRDNumber
                                                        });
                                                }

                                                // Empty or whitespace-only legal names are skipped
                                                // rather than written as blank elements.
                                                if (!string.IsNullOrWhiteSpace(signature.Firm.LegalName))
                                                {
                                                    linkedSignatures.Add(
                                                        new
                                                            PFSection1aItemASignatureRltdPrsnTypePFSection1aItemARelatedPerson
                                                        {
                                                            Item = signature.Firm.LegalName,
                                                            ItemElementName =
                                                                ItemChoiceType.LegalName
                                                        });
                                                }

                                                // The NFA firm ID follows the same whitespace rule;
                                                // entries are added in the fixed order CRD number,
                                                // legal name, NFA firm ID.
                                                if (!string.IsNullOrWhiteSpace(signature.Firm.NFAFirmID))
                                                {
                                                    linkedSignatures.Add(
                                                        new
                                                            PFSection1aItemASignatureRltdPrsnTypePFSection1aItemARelatedPerson
                                                        {
                                                            Item = signature.Firm.NFAFirmID,
                                                            ItemElementName =
                                                                ItemChoiceType.NFAFirmID
                                                        });
                                                }
                                            }

                                            // Example: a firm with CRD number 12345 and a legal
                                            // name but no NFA ID yields two entries, CRD then
                                            // LegalName.
                                            if (linkedSignatures.Any())
                                            {
                                                return linkedSignatures.ToArray();
                                            }

                                            // Null rather than an empty array is returned when no
                                            // identifier was found.
                                            return null;
                                        })()
                                }).ToArray();
            }
        }

        /// <summary>
        /// Builds the Item B assets-by-fund-type block from AssetsFunds, selecting entries with
        /// ConditionalMapSection1aItemBAdviserAssets and converting them with
        /// MapSection1aItemBAdviserAssets.
        /// </summary>
        private static void PopulateSection1AItemBFilersAssetsByFundType(
            PFXMLFiling targetFormPFFiling,
            FormPFFiling formPFFiling)
        {
            // A null AssetsFunds list leaves the target's Item B property unchanged instead of
            // creating an empty wrapper.
            if (formPFFiling.AssetsFunds == null)
            {
                return;
            }

            // Null fund entries are skipped; each fund's net and regulatory assets are copied.
            targetFormPFFiling.PFSection1aItemBFilersAssetsByFundType =
                new PFXMLFilingPFSection1aItemBFilersAssetsByFundType
                    {
                        AssetsFunds =
                            formPFFiling.AssetsFunds.Where(ConditionalMapSection1aItemBAdviserAssets)
                            .Select(MapSection1aItemBAdviserAssets).ToArray()
                    };
        }

        /// <summary>
        /// Copies each non-null question comment as a question number and description pair into the
        /// Item C miscellaneous array.
        /// </summary>
        private static void PopulateSection1AItemCMiscellaneousItems(
            PFXMLFiling targetFormPFFiling,
            FormPFFiling formPFFiling)
        {
            // With no comment list the Item C property is left as it was.
            if (formPFFiling.QuestionComments == null)
            {
                return;
            }

            // The source Comment text becomes the Description, and the question number is passed
            // through unchanged.
            targetFormPFFiling.PFSection1aItemCMiscellaneousItems =
                formPFFiling.QuestionComments.Where(comment => comment != null).Select(
                    comment =>
                    new PFSection1aItemCMiscellaneousType
                        {
                            QuestionNumber = comment.QuestionNumber,
                            Description = comment.Comment
                        }).ToArray();
        }

        /// <summary>
        /// Rebuilds PFFunds from Funds; unlike the other methods, a null Funds list assigns null to
        /// the target. Entries are not filtered for null. FundType is parsed by member name from
        /// FormPFId. CFTCFund and PriorADVFund map true to Y and false or null to N, with each flag
        /// true only for a non-null source, so null is omitted rather than written as N. ActionCode
        /// is always None and is written only for funds with ToBeRemovedFromReporting set.
        /// </summary>
        private static void PopulateFunds(
            PFXMLFiling targetFormPFFiling,
            FormPFFiling formPFFiling)
        {
            // Populate PFFunds
            targetFormPFFiling.PFFunds = formPFFiling.Funds == null
                                             ? null
                                             : formPFFiling.Funds.Select(
                                                 fund =>
                                                 new PFFundType
                                                     {
                                                         FundID = fund.FundID,
                                                         FundType =
                                                             (FundTypeType)Enum.Parse
                                                                               (typeof(FundTypeType),
                                                                                fund.FundType.FormPFId),
                                                         FundName = fund.FundName,
                                                         CFTCFund =
                                                             fund.CFTCFund != null
                                                                 ? fund.CFTCFund.Value
                                                                       ? BooleanYNType.Y
                                                                       : BooleanYNType.N
                                                                 : BooleanYNType.N,
                                                         CFTCFundSpecified = fund.CFTCFund != null,
                                                         PriorADVFund =
                                                             fund.PriorADVFund != null
                                                                 ? fund.PriorADVFund.Value
                                                                       ? BooleanYNType.Y
                                                                       : BooleanYNType.N
                                                                 : BooleanYNType.N,
                                                         PriorADVFundSpecified =
                                                             fund.PriorADVFund != null,
                                                         ActionCode = FundActionCodeType.None,
                                                         ActionCodeSpecified =
                                                             fund.ToBeRemovedFromReporting,
                                                         NFAFirmID = fund.NFAFirmID
                                                     }).ToArray();
        }

        /// <summary>
        /// Builds Section 1b Item A identifying information for each non-null fund. The target
        /// NFAFundID is filled from the fund's NFAFirmID. ParallelFunds is null unless
        /// IsParallelFundsAggregated is true and the fund has a parallel fund list; each parallel
        /// fund copies its name, NFA ID, fund ID and LEI. IsCFTCFund falls back to false with its
        /// flag cleared when the source value is null, so an unknown status is omitted rather than
        /// written as false.
        /// </summary>
        private static void PopulateSection1BItemAFundsIdentInfo(
            PFXMLFiling targetFormPFFiling,
            FormPFFiling formPFFiling)
        {
            targetFormPFFiling.PFSection1bItemAFundsIdentInfo =
                formPFFiling.Funds.Where(fund => fund != null).Select(
                    fund =>
                    new PFSection1bItemAFundIdentInfoType
                        {
                            FundID = fund.FundID,
                            NFAFundID = fund.NFAFirmID,
                            LEI = fund.LEI,

                            IsMasterFund = fund.IsMasterFund,

                            IsParallelFundsAggregated = fund.IsParallelFundsAggregated,
                            ParallelFunds =
                                !fund.IsParallelFundsAggregated || fund.ParallelFunds == null
                                    ? null
                                    : fund.ParallelFunds.Select(
                                        parallelFund =>
                                        new PFSection1bItemAParallelFundType
                                            {
                                                FundName = parallelFund.FundName,
                                                NFAFundID = parallelFund.NFAFirmID,
                                                ParallelFundID = parallelFund.FundID,
                                                LEI = parallelFund.LEI,
                                                IsCFTCFund = parallelFund.CFTCFund ?? false,
                                                IsCFTCFundSpecified =
                                                    parallelFund.CFTCFund != null
                                            }).ToArray()
                        }).ToArray();
        }
    }
}
