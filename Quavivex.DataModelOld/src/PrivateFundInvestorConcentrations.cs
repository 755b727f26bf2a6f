/*
 * Records what share of a private fund is beneficially owned by its top five holders, by US and
 * non-US persons, and by each of thirteen investor categories, across fifteen byte fields. Each
 * property reads or writes its field with no clamping, so a value such as 150 is accepted, and
 * none of the values are summed or compared with one another. An unset share reads as 0.
 */
using System;

namespace Quavivex.DataModelOld
{
    [Serializable]
    public class PrivateFundInvestorConcentrations
    {
        /// <summary>
        /// With no access modifier these fields are private, and as byte each holds only whole
        /// numbers from 0 to 255.
        /// </summary>
        byte _beneficiallyOwnedByTop5Percent;
        /// <summary>
        /// The US and non-US shares are separate fields, and nothing makes them add up to 100.
        /// </summary>
        byte _beneficiallyOwnedByUSPersonsPercent;
        byte _beneficiallyOwnedByNonUSPersonsPercent;
        /// <summary>
        /// The categories from broker-dealers through others form a breakdown of the fund, and
        /// their total is never checked against 100.
        /// </summary>
        byte _beneficiallyOwnedByBrokerDealersPercent;
        byte _beneficiallyOwnedByInsuranceCompaniesPercent;
        byte _beneficiallyOwnedByInvestmentCompaniesPercent;
        byte _beneficiallyOwnedByPrivateFundsPercent;
        byte _beneficiallyOwnedByNonProfitsPercent;
        byte _beneficiallyOwnedByPensionPlansPercent;
        byte _beneficiallyOwnedByBankingInstitutionsPercent;
        byte _beneficiallyOwnedByGovernmentEntitiesPercent;
        byte _beneficiallyOwnedByGovernmentPensionsPercent;
        byte _beneficiallyOwnedByForeignInstitutionsPercent;
        byte _beneficiallyOwnedByNonUSIntermediariesPercent;
        byte _beneficiallyOwnedByOthersPercent;

        /// <summary>
        /// The top-five share stands apart from the category breakdown, and no check relates it to
        /// the other fields.
        /// </summary>
        public byte BeneficiallyOwnedByTop5Percent
        {
            get { return _beneficiallyOwnedByTop5Percent; }
            set { _beneficiallyOwnedByTop5Percent = value; }
        }
        public byte BeneficiallyOwnedByUSPersonsPercent
        {
            get { return _beneficiallyOwnedByUSPersonsPercent; }
            set { _beneficiallyOwnedByUSPersonsPercent = value; }
        }
        public byte BeneficiallyOwnedByNonUSPersonsPercent
        {
            get { return _beneficiallyOwnedByNonUSPersonsPercent; }
            set { _beneficiallyOwnedByNonUSPersonsPercent = value; }
        }
        public byte BeneficiallyOwnedByBrokerDealersPercent
        {
            get { return _beneficiallyOwnedByBrokerDealersPercent; }
            set { _beneficiallyOwnedByBrokerDealersPercent = value; }
        }
        public byte BeneficiallyOwnedByInsuranceCompaniesPercent
        {
            get { return _beneficiallyOwnedByInsuranceCompaniesPercent; }
            set { _beneficiallyOwnedByInsuranceCompaniesPercent = value; }
        }
        public byte BeneficiallyOwnedByInvestmentCompaniesPercent
        {
            get { return _beneficiallyOwnedByInvestmentCompaniesPercent; }
            set { _beneficiallyOwnedByInvestmentCompaniesPercent = value; }
        }
        public byte BeneficiallyOwnedByPrivateFundsPercent
        {
            get { return _beneficiallyOwnedByPrivateFundsPercent; }
            set { _beneficiallyOwnedByPrivateFundsPercent = value; }
        }
        public byte BeneficiallyOwnedByNonProfitsPercent
        {
            get { return _beneficiallyOwnedByNonProfitsPercent; }
            set { _beneficiallyOwnedByNonProfitsPercent = value; }
        }
        public byte BeneficiallyOwnedByPensionPlansPercent
        {
            get { return _beneficiallyOwnedByPensionPlansPercent; }
            set { _beneficiallyOwnedByPensionPlansPercent = value; }
        }
        public byte BeneficiallyOwnedByBankingInstitutionsPercent
        {
            get { return _beneficiallyOwnedByBankingInstitutionsPercent; }
            set { _beneficiallyOwnedByBankingInstitutionsPercent = value; }
        }
        public byte BeneficiallyOwnedByGovernmentEntitiesPercent
        {
            get { return _beneficiallyOwnedByGovernmentEntitiesPercent; }
            set { _beneficiallyOwnedByGovernmentEntitiesPercent = value; }
        }
        public byte BeneficiallyOwnedByGovernmentPensionsPercent
        {
            get { return _beneficiallyOwnedByGovernmentPensionsPercent; }
            set { _beneficiallyOwnedByGovernmentPensionsPercent = value; }
        }
        public byte BeneficiallyOwnedByForeignInstitutionsPercent
        {
            get { return _beneficiallyOwnedByForeignInstitutionsPercent; }
            set { _beneficiallyOwnedByForeignInstitutionsPercent = value; }
        }
        public byte BeneficiallyOwnedByNonUSIntermediariesPercent
        {
            get { return _beneficiallyOwnedByNonUSIntermediariesPercent; }
            set { _beneficiallyOwnedByNonUSIntermediariesPercent = value; }
        }
        /// <summary>
        /// Others is an ordinary field like the rest; it is never derived as whatever remains after
        /// the other categories.
        /// </summary>
        public byte BeneficiallyOwnedByOthersPercent
        {
            get { return _beneficiallyOwnedByOthersPercent; }
            set { _beneficiallyOwnedByOthersPercent = value; }
        }

    }
}
