/*
 * Extends PrivateFund with private-equity detail: obligations to portfolio companies,
 * debt-to-equity statistics, aggregate assets and borrowings, default and bridge-loan flags,
 * financing loans and companies, and investment breakdowns by industry, region and country. Every
 * property is a plain pass-through to its field with no validation or derived value. The
 * constructor taking a Fund hands it to the base PrivateFund constructor, so what is carried over
 * from that fund is decided there, while every field declared in this class starts at its default.
 */
using System;
using Quavivex.DataModelOld.Dictionaries;

namespace Quavivex.DataModelOld
{
    [Serializable]
    public class PrivateEquityFund : PrivateFund
    {
        private bool _isObligatedToPortfolioCompany;
        /// <summary>
        /// Nullable, so a missing total (null) stays distinct from an obligation of 0.
        /// </summary>
        private ulong? _obligatedTotalValue;
        /// <summary>
        /// Average, highest and lowest are stored independently; nothing checks that lowest &lt;=
        /// average &lt;= highest.
        /// </summary>
        private decimal _portfolioCompanyDebtToEquityRatioAverage;
        private decimal _portfolioCompanyDebtToEquityRatioHighest;
        private decimal _portfolioCompanyDebtToEquityRatioLowest;
        /// <summary>
        /// The aggregate asset value and both borrowing figures are decimals, unlike the
        /// whole-number long amounts kept on each financing company and loan.
        /// </summary>
        private decimal _portfolioCompanyAggregateGrossAssetValue;
        private decimal _portfolioCompanyAggregateBorrowingsCurrent;
        private decimal _portfolioCompanyAggregateBorrowingsLongTerm;
        /// <summary>
        /// As a byte this holds 0 to 255, and no check keeps it within 0 to 100.
        /// </summary>
        private byte _portfolioCompanyAggregateBorrowingsPIKPercent;
        private bool _portfolioCompanyHadDefaultFlag;
        private bool _portfolioCompanyHasBridgeLoans;
        /// <summary>
        /// The array fields default to null, not to empty arrays, so readers must test for null
        /// before iterating.
        /// </summary>
        private PrivateEquityFinancingLoan[] _financingLoans;
        private bool _doesControlFinancialIndustryPortfolioCompanies;
        private PrivateEquityFinancingCompany[] _financingCompanies;
        private InvestmentIndustries[] _investmentIndustries;
        private InvestmentRegions[] _investmentRegions;
        private InvestmentCountries[] _investmentCountries;
        /// <summary>
        /// Nullable, so null means no invested amount was given.
        /// </summary>
        private long? _portfolioCompanyInvestedAmount;

        /// <summary>
        /// Leaves every field at its default: false for flags, 0 for numbers and null for arrays
        /// and nullable values.
        /// </summary>
        public PrivateEquityFund() { }

        public PrivateEquityFund(Fund fund) : base(fund) { }

        public bool IsObligatedToPortfolioCompany
        {
            get { return _isObligatedToPortfolioCompany; }
            set { _isObligatedToPortfolioCompany = value; }
        }

        public ulong? ObligatedTotalValue
        {
            get { return _obligatedTotalValue; }
            set { _obligatedTotalValue = value; }
        }

        public decimal PortfolioCompanyDebtToEquityRatioAverage
        {
            get { return _portfolioCompanyDebtToEquityRatioAverage; }
            set { _portfolioCompanyDebtToEquityRatioAverage = value; }
        }

        public decimal PortfolioCompanyDebtToEquityRatioHighest
        {
            get { return _portfolioCompanyDebtToEquityRatioHighest; }
            set { _portfolioCompanyDebtToEquityRatioHighest = value; }
        }

        public decimal PortfolioCompanyDebtToEquityRatioLowest
        {
            get { return _portfolioCompanyDebtToEquityRatioLowest; }
            set { _portfolioCompanyDebtToEquityRatioLowest = value; }
        }

        public decimal PortfolioCompanyAggregateGrossAssetValue
        {
            get { return _portfolioCompanyAggregateGrossAssetValue; }
            set { _portfolioCompanyAggregateGrossAssetValue = value; }
        }

        public decimal PortfolioCompanyAggregateBorrowingsCurrent
        {
            get { return _portfolioCompanyAggregateBorrowingsCurrent; }
            set { _portfolioCompanyAggregateBorrowingsCurrent = value; }
        }

        public decimal PortfolioCompanyAggregateBorrowingsLongTerm
        {
            get { return _portfolioCompanyAggregateBorrowingsLongTerm; }
            set { _portfolioCompanyAggregateBorrowingsLongTerm = value; }
        }

        public byte PortfolioCompanyAggregateBorrowingsPIKPercent
        {
            get { return _portfolioCompanyAggregateBorrowingsPIKPercent; }
            set { _portfolioCompanyAggregateBorrowingsPIKPercent = value; }
        }

        public bool PortfolioCompanyHadDefaultFlag
        {
            get { return _portfolioCompanyHadDefaultFlag; }
            set { _portfolioCompanyHadDefaultFlag = value; }
        }

        public bool PortfolioCompanyHasBridgeLoans
        {
            get { return _portfolioCompanyHasBridgeLoans; }
            set { _portfolioCompanyHasBridgeLoans = value; }
        }

        /// <summary>
        /// The setter stores the array reference it is given, so later changes to that array's
        /// elements show through this property.
        /// </summary>
        public PrivateEquityFinancingLoan[] FinancingLoans
        {
            get { return _financingLoans; }
            set { _financingLoans = value; }
        }

        public bool DoesControlFinancialIndustryPortfolioCompanies
        {
            get { return _doesControlFinancialIndustryPortfolioCompanies; }
            set { _doesControlFinancialIndustryPortfolioCompanies = value; }
        }

        public PrivateEquityFinancingCompany[] FinancingCompanies
        {
            get { return _financingCompanies; }
            set { _financingCompanies = value; }
        }

        public InvestmentIndustries[] InvestmentIndustries
        {
            get { return _investmentIndustries; }
            set { _investmentIndustries = value; }
        }

        public InvestmentRegions[] InvestmentRegions
        {
            get { return _investmentRegions; }
            set { _investmentRegions = value; }
        }

        public InvestmentCountries[] InvestmentCountries
        {
            get { return _investmentCountries; }
            set { _investmentCountries = value; }
        }

        public long? PortfolioCompanyInvestedAmount
        {
            get { return _portfolioCompanyInvestedAmount; }
            set { _portfolioCompanyInvestedAmount = value; }
        }

    }
}
