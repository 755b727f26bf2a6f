/*
 * Copies the answers on the Section4 sheet of an OfficeOpenXml workbook onto a PrivateEquityFund,
 * and separately builds a PrivateFund from section 1 alone. The start row of each block comes from
 * the mapping returned by FormPFWorksheetParser, looked up with an index that begins at 65 and
 * moves up one per block, while rows inside a block are reached by fixed offsets. Single answers
 * sit in column F, and dropdown labels become keys through GetKeyByName before being matched in
 * static lists. Repeating tables are read row by row until column A shows the next index as text.
 * mappingIndex, rowNumber and data are shared across blocks, so the blocks must run in this order.
 */
#region Using Directives
using System;
using System.Collections.Generic;
using System.Linq;
using Quavivex.DataModel.Dictionaries;
using Quavivex.DataModel.Report;
using OfficeOpenXml;
using Quavivex.DataModel;
using Newtonsoft.Json;
#endregion

namespace Quavivex.Services.ReportDataModelTranslationServices
{
    public static partial class FormPFExcelImportService
    {
        /// <summary>
        /// Fills fund in place. A field is written only when its cell is non-empty, so blank cells
        /// keep whatever value fund already had. Numeric cells go through TryParse, so text that
        /// does not parse (for example "1,000" for an integer field, or "300" for a byte) sets the
        /// field to 0 instead of raising an error.
        /// </summary>
        public static void ImportFormPFExcelSection4(ExcelPackage package, PrivateEquityFund fund)
        {
            decimal tmpDecVal;
            string stringResult;
            // Scratch values reused by every block; inside the table loops tmpBVal is also reused
            // to record whether the current row had any content.
            bool tmpBVal;

            // Index into worksheetCellsMapping for the first block. Each later block reads the
            // entry after the one before it, so moving or removing a block shifts every block
            // after it.
            int mappingIndex = 65;
            // Row being read; it is reset from the mapping at the start of most blocks and moved
            // by fixed offsets within them.
            int rowNumber;

            // Last cell text read. The table loops compare it with the next mapping index to
            // decide when to stop, so its value carries over from one block into the next.
            string data;
            // Set the sheet we'll work on.
            var currentWorksheet = package.Workbook.Worksheets["Section4"];

            // Read once and passed to every GetKeyByName lookup below.
            var style = ExcelDictionaryHelpers.GetStyle(package);
            // Indexed by mappingIndex; only the Row of each entry is used.
            var worksheetCellsMapping = FormPFWorksheetParser(currentWorksheet);

            #region SECTION 1a or 4
            // Fund Name
            rowNumber = worksheetCellsMapping[mappingIndex].Row;
            // The fund name is in column F of the mapped row, and the identification number is in
            // the row just below it, reached by ++rowNumber instead of a new mapping entry.
            data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("F{0}", rowNumber)]);
            if (!String.IsNullOrEmpty(data))
            {
                fund.FundName = data;
            }

            // Fund Identification Number
            data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("F{0}", ++rowNumber)]);
            if (!String.IsNullOrEmpty(data))
            {
                fund.FundID = data;
            }
            #endregion

            #region Section 4. Financial Data
            // Entry 66 covers two fields: its row holds the yes/no answer, and the row below holds
            // the obligated amount.
            rowNumber = worksheetCellsMapping[++mappingIndex].Row;
            data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("F{0}", rowNumber)]);
            if (!String.IsNullOrEmpty(data))
            {
                // The cell shows the dropdown label. GetKeyByName maps it through the "Boolean"
                // list to a key string, which Boolean.TryParse then reads; a key other than "true"
                // or "false" (in any letter case) leaves tmpBVal false.
                stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "Boolean", data, style);
                Boolean.TryParse(stringResult, out tmpBVal);
                // Filtering BooleanTypes on Key == tmpBVal and taking the first Key gives back
                // tmpBVal itself; if no entry matches, indexing [0] throws
                // ArgumentOutOfRangeException.
                var fIControlsPortCompanyList = BooleanType.BooleanTypes.Where(x => x.Key == tmpBVal).ToList();
                fund.IsObligatedToPortfolioCompany = fIControlsPortCompanyList[0].Key;
            }

            data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("F{0}", ++rowNumber)]);
            if (!String.IsNullOrEmpty(data))
            {
                // UInt64.TryParse with the default style rejects a sign, a decimal point and
                // thousands separators, so "-5", "12.5" and "1,000" all store 0.
                UInt64.TryParse(data, out var tmpULongVal);
                fund.ObligatedTotalValue = tmpULongVal;
            }

            // The next seven values each have their own mapping entry, 67 through 73, and each is
            // read from column F.
            rowNumber = worksheetCellsMapping[++mappingIndex].Row;
            data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("F{0}", rowNumber)]);
            if (!String.IsNullOrEmpty(data))
            {
                // Decimal.TryParse uses the current culture, so which decimal separator is
                // accepted depends on the machine; text that does not parse stores 0.
                Decimal.TryParse(data, out tmpDecVal);
                fund.PortfolioCompanyDebtToEquityRatioAverage = tmpDecVal;
            }

            rowNumber = worksheetCellsMapping[++mappingIndex].Row;
            data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("F{0}", rowNumber)]);
            if (!String.IsNullOrEmpty(data))
            {
                Decimal.TryParse(data, out tmpDecVal);
                fund.PortfolioCompanyDebtToEquityRatioHighest = tmpDecVal;
            }

            rowNumber = worksheetCellsMapping[++mappingIndex].Row;
            data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("F{0}", rowNumber)]);
            if (!String.IsNullOrEmpty(data))
            {
                Decimal.TryParse(data, out tmpDecVal);
                fund.PortfolioCompanyDebtToEquityRatioLowest = tmpDecVal;
            }

            rowNumber = worksheetCellsMapping[++mappingIndex].Row;
            data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("F{0}", rowNumber)]);
            if (!String.IsNullOrEmpty(data))
            {
                Decimal.TryParse(data, out tmpDecVal);
                fund.PortfolioCompanyAggregateGrossAssetValue = tmpDecVal;
            }

            rowNumber = worksheetCellsMapping[++mappingIndex].Row;
            data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("F{0}", rowNumber)]);
            if (!String.IsNullOrEmpty(data))
            {
                Decimal.TryParse(data, out tmpDecVal);
                fund.PortfolioCompanyAggregateBorrowingsCurrent = tmpDecVal;
            }

            rowNumber = worksheetCellsMapping[++mappingIndex].Row;
            data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("F{0}", rowNumber)]);
            if (!String.IsNullOrEmpty(data))
            {
                Decimal.TryParse(data, out tmpDecVal);
                fund.PortfolioCompanyAggregateBorrowingsLongTerm = tmpDecVal;
            }

            rowNumber = worksheetCellsMapping[++mappingIndex].Row;
            data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("F{0}", rowNumber)]);
            if (!String.IsNullOrEmpty(data))
            {
                // Byte.TryParse accepts only whole numbers from 0 to 255, so a percentage such as
                // "12.5" or "300" stores 0.
                Byte.TryParse(data, out var tmpBytVal);
                fund.PortfolioCompanyAggregateBorrowingsPIKPercent = tmpBytVal;
            }

            rowNumber = worksheetCellsMapping[++mappingIndex].Row;
            data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("F{0}", rowNumber)]);
            if (!String.IsNullOrEmpty(data))
            {
                // Same label-to-bool conversion as the first yes/no field; entries 74 and 75 are
                // the last two single answers.
                stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "Boolean", data, style);
                Boolean.TryParse(stringResult, out tmpBVal);
                var fIControlsPortCompanyList = BooleanType.BooleanTypes.Where(x => x.Key == tmpBVal).ToList();
                fund.PortfolioCompanyHadDefaultFlag = fIControlsPortCompanyList[0].Key;
            }

            rowNumber = worksheetCellsMapping[++mappingIndex].Row;
            data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[string.Format("F{0}", rowNumber)]);
            if (!String.IsNullOrEmpty(data))
            {
                stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "Boolean", data, style);
                Boolean.TryParse(stringResult, out tmpBVal);
                var fIControlsPortCompanyList = BooleanType.BooleanTypes.Where(x => x.Key == tmpBVal).ToList();
                fund.PortfolioCompanyHasBridgeLoans = fIControlsPortCompanyList[0].Key;
            }
            #endregion

            #region Section financing loans
            // The loan table starts three rows below the bridge-loan question at entry 75.
            // mappingIndex moves to 76 before the loop, and the loop stops once column A of the
            // row after a loan reads "76"; that entry's row is then used by the next block.
            rowNumber = rowNumber + 3;
            long tmpLongVal;
            var fundList = new List<PrivateEquityFinancingLoan>();
            String stringData1;
            ++mappingIndex;
            // On entry, data still holds the bridge-loan answer read from column F; after that it
            // holds the column A text of the row about to be read.
            while (data != string.Format("{0}", mappingIndex))
            {
                // tmpBVal records whether any of the row's four cells had content. A row with all
                // four blank is read but not added, so a gap in the table is skipped without
                // ending it.
                tmpBVal = false;
                var fund1 = new PrivateEquityFinancingLoan();

                stringData1 = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[string.Format("B{0}", rowNumber)]);
                if (!String.IsNullOrEmpty(stringData1))
                {
                    tmpBVal = true;
                    // The column B label becomes a FormPFId key, which is matched in
                    // AllInstitutionsWithNA; if nothing matches, [0] throws.
                    stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "MajorFinancialInstitution", stringData1, style);
                    var creditorList = MajorFinancialInstitution.AllInstitutionsWithNA.Where(x => x.FormPFId == stringResult).ToList();
                    fund1.Creditor =  creditorList[0];
                }

                // Column D holds a free-text creditor name, and columns F and H hold the drawn and
                // undrawn amounts, each parsed as Int64 with 0 for text that does not parse.
                data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("D{0}", rowNumber)]);
                if (!String.IsNullOrEmpty(data))
                {
                    tmpBVal = true;
                    fund1.CreditorOtherName = data;

                }

                data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("F{0}", rowNumber)]);
                if (!String.IsNullOrEmpty(data))
                {
                    tmpBVal = true;
                    Int64.TryParse(data, out tmpLongVal);
                    fund1.DrawnAmount = tmpLongVal;

                }

                data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("H{0}", rowNumber)]);
                if (!String.IsNullOrEmpty(data))
                {
                    tmpBVal = true;
                    Int64.TryParse(data, out tmpLongVal);
                    fund1.UndrawnAmount = tmpLongVal;
                }

                if (tmpBVal)
                {
                    fundList.Add(fund1);
                }

                // Reading column A of the next row both advances rowNumber and checks for the end
                // marker. For example, with the bridge question on row 40, loans are read from row
                // 43 onward; if A45 reads "76", the loop stops after rows 43 and 44.
                data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("A{0}", ++rowNumber)]);
            }

            // An empty table leaves FinancingLoans as it was instead of setting an empty array.
            if (fundList.Any())
            {
                fund.FinancingLoans = fundList.ToArray();
            }
            #endregion

            #region section portfolio industry and company information
            // Entry 76 gives the row of the yes/no question on controlling financial-industry
            // portfolio companies; that block's company table starts three rows below it.
            rowNumber = worksheetCellsMapping[mappingIndex].Row;

            data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[string.Format("F{0}", rowNumber)]);
            if (!String.IsNullOrEmpty(data))
            {
                stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "Boolean", data, style);
                Boolean.TryParse(stringResult, out tmpBVal);
                var fIControlsPortCompanyList = BooleanType.BooleanTypes.Where(x => x.Key == tmpBVal).ToList();
                fund.DoesControlFinancialIndustryPortfolioCompanies = fIControlsPortCompanyList[0].Key;
            }
            rowNumber = rowNumber + 3;
            var fundListPFIPC = new List<PrivateEquityFinancingCompany>();
            ++mappingIndex;
            // The table is read only when the answer is true. A blank question cell leaves the
            // flag at the fund's earlier value, which then decides whether the loop runs.
            while (fund.DoesControlFinancialIndustryPortfolioCompanies && data != string.Format("{0}", mappingIndex))
            {
                tmpBVal = false;
                // Each company uses two data rows. The first holds the name, NAIC label, LEI,
                // debt-to-equity ratio, gross asset value and invested percent in columns C to G
                // and I. The second holds the country, state, city, two street lines and owned
                // percent in the same columns.
                var fundPFIPC = new PrivateEquityFinancingCompany();

                data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[string.Format("C{0}", rowNumber)]);
                if (!String.IsNullOrEmpty(data))
                {
                    tmpBVal = true;
                    fundPFIPC.LegalName = data;
                }

                data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("D{0}", rowNumber)]);
                if (!String.IsNullOrEmpty(data))
                {
                    tmpBVal = true;
                    stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "NAICItemsWithNA", data, style);
                    var tmpNAICList = NAICIndustryClassification.NAICItemsWithNA.Where(x => x.Code == stringResult).ToList();
                    // NAIC labels go through the "NAICItemsWithNA" list and are matched on Code.
                    // Here [0] throws when nothing matches, whereas the industry table below uses
                    // FirstOrDefault and stores null.
                    fundPFIPC.NAICIndustry =  tmpNAICList[0];
                }

                data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("E{0}", rowNumber)]);
                if (!String.IsNullOrEmpty(data))
                {
                    tmpBVal = true;
                    fundPFIPC.LEI = data;
                }

                data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("F{0}", rowNumber)]);
                if (!String.IsNullOrEmpty(data))
                {
                    tmpBVal = true;
                    Decimal.TryParse(data, out tmpDecVal);
                    fundPFIPC.PortfolioCompanyDebtToEquityRatio = tmpDecVal;
                }

                data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("G{0}", rowNumber)]);
                if (!String.IsNullOrEmpty(data))
                {
                    tmpBVal = true;
                    Int64.TryParse(data, out tmpLongVal);
                    fundPFIPC.PortfolioCompanyGrossAssetValue = tmpLongVal;
                }

                data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("I{0}", rowNumber)]);
                if (!String.IsNullOrEmpty(data))
                {
                    tmpBVal = true;
                    Byte.TryParse(data, out var tmpBytVal);
                    fundPFIPC.PortfolioCompanyGrossAssetValueInvestedPercent = tmpBytVal;
                }

                // Moves to the company's second row.
                rowNumber = rowNumber + 2;

                data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("C{0}", rowNumber)]);
                if (!String.IsNullOrEmpty(data))
                {
                    tmpBVal = true;
                    stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "Countries", data, style);
                    // Countries are matched on ISO2Code, and states (next) on Code.
                    var countryList = Country.FormPFAllCountries.Where(x => x.ISO2Code == stringResult).ToList();
                    fundPFIPC.Country = countryList[0];
                }

                data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("D{0}", rowNumber)]);
                if (!String.IsNullOrEmpty(data))
                {
                    tmpBVal = true;
                    stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "States", data, style);
                    var stateList = USState.States.Where(x => x.Code == stringResult).ToList();
                    fundPFIPC.State =  stateList[0];
                }

                data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("E{0}", rowNumber)]);
                if (!String.IsNullOrEmpty(data))
                {
                    tmpBVal = true;
                    fundPFIPC.City = data;
                }

                data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("F{0}", rowNumber)]);
                if (!String.IsNullOrEmpty(data))
                {
                    tmpBVal = true;
                    fundPFIPC.Street1Address = data;
                }

                data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("G{0}", rowNumber)]);
                if (!String.IsNullOrEmpty(data))
                {
                    tmpBVal = true;
                    fundPFIPC.Street2Address = data;
                }

                data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("I{0}", rowNumber)]);
                if (!String.IsNullOrEmpty(data))
                {
                    tmpBVal = true;
                    Byte.TryParse(data, out var tmpBytVal);
                    fundPFIPC.PortfolioCompanyBeneficiallyOwned = tmpBytVal;
                }

                // Checks column A one row below the second data row, then steps once more, so each
                // company moves rowNumber on by four. With the question on row 60, the first
                // company uses rows 63 and 65, the marker is read from A66, and the next company
                // starts on row 67.
                data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("A{0}", ++rowNumber)]); rowNumber++;

                // Companies whose cells are all blank are dropped, and FinancingCompanies is set
                // only if at least one company is kept.
                if (tmpBVal)
                {
                    fundListPFIPC.Add(fundPFIPC);
                }
            }

            if (fundListPFIPC.Any())
            {
                fund.FinancingCompanies = fundListPFIPC.ToArray();
            }
            #endregion

            #region section 4. portfolio industry information
            // Entry 77 marks the industry table, whose first row is two rows below it.
            // mappingIndex becomes 78, which serves as this table's end marker and later gives the
            // start of the region table.
            rowNumber = worksheetCellsMapping[mappingIndex].Row;
            rowNumber = rowNumber + 2;
            var fundListPII = new List<InvestmentIndustries>();
            ++mappingIndex;
            while (data != string.Format("{0}", mappingIndex))
            {
                tmpBVal = false;
                var fundPIIInvestmentIndustries = new InvestmentIndustries();
                data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[string.Format("B{0}", rowNumber)]);
                if (!String.IsNullOrEmpty(data))
                {
                    stringResult = ExcelDictionaryHelpers.GetKeyByName(package, "NAICItemsWithNA", data, style);
                    // FirstOrDefault stores null when the key has no match instead of throwing.
                    fundPIIInvestmentIndustries.NAICIndustryClassification =  NAICIndustryClassification.NAICItemsWithNA.FirstOrDefault(x => x.Code == stringResult);
                    tmpBVal = true;
                }
                data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("F{0}", rowNumber)]);
                if (!String.IsNullOrEmpty(data))
                {
                    // The percentage is stored as a byte, so text outside 0 to 255, or with
                    // decimals, stores 0.
                    Byte.TryParse(data, out var tmpBytVal);
                    fundPIIInvestmentIndustries.Value = tmpBytVal;
                    tmpBVal = true;
                }

                if (tmpBVal)
                {
                    fundListPII.Add(fundPIIInvestmentIndustries);
                }

                // The loop ends once column A of the next row reads "78".
                data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("A{0}", ++rowNumber)]);
            }

            if (fundListPII.Any())
            {
                fund.InvestmentIndustries = fundListPII.ToArray();
            }
            #endregion

            #region section 4. Investment Regions
            // Regions are not found by a marker. The table starts two rows below entry 78 and has
            // one row per region, in the fixed order of the calls below.
            rowNumber = worksheetCellsMapping[mappingIndex].Row;
            rowNumber = rowNumber + 2;
            var investmentRegionsList = new List<InvestmentRegions>();

            // The lambda captures rowNumber and increments it on each call, so each call reads the
            // next row; reordering the calls would attach a row's values to the wrong region.
            Action<Region> addRegions = region =>
            {
                var investmentList = new InvestmentRegions();
                investmentList.Region = region;
                // The percentage sits in column C; columns F, H, J and L are ticked with booleans.
                byte value;
                // hasValue is true for any byte, including "0", so a region with 0 in column C is
                // still kept. Empty text, or text that does not parse, gives false and a Value of
                // 0.
                var hasValue = byte.TryParse(ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("C{0}", rowNumber)]), out value);
                investmentList.Value = value;
                // Columns F, H, J and L count only when they hold the boolean true.
                if (Equals(currentWorksheet.Cells[String.Format("F{0}", rowNumber)].Value, true))
                {
                    investmentList.FundsRaisedFromInvestors = true;
                }

                // These checks read the cell's Value directly instead of going through
                // GetCellValue, so the stored object decides and not its text.
                if (Equals(currentWorksheet.Cells[String.Format("H{0}", rowNumber)].Value, true))
                {
                    investmentList.FundSeekingCapital = true;
                }

                if (Equals(currentWorksheet.Cells[String.Format("J{0}", rowNumber)].Value, true))
                {
                    investmentList.PortfolioCompanyDomicile = true;
                }

                if (Equals(currentWorksheet.Cells[String.Format("L{0}", rowNumber)].Value, true))
                {
                    investmentList.PortfolioCompanyInvestments = true;
                }
                // Moves to the next row before the keep test, so a region that is left out still
                // uses up its row.
                rowNumber++;

                // Regions with neither a percentage nor a ticked column are left out of the list.
                if (hasValue || investmentList.FundsRaisedFromInvestors == true || investmentList.FundSeekingCapital == true || investmentList.PortfolioCompanyDomicile == true || investmentList.PortfolioCompanyInvestments == true)
                {
                    investmentRegionsList.Add(investmentList);
                }
            };

            // Eight calls; after the last one, rowNumber is one past the Supranational row.
            addRegions(Region.Africa);
            addRegions(Region.AsiaAndPacificNotMiddleEast);
            addRegions(Region.EuropeEEA);
            addRegions(Region.EuropeNotEEA);
            addRegions(Region.MiddleEast);
            addRegions(Region.NorthAmerica);
            addRegions(Region.SouthAmerica);
            addRegions(Region.Supranational);

            if (investmentRegionsList.Any())
            {
                fund.InvestmentRegions = investmentRegionsList.ToArray();
            }
            #endregion

            #region section 4. Investment Countries
            // The country table is taken to begin two rows after that point. With regions on rows
            // 100 to 107, rowNumber is 108 after them, and Brazil is read from row 110.
            rowNumber = rowNumber + 2;
            var investmentCountriesList = new List<InvestmentCountries>();

            // Same per-row reading and keep rule as addRegions, but into its own list; both
            // lambdas share and advance rowNumber.
            Action<Country> addCountries = country =>
            {
                var investmentList = new InvestmentCountries();
                investmentList.Country = country;
                // The percentage sits in column C; columns F, H, J and L are ticked with booleans.
                byte value;
                var hasValue = byte.TryParse(ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("C{0}", rowNumber)]), out value);
                investmentList.Value = value;
                if (Equals(currentWorksheet.Cells[String.Format("F{0}", rowNumber)].Value, true))
                {
                    investmentList.FundsRaisedFromInvestors = true;
                }

                if (Equals(currentWorksheet.Cells[String.Format("H{0}", rowNumber)].Value, true))
                {
                    investmentList.FundSeekingCapital = true;
                }

                if (Equals(currentWorksheet.Cells[String.Format("J{0}", rowNumber)].Value, true))
                {
                    investmentList.PortfolioCompanyDomicile = true;
                }

                if (Equals(currentWorksheet.Cells[String.Format("L{0}", rowNumber)].Value, true))
                {
                    investmentList.PortfolioCompanyInvestments = true;
                }
                rowNumber++;

                if (hasValue || investmentList.FundsRaisedFromInvestors == true || investmentList.FundSeekingCapital == true || investmentList.PortfolioCompanyDomicile == true || investmentList.PortfolioCompanyInvestments == true)
                {
                    investmentCountriesList.Add(investmentList);
                }
            };

            // Six rows, read in this order.
            addCountries(Country.Brazil);
            addCountries(Country.ChinaAndHongKong);
            addCountries(Country.India);
            addCountries(Country.Japan);
            addCountries(Country.RussianFederation);
            addCountries(Country.UnitedStates);

            if (investmentCountriesList.Any())
            {
                fund.InvestmentCountries = investmentCountriesList.ToArray();
            }
            #endregion

            #region section 4. Financial Data - Region and Countries( after lists especification )
            // Entry 79 gives the row of the invested amount, which is read from column F as Int64
            // and stored as 0 if it does not parse.
            rowNumber = worksheetCellsMapping[++mappingIndex].Row;
            data = ExcelDictionaryHelpers.GetCellValue(currentWorksheet.Cells[String.Format("F{0}", rowNumber)]);
            if (!String.IsNullOrEmpty(data))
            {
                Int64.TryParse(data, out tmpLongVal);
                fund.PortfolioCompanyInvestedAmount = tmpLongVal;
            }
            #endregion

        }


        /// <summary>
        /// Handles the Excel Import for the other Private Fund, only has Section 1 filled.
        /// </summary>
        public static PrivateFund ImportFormPFExcelOtherFund(ExcelPackage package)
        {
            var fund = new PrivateFund();
            // Only the section 1 reader fills this fund; none of the Section4 reading above is
            // applied to it.
            ImportFormPFExcelSection1_1b(package, fund);

            return fund;
        }
    }
}
