using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    #region PrivateEquityFund

    /// <summary>
    /// Defines the <see cref="PrivateEquityFund" />.
    /// </summary>
    [Serializable]
    public  class PrivateEquityFund : PrivateFund
    {
        #region Constructor

        /// <summary>
        /// Does not create FinancingLoans, FinancingCompanies, or the investment arrays; they stay
        /// null until assigned.
        /// </summary>
        public PrivateEquityFund()
        {
            
        }

        /// <summary>
        /// Copies only the Fund identity fields; all private equity data starts at its defaults.
        /// </summary>
        public PrivateEquityFund(Fund fund): base(fund)
        {
        }
        #endregion
        /// <summary>
        /// Gets or sets IsObligatedToPortfolioCompany.
        /// </summary>
        public bool IsObligatedToPortfolioCompany { get; set; }

        /// <summary>
        /// Gets or sets ObligatedTotalValue.
        /// </summary>
        public ulong? ObligatedTotalValue { get; set; }

        /// <summary>
        /// Gets or sets PortfolioCompanyDebtToEquityRatioAverage.
        /// </summary>
        public decimal PortfolioCompanyDebtToEquityRatioAverage { get; set; }

        /// <summary>
        /// Gets or sets PortfolioCompanyDebtToEquityRatioHighest.
        /// </summary>
        public decimal PortfolioCompanyDebtToEquityRatioHighest { get; set; }

        /// <summary>
        /// Gets or sets PortfolioCompanyDebtToEquityRatioLowest.
        /// </summary>
        public decimal PortfolioCompanyDebtToEquityRatioLowest { get; set; }

        /// <summary>
        /// Gets or sets PortfolioCompanyAggregateGrossAssetValue.
        /// </summary>
        public decimal PortfolioCompanyAggregateGrossAssetValue { get; set; }

        /// <summary>
        /// Gets or sets PortfolioCompanyAggregateBorrowingsCurrent.
        /// </summary>
        public decimal PortfolioCompanyAggregateBorrowingsCurrent { get; set; }

        /// <summary>
        /// Gets or sets PortfolioCompanyAggregateBorrowingsLongTerm.
        /// </summary>
        public decimal PortfolioCompanyAggregateBorrowingsLongTerm { get; set; }

        /// <summary>
        /// Gets or sets PortfolioCompanyAggregateBorrowingsPIKPercent.
        /// </summary>
        public byte PortfolioCompanyAggregateBorrowingsPIKPercent { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether PortfolioCompanyHadDefaultFlag.
        /// </summary>
        public bool PortfolioCompanyHadDefaultFlag { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether PortfolioCompanyHasBridgeLoans.
        /// </summary>
        public bool PortfolioCompanyHasBridgeLoans { get; set; }

        /// <summary>
        /// Gets or sets FinancingLoans.
        /// </summary>
        public PrivateEquityFinancingLoan[] FinancingLoans { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether DoesControlFinancialIndustryPortfolioCompanies.
        /// </summary>
        public bool DoesControlFinancialIndustryPortfolioCompanies { get; set; }

        /// <summary>
        /// Gets or sets FinancingCompanies.
        /// </summary>
        public PrivateEquityFinancingCompany[] FinancingCompanies { get; set; }
        /// <summary>Gets or sets the InvestmentIndustries.
        /// 
        /// </summary>
        public InvestmentIndustries[] InvestmentIndustries { get; set; }
        /// <summary>Gets or sets the InvestmentRegions.
        /// 
        /// </summary>
        public InvestmentRegions[] InvestmentRegions { get; set; }
        /// <summary>Gets or sets the InvestmentCountries.
        /// 
        /// </summary>
        public InvestmentCountries[] InvestmentCountries { get; set; }
        /// <summary>Gets or sets the PortfolioCompanyInvestedAmount.
        /// 
        /// </summary>
        public long? PortfolioCompanyInvestedAmount { get; set; }
    }

    #endregion
}
