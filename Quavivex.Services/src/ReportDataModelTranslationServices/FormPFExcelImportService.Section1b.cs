/*
 * Reads the Section1(b) worksheet of a Form PF workbook into a PrivateFund. It fills in the fund's
 * identity, its master and parallel flags, its parallel fund list, its finance figures, its
 * investor concentrations and its period performance. FormPFWorksheetParser splits the sheet into
 * data blocks under integer keys, which the code steps through one at a time: apRowOffset holds
 * the current key and cellRowIndex the current row inside that block. Dropdown answers become keys
 * through ExcelDictionaryHelpers.GetKeyByName and are then matched by FormPFId. Numbers go through
 * TryParse, and each numeric group is written only when at least one of its cells parsed.
 */
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;
using OfficeOpenXml;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public static partial class FormPFExcelImportService
    {
        #region Worksheets

        /// <summary>
        /// Returns without changing fund when the sheet is missing or parsing yields null. Name,
        /// ID, NFA ID and LEI are always overwritten. Finance is rebuilt when any 2.1 amount
        /// parses, and InvestorConcentrations when the 3.1.1 percent parses. Later sections add to
        /// whichever object already exists and create it only if it is null.
        /// </summary>
        public static void ImportFormPFExcelSection1_1b(ExcelPackage package, PrivateFund fund)
        {
            #region Variables

            // Shared out targets for every TryParse call below; each is read only in the
            // expression right after the parse that filled it.
            long lValue;
            ulong ulValue;
            byte bValue;
            DictionaryStyleEnum ddStyle;
            ExcelWorksheet ws;
            Dictionary<int, ExcelCellAddress> wsParsed;
            // apRowOffset is the key into wsParsed and cellRowIndex the worksheet row; both
            // starting values are replaced in Init before any read.
            int cellRowIndex = 0, apRowOffset = 5;
            // Per-section holders for parsed cells, so a whole group can be tested with
            // Any(HasValue) before any property is touched; each is set to null once its section
            // is done.
            Dictionary<string, long?> finValueAmounts;
            Dictionary<string, byte?> insValueAmounts;
            string stringResult;

            #endregion

            #region Init

            // Init vars
            ddStyle = ExcelDictionaryHelpers.GetStyle(package);

            // I. HEADER
            // Action: Get worksheet
            ws = package.Workbook.Worksheets["Section1(b)"];
            // Without this sheet there is nothing to import, and fund is left as passed in.
            if (ws == null) return;

            // Action: Parse ws into data blocks
            wsParsed = FormPFWorksheetParser(ws);
            if (wsParsed == null) return;

            // Action: Set first data block
            var currentDataBlock = wsParsed.First();
            // The first entry's key becomes the starting block key, and every later section
            // reaches its block by counting up from it. Section 1.1's first answer sits one row
            // above that block's recorded row, hence the minus one.
            apRowOffset = currentDataBlock.Key;
            cellRowIndex = wsParsed[apRowOffset].Row - 1;

            #endregion

            #region Data Model Mapping

            // 1.1 (b)
            // Action: Get type of reporting fund
            stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "FundType", ws.Cells[cellRowIndex, 5].GetCellValue(), ddStyle);
            // Column 5 holds a display name, which the FundType dictionary maps to a key and which
            // is then matched against the private fund types; an empty or unmatched name leaves
            // FundType unchanged. The four rows below give name, ID, NFA ID and LEI, which are
            // assigned as read even when empty.
            if (!string.IsNullOrEmpty(stringResult) && FundType.FormPFPrivateFundTypes.FirstOrDefault(t => t.FormPFId == stringResult) != null)
                fund.FundType = FundType.FormPFPrivateFundTypes.First(t => t.FormPFId == stringResult);
            // Action: Get name of reporting fund
            fund.FundName = ws.Cells[++cellRowIndex, 5].GetCellValue();
            // Action: Get ID of reporting fund
            fund.FundID = ws.Cells[++cellRowIndex, 5].GetCellValue();
            // Action: Get NFA ID of reporting fund
            fund.NFAFirmID = ws.Cells[++cellRowIndex, 5].GetCellValue();
            // Action: Get LEI of reporting fund
            fund.LEI = ws.Cells[++cellRowIndex, 5].GetCellValue();

            // 1.2 (b)
            cellRowIndex = wsParsed[++apRowOffset].Row;
            // Action: Get flag of master funds
            stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "Boolean", ws.Cells[cellRowIndex, 5].GetCellValue(), ddStyle);
            // Same two-step lookup with the Boolean dictionary; a blank or unmatched answer leaves
            // IsMasterFund as it was.
            if (!string.IsNullOrEmpty(stringResult) && BooleanType.BooleanTypes.FirstOrDefault(x => x.FormPFId == stringResult) != null)
                fund.IsMasterFund = BooleanType.BooleanTypes.First(x => x.FormPFId == stringResult).Key;

            // 1.3 (b)
            cellRowIndex = wsParsed[++apRowOffset].Row;
            // Action: Get flag of parallel funds
            stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "Boolean", ws.Cells[cellRowIndex, 5].GetCellValue(), ddStyle);
            // apRowOffset now points at the 1.3 block, whose row also anchors the parallel fund
            // table read next.
            if (!string.IsNullOrEmpty(stringResult) && BooleanType.BooleanTypes.FirstOrDefault(x => x.FormPFId == stringResult) != null)
                fund.IsParallelFundsAggregated = BooleanType.BooleanTypes.First(x => x.FormPFId == stringResult).Key;

            // 1.4 (b)
            cellRowIndex += 2;
            // The table begins two rows below the 1.3 row.
            List<Fund> parallelFunds = new List<Fund>();
            // The loop stops one row above the next block (key apRowOffset + 1, the 2.1 block).
            // For example, with the 1.3 row at 20 and the next block at 30, rows 22 to 28 are
            // read. If that next key is missing, the Dictionary indexer throws
            // KeyNotFoundException.
            while (cellRowIndex < wsParsed[apRowOffset + 1].Row - 1)
            {
                // Columns 2 to 6 of each table row hold name, ID, NFA firm ID, LEI and the CFTC
                // flag.
                string tPFName = ws.Cells[cellRowIndex, 2].GetCellValue();
                string tPFID = ws.Cells[cellRowIndex, 3].GetCellValue();
                string tPFFirmID = ws.Cells[cellRowIndex, 4].GetCellValue();
                string tPFLEI = ws.Cells[cellRowIndex, 5].GetCellValue();
                string tPFCFTCFund = ExcelDictionaryHelpers.GetKeyByName(package, "Boolean", ws.Cells[cellRowIndex, 6].GetCellValue(), ddStyle);

                // Rows lacking a name or an ID are skipped, so blank rows inside the table add
                // nothing.
                if (!(string.IsNullOrEmpty(tPFName) || string.IsNullOrEmpty(tPFID)))
                {
                    // CFTCFund stays null when the flag cell does not map to any Boolean entry.
                    parallelFunds.Add(new Fund()
                    {
                        FundName = tPFName,
                        FundID = tPFID,
                        NFAFirmID = tPFFirmID,
                        LEI = tPFLEI,
                        CFTCFund = BooleanType.BooleanTypes.FirstOrDefault(x => x.FormPFId == tPFCFTCFund) == null ? new Nullable<bool>() : BooleanType.BooleanTypes.First(x => x.FormPFId == tPFCFTCFund).Key
                    });
                }

                cellRowIndex++;
            }
            // An empty table leaves any existing ParallelFunds untouched rather than writing an
            // empty array.
            if (parallelFunds.Any())
                fund.ParallelFunds = parallelFunds.ToArray();

            // 2.1 (b)
            cellRowIndex = wsParsed[++apRowOffset].Row;
            // Four consecutive rows in column 5, starting at the 2.1 block row: gross assets, net
            // assets, equity in other funds and parallel managed accounts. long.TryParse uses
            // integer style here, so text such as "1,000" or "12.5" fails and becomes null.
            finValueAmounts = new Dictionary<string, long?>()
            {
                { "GrossAssetValue", long.TryParse(ws.Cells[cellRowIndex, 5].GetCellValue(), out lValue) ? lValue : new Nullable<long>() },
                { "NetAssetValue", long.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out lValue) ? lValue : new Nullable<long>() },
                { "EquityValueInOtherFunds", long.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out lValue) ? lValue : new Nullable<long>() },
                { "ParallelManagedAccountValue", long.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out lValue) ? lValue : new Nullable<long>() },
            };
            // A new PrivateFundFinance replaces any existing one when at least one amount parsed;
            // amounts that did not parse are stored as 0 here, unlike the nullable groups further
            // down.
            if (finValueAmounts.Values.Any(value => value.HasValue))
                fund.Finance = new PrivateFundFinance()
                {
                    GrossAssetValue = finValueAmounts["GrossAssetValue"] == null ? 0 : (long)finValueAmounts["GrossAssetValue"],
                    NetAssetValue = finValueAmounts["NetAssetValue"] == null ? 0 : (long)finValueAmounts["NetAssetValue"],
                    EquityValueInOtherFunds = finValueAmounts["EquityValueInOtherFunds"] == null ? 0 : (long)finValueAmounts["EquityValueInOtherFunds"],
                    ParallelManagedAccountValue = finValueAmounts["ParallelManagedAccountValue"] == null ? 0 : (long)finValueAmounts["ParallelManagedAccountValue"],
                };
            finValueAmounts = null;

            // 2.2 (b)
            apRowOffset += 4;
            // The 2.2 block is four keys after the 2.1 block; the borrowing total sits one row
            // below its start row.
            cellRowIndex = wsParsed[apRowOffset].Row;
            // Negative or non-integer text fails ulong.TryParse, and then nothing is written.
            if (ulong.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out ulValue))
            {
                // Finance is still null if no 2.1 amount parsed, so it is created on demand here
                // and in the sections below; all of them add to this one object.
                if (fund.Finance == null)
                    fund.Finance = new PrivateFundFinance();

                fund.Finance.BorrowedTotalAmount = ulValue;
            }

            // 2.3 (b)
            insValueAmounts = new Dictionary<string, byte?>()
            {
                { "BorrowedFromUsFinancialInstitutionAmount", byte.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out bValue) ? bValue : new Nullable<byte>() },
                { "BorrowedFromNonUsFinancialInstitutionAmount", byte.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out bValue) ? bValue : new Nullable<byte>() },
                { "BorrowedFromUsNonFinancialInstitutionAmount", byte.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out bValue) ? bValue : new Nullable<byte>() },
                { "BorrowedFromNonUsNonFinancialInstitutionAmount", byte.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out bValue) ? bValue : new Nullable<byte>() },
            };
            // The 2.3 shares by lender type are read from the four rows that continue below the
            // 2.2 total. byte.TryParse accepts only 0 to 255, so "256" or "-1" becomes null.
            if (insValueAmounts.Values.Any(value => value.HasValue))
            {
                if (fund.Finance == null)
                    fund.Finance = new PrivateFundFinance();

                // These properties are nullable, so each of the four is overwritten, with null
                // where its cell did not parse.
                fund.Finance.BorrowedFromUSFinancialInstitutionAmount = insValueAmounts["BorrowedFromUsFinancialInstitutionAmount"];
                fund.Finance.BorrowedFromNonUSFinancialInstitutionAmount = insValueAmounts["BorrowedFromNonUsFinancialInstitutionAmount"];
                fund.Finance.BorrowedFromUSNonFinancialInstitutionAmount = insValueAmounts["BorrowedFromUsNonFinancialInstitutionAmount"];
                fund.Finance.BorrowedFromNonUSNonFinancialInstitutionAmount = insValueAmounts["BorrowedFromNonUsNonFinancialInstitutionAmount"];
            }
            insValueAmounts = null;

            // 2.4 (b)
            cellRowIndex = wsParsed[++apRowOffset].Row;
            // The derivatives flag uses the same lookup but without the empty check; whether
            // anything is written depends only on finding a matching FormPFId.
            stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "Boolean", ws.Cells[cellRowIndex, 5].GetCellValue(), ddStyle);
            // Finance and HasDerivativesPositions are set only for a recognised answer, and only
            // then is the value in the row below read.
            if (BooleanType.BooleanTypes.FirstOrDefault(x => x.FormPFId == stringResult) != null)
            {
                if (fund.Finance == null)
                    fund.Finance = new PrivateFundFinance();
                fund.Finance.HasDerivativesPositions = BooleanType.BooleanTypes.First(x => x.FormPFId == stringResult).Key;

                // The value is read for any recognised answer, whichever Boolean it maps to.
                if (ulong.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out ulValue))
                {
                    if (fund.Finance == null)
                        fund.Finance = new PrivateFundFinance();

                    fund.Finance.DerivativesPositionsValue = ulValue;
                }
            }

            // 2.5 (b)
            cellRowIndex = wsParsed[++apRowOffset].Row + 1;
            // Reads a grid starting two rows below the block row: assets on block row + 2 and
            // liabilities on block row + 3. Columns 3 to 6 give level 1, level 2, level 3 and
            // cost-based amounts, so a block row of 50 means assets on row 52 and liabilities on
            // row 53. Only the first entry of each row advances cellRowIndex; the next three reuse
            // that row.
            finValueAmounts = new Dictionary<string, long?>()
            {
                { "FairValueLevel1AssetsAmount", long.TryParse(ws.Cells[++cellRowIndex, 3].GetCellValue(), out lValue) ? lValue : new Nullable<long>() },
                { "FairValueLevel2AssetsAmount", long.TryParse(ws.Cells[cellRowIndex, 4].GetCellValue(), out lValue) ? lValue : new Nullable<long>() },
                { "FairValueLevel3AssetsAmount", long.TryParse(ws.Cells[cellRowIndex, 5].GetCellValue(), out lValue) ? lValue : new Nullable<long>() },
                { "CostBasedAssetsAmount", long.TryParse(ws.Cells[cellRowIndex, 6].GetCellValue(), out lValue) ? lValue : new Nullable<long>() },
                { "FairValueLevel1LiabilitiesAmount", long.TryParse(ws.Cells[++cellRowIndex, 3].GetCellValue(), out lValue) ? lValue : new Nullable<long>() },
                { "FairValueLevel2LiabilitiesAmount", long.TryParse(ws.Cells[cellRowIndex, 4].GetCellValue(), out lValue) ? lValue : new Nullable<long>() },
                { "FairValueLevel3LiabilitiesAmount", long.TryParse(ws.Cells[cellRowIndex, 5].GetCellValue(), out lValue) ? lValue : new Nullable<long>() },
                { "CostBasedLiabilitiesAmount", long.TryParse(ws.Cells[cellRowIndex, 6].GetCellValue(), out lValue) ? lValue : new Nullable<long>() },
            };
            // All eight properties are overwritten once any cell parses, with null for cells that
            // did not.
            if (finValueAmounts.Values.Any(value => value.HasValue))
            {
                if (fund.Finance == null)
                    fund.Finance = new PrivateFundFinance();

                fund.Finance.FairValueLevel1AssetsAmount = finValueAmounts["FairValueLevel1AssetsAmount"];
                fund.Finance.FairValueLevel2AssetsAmount = finValueAmounts["FairValueLevel2AssetsAmount"];
                fund.Finance.FairValueLevel3AssetsAmount = finValueAmounts["FairValueLevel3AssetsAmount"];
                fund.Finance.CostBasedAssetsAmount = finValueAmounts["CostBasedAssetsAmount"];
                fund.Finance.FairValueLevel1LiabilitiesAmount = finValueAmounts["FairValueLevel1LiabilitiesAmount"];
                fund.Finance.FairValueLevel2LiabilitiesAmount = finValueAmounts["FairValueLevel2LiabilitiesAmount"];
                fund.Finance.FairValueLevel3LiabilitiesAmount = finValueAmounts["FairValueLevel3LiabilitiesAmount"];
                fund.Finance.CostBasedLiabilitiesAmount = finValueAmounts["CostBasedLiabilitiesAmount"];
            }
            finValueAmounts = null;

            // 3.1.1 (b)
            cellRowIndex = wsParsed[++apRowOffset].Row;
            // The top-five ownership percent is in column 5 of the block row. A successful parse
            // replaces any existing InvestorConcentrations with a new object holding only this
            // value.
            if (byte.TryParse(ws.Cells[cellRowIndex, 5].GetCellValue(), out bValue))
                fund.InvestorConcentrations = new PrivateFundInvestorConcentrations()
                {
                    BeneficiallyOwnedByTop5Percent = bValue
                };

            // 3.2 (b)
            cellRowIndex = wsParsed[++apRowOffset].Row;
            // Fourteen ownership percentages by investor type, one per row from block row + 1 to
            // block row + 14, each parsed as a byte.
            insValueAmounts = new Dictionary<string, byte?>()
            {
                { "BeneficiallyOwnedByUsPersonsPercent", byte.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out bValue) ? bValue : new Nullable<byte>() },
                { "BeneficiallyOwnedByNonUsPersonsPercent", byte.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out bValue) ? bValue : new Nullable<byte>() },
                { "BeneficiallyOwnedByBrokerDealersPercent", byte.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out bValue) ? bValue : new Nullable<byte>() },
                { "BeneficiallyOwnedByInsuranceCompaniesPercent", byte.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out bValue) ? bValue : new Nullable<byte>() },
                { "BeneficiallyOwnedByInvestmentCompaniesPercent", byte.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out bValue) ? bValue : new Nullable<byte>() },
                { "BeneficiallyOwnedByPrivateFundsPercent", byte.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out bValue) ? bValue : new Nullable<byte>() },
                { "BeneficiallyOwnedByNonProfitsPercent", byte.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out bValue) ? bValue : new Nullable<byte>() },
                { "BeneficiallyOwnedByPensionPlansPercent", byte.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out bValue) ? bValue : new Nullable<byte>() },
                { "BeneficiallyOwnedByBankingInstitutionsPercent", byte.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out bValue) ? bValue : new Nullable<byte>() },
                { "BeneficiallyOwnedByGovernmentEntitiesPercent", byte.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out bValue) ? bValue : new Nullable<byte>() },
                { "BeneficiallyOwnedByGovernmentPensionsPercent", byte.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out bValue) ? bValue : new Nullable<byte>() },
                { "BeneficiallyOwnedByForeignInstitutionsPercent", byte.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out bValue) ? bValue : new Nullable<byte>() },
                { "BeneficiallyOwnedByNonUsIntermediariesPercent", byte.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out bValue) ? bValue : new Nullable<byte>() },
                { "BeneficiallyOwnedByOthersPercent", byte.TryParse(ws.Cells[++cellRowIndex, 5].GetCellValue(), out bValue) ? bValue : new Nullable<byte>() },
            };

            if (insValueAmounts.Values.Any(value => value.HasValue))
            {
                // Created here only when 3.1.1 did not parse, so a parsed top-five value is kept.
                if (fund.InvestorConcentrations == null)
                    fund.InvestorConcentrations = new PrivateFundInvestorConcentrations();

                // Unparsed percentages are written as 0, so once any one parses, all fourteen
                // properties receive a value.
                fund.InvestorConcentrations.BeneficiallyOwnedByUSPersonsPercent = insValueAmounts["BeneficiallyOwnedByUsPersonsPercent"] == null ? (byte)0 : (byte)insValueAmounts["BeneficiallyOwnedByUsPersonsPercent"];
                fund.InvestorConcentrations.BeneficiallyOwnedByNonUSPersonsPercent = insValueAmounts["BeneficiallyOwnedByNonUsPersonsPercent"] == null ? (byte)0 : (byte)insValueAmounts["BeneficiallyOwnedByNonUsPersonsPercent"];
                fund.InvestorConcentrations.BeneficiallyOwnedByBrokerDealersPercent = insValueAmounts["BeneficiallyOwnedByBrokerDealersPercent"] == null ? (byte)0 : (byte)insValueAmounts["BeneficiallyOwnedByBrokerDealersPercent"];
                fund.InvestorConcentrations.BeneficiallyOwnedByInsuranceCompaniesPercent = insValueAmounts["BeneficiallyOwnedByInsuranceCompaniesPercent"] == null ? (byte)0 : (byte)insValueAmounts["BeneficiallyOwnedByInsuranceCompaniesPercent"];
                fund.InvestorConcentrations.BeneficiallyOwnedByInvestmentCompaniesPercent = insValueAmounts["BeneficiallyOwnedByInvestmentCompaniesPercent"] == null ? (byte)0 : (byte)insValueAmounts["BeneficiallyOwnedByInvestmentCompaniesPercent"];
                fund.InvestorConcentrations.BeneficiallyOwnedByPrivateFundsPercent = insValueAmounts["BeneficiallyOwnedByPrivateFundsPercent"] == null ? (byte)0 : (byte)insValueAmounts["BeneficiallyOwnedByPrivateFundsPercent"];
                fund.InvestorConcentrations.BeneficiallyOwnedByNonProfitsPercent = insValueAmounts["BeneficiallyOwnedByNonProfitsPercent"] == null ? (byte)0 : (byte)insValueAmounts["BeneficiallyOwnedByNonProfitsPercent"];
                fund.InvestorConcentrations.BeneficiallyOwnedByPensionPlansPercent = insValueAmounts["BeneficiallyOwnedByPensionPlansPercent"] == null ? (byte)0 : (byte)insValueAmounts["BeneficiallyOwnedByPensionPlansPercent"];
                fund.InvestorConcentrations.BeneficiallyOwnedByBankingInstitutionsPercent = insValueAmounts["BeneficiallyOwnedByBankingInstitutionsPercent"] == null ? (byte)0 : (byte)insValueAmounts["BeneficiallyOwnedByBankingInstitutionsPercent"];
                fund.InvestorConcentrations.BeneficiallyOwnedByGovernmentEntitiesPercent = insValueAmounts["BeneficiallyOwnedByGovernmentEntitiesPercent"] == null ? (byte)0 : (byte)insValueAmounts["BeneficiallyOwnedByGovernmentEntitiesPercent"];
                fund.InvestorConcentrations.BeneficiallyOwnedByGovernmentPensionsPercent = insValueAmounts["BeneficiallyOwnedByGovernmentPensionsPercent"] == null ? (byte)0 : (byte)insValueAmounts["BeneficiallyOwnedByGovernmentPensionsPercent"];
                fund.InvestorConcentrations.BeneficiallyOwnedByForeignInstitutionsPercent = insValueAmounts["BeneficiallyOwnedByForeignInstitutionsPercent"] == null ? (byte)0 : (byte)insValueAmounts["BeneficiallyOwnedByForeignInstitutionsPercent"];
                fund.InvestorConcentrations.BeneficiallyOwnedByNonUSIntermediariesPercent = insValueAmounts["BeneficiallyOwnedByNonUsIntermediariesPercent"] == null ? (byte)0 : (byte)insValueAmounts["BeneficiallyOwnedByNonUsIntermediariesPercent"];
                fund.InvestorConcentrations.BeneficiallyOwnedByOthersPercent = insValueAmounts["BeneficiallyOwnedByOthersPercent"] == null ? (byte)0 : (byte)insValueAmounts["BeneficiallyOwnedByOthersPercent"];
            }
            insValueAmounts = null;

            // 5. (b)
            cellRowIndex = wsParsed[++apRowOffset].Row + 1;
            // Performance rows start two below the block row and run for seventeen rows: three
            // months then their quarter, repeated four times, then the year. With a block row of
            // 80, the first month is row 82 and the year row 98.
            Dictionary<PerformancePeriodType, PrivateFundPeriodPerformance> periodPerformance = new Dictionary<PerformancePeriodType, PrivateFundPeriodPerformance>()
            {
                { PerformancePeriodType.FirstMonth, GetPeriodPerformance(ws, ++cellRowIndex, PerformancePeriodType.FirstMonth) },
                { PerformancePeriodType.SecondMonth, GetPeriodPerformance(ws, ++cellRowIndex, PerformancePeriodType.SecondMonth) },
                { PerformancePeriodType.ThirdMonth, GetPeriodPerformance(ws, ++cellRowIndex, PerformancePeriodType.ThirdMonth) },
                { PerformancePeriodType.FirstQuarter, GetPeriodPerformance(ws, ++cellRowIndex, PerformancePeriodType.FirstQuarter) },
                { PerformancePeriodType.FourthMonth, GetPeriodPerformance(ws, ++cellRowIndex, PerformancePeriodType.FourthMonth) },
                { PerformancePeriodType.FifthMonth, GetPeriodPerformance(ws, ++cellRowIndex, PerformancePeriodType.FifthMonth) },
                { PerformancePeriodType.SixthMonth, GetPeriodPerformance(ws, ++cellRowIndex, PerformancePeriodType.SixthMonth) },
                { PerformancePeriodType.SecondQuarter, GetPeriodPerformance(ws, ++cellRowIndex, PerformancePeriodType.SecondQuarter) },
                { PerformancePeriodType.SeventhMonth, GetPeriodPerformance(ws, ++cellRowIndex, PerformancePeriodType.SeventhMonth) },
                { PerformancePeriodType.EighthMonth, GetPeriodPerformance(ws, ++cellRowIndex, PerformancePeriodType.EighthMonth) },
                { PerformancePeriodType.NinthMonth, GetPeriodPerformance(ws, ++cellRowIndex, PerformancePeriodType.NinthMonth) },
                { PerformancePeriodType.ThirdQuarter, GetPeriodPerformance(ws, ++cellRowIndex, PerformancePeriodType.ThirdQuarter) },
                { PerformancePeriodType.TenthMonth, GetPeriodPerformance(ws, ++cellRowIndex, PerformancePeriodType.TenthMonth) },
                { PerformancePeriodType.EleventhMonth, GetPeriodPerformance(ws, ++cellRowIndex, PerformancePeriodType.EleventhMonth) },
                { PerformancePeriodType.TwelfthMonth, GetPeriodPerformance(ws, ++cellRowIndex, PerformancePeriodType.TwelfthMonth) },
                { PerformancePeriodType.FourthQuarter, GetPeriodPerformance(ws, ++cellRowIndex, PerformancePeriodType.FourthQuarter) },
                { PerformancePeriodType.Year, GetPeriodPerformance(ws, ++cellRowIndex, PerformancePeriodType.Year) },
            };
            // Periods for which GetPeriodPerformance returned null are dropped; if every period is
            // null, PeriodPerformances keeps its previous value.
            if (periodPerformance.Any(item => item.Value != null))
                fund.PeriodPerformances = periodPerformance.Values.Where(item => item != null).ToArray();

            #endregion
        }

        #endregion
    }
}
