using System;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataModel
{
    #region PrivateEquityFinancingCompany

    /// <summary>
    /// Defines the <see cref="PrivateEquityFinancingCompany" />.
    /// </summary>
    [Serializable]
    public  class PrivateEquityFinancingCompany
    {
        #region Properties

        /// <summary>
        /// Gets or sets the LegalName.
        /// </summary>
        public string LegalName { get; set; }

        /// <summary>
        /// Gets or sets the Street1Address.
        /// </summary>
        public string Street1Address { get; set; }

        /// <summary>
        /// Gets or sets the Street2Address.
        /// </summary>
        public string Street2Address { get; set; }

        /// <summary>
        /// Gets or sets the City.
        /// </summary>
        public string City { get; set; }

        /// <summary>
        /// Gets or sets the State.
        /// </summary>
        public USState State { get; set; }

        /// <summary>
        /// Gets or sets the Country.
        /// </summary>
        public Country Country { get; set; }

        /// <summary>
        /// Gets or sets the PostalCode.
        /// </summary>
        public string PostalCode { get; set; }

        /// <summary>
        /// Gets or sets the NAICIndustry.
        /// </summary>
        public NAICIndustryClassification NAICIndustry { get; set; }

        /// <summary>
        /// Gets or sets the LEI.
        /// </summary>
        public string LEI { get; set; }

        /// <summary>
        /// Gets or sets PortfolioCompanyDebtToEquityRatio.
        /// </summary>
        public decimal PortfolioCompanyDebtToEquityRatio { get; set; }

        /// <summary>
        /// Gets or sets PortfolioCompanyGrossAssetValue.
        /// </summary>
        public long PortfolioCompanyGrossAssetValue { get; set; }

        /// <summary>
        /// Gets or sets PortfolioCompanyGrossAssetValueInvestedPercent.
        /// </summary>
        public byte PortfolioCompanyGrossAssetValueInvestedPercent { get; set; }

        /// <summary>
        /// Gets or sets PortfolioCompanyBeneficiallyOwned.
        /// </summary>
        public byte PortfolioCompanyBeneficiallyOwned { get; set; }

        #endregion
    }

    #endregion
}
