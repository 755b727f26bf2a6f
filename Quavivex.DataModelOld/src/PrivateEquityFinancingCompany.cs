using System;
using Quavivex.DataModelOld.Dictionaries;

namespace Quavivex.DataModelOld
{
    /// <summary>
    /// One portfolio company reported by a private equity fund; fields are stored as given, with no
    /// checks.
    /// </summary>
    [Serializable]
    public class PrivateEquityFinancingCompany
    {
        private String _legalName;
        private String _street1Address;
        private String _street2Address;
        private String _city;
        /// <summary>
        /// Typed as USState while Country is separate, so a non-US company still carries a State
        /// value, the enum default when unset.
        /// </summary>
        private USState _state;
        private Country _country;
        private String _postalCode;
        private NAICIndustryClassification _naicIndustry;
        private String _LEI;
        /// <summary>
        /// A decimal ratio, such as 1.5 for debt of 150 against equity of 100.
        /// </summary>
        private decimal _portfolioCompanyDebtToEquityRatio;
        /// <summary>
        /// Signed long, so a negative gross asset value is accepted.
        /// </summary>
        private long _portfolioCompanyGrossAssetValue;
        /// <summary>
        /// A byte, so percentages range 0 to 255; values above 100 are not rejected here.
        /// </summary>
        private byte _portfolioCompanyGrossAssetValueInvestedPercent;
        /// <summary>
        /// Also a byte percentage with the same 0 to 255 range, so a cast from a larger number
        /// above 255 wraps.
        /// </summary>
        private byte _portfolioCompanyBeneficiallyOwned;

        /// <summary>
        /// The legal name of the portfolio company (2100-E unadjusted fund info)
        /// </summary>
        public String LegalName
        {
            get { return _legalName; }
            set { _legalName = value; }
        }

        /// <summary>
        /// The street 1 address of the company (2100-E unadjusted fund info)
        /// </summary>
        public String Street1Address
        {
            get { return _street1Address; }
            set { _street1Address = value; }
        }

        /// <summary>
        /// The street 2 address of the company (2100-E unadjusted fund info)
        /// </summary>
        public String Street2Address
        {
            get { return _street2Address; }
            set { _street2Address = value; }
        }

        /// <summary>
        /// The city of the company (2100-E unadjusted fund info)
        /// </summary>
        public String City
        {
            get { return _city; }
            set { _city = value; }
        }

        /// <summary>
        /// The state of the company (2100-E unadjusted fund info)
        /// </summary>
        public USState State
        {
            get { return _state; }
            set { _state = value; }
        }

        /// <summary>
        /// The country of the company (2100-E unadjusted fund info)
        /// </summary>
        public Country Country
        {
            get { return _country; }
            set { _country = value; }
        }

        /// <summary>
        /// The postal code of the company (2100-E unadjusted fund info)
        /// </summary>
        public String PostalCode
        {
            get { return _postalCode; }
            set { _postalCode = value; }
        }

        /// <summary>
        /// The NAIC industry classification of the company.  (2100-E unadjusted fund info)
        /// </summary>
        public NAICIndustryClassification NAICIndustry
        {
            get { return _naicIndustry; }
            set { _naicIndustry = value; }
        }

        /// <summary>
        /// The Legal Entity Identifier of the company.  (2100-E unadjusted fund info)
        /// </summary>
        public String LEI
        {
            get { return _LEI; }
            set { _LEI = value; }
        }

        /// <summary>
        /// The debt to equity ratio of the company.  (2100-E unadjusted fund info)
        /// </summary>
        public decimal PortfolioCompanyDebtToEquityRatio
        {
            get { return _portfolioCompanyDebtToEquityRatio; }
            set { _portfolioCompanyDebtToEquityRatio = value; }
        }

        /// <summary>
        /// The gross asset value of the company.  (2100-E unadjusted fund info)
        /// </summary>
        public long PortfolioCompanyGrossAssetValue
        {
            get { return _portfolioCompanyGrossAssetValue; }
            set { _portfolioCompanyGrossAssetValue = value; }
        }

        /// <summary>
        /// The gross asset value invested of the company.  (2100-E unadjusted fund info)
        /// </summary>
        public byte PortfolioCompanyGrossAssetValueInvestedPercent
        {
            get { return _portfolioCompanyGrossAssetValueInvestedPercent; }
            set { _portfolioCompanyGrossAssetValueInvestedPercent = value; }
        }

        /// <summary>
        /// The percentage of the company that is beneficially owned.  
        /// (2100-E unadjusted fund info)
        /// </summary>
        public byte PortfolioCompanyBeneficiallyOwned
        {
            get { return _portfolioCompanyBeneficiallyOwned; }
            set { _portfolioCompanyBeneficiallyOwned = value; }
        }

    }
}
