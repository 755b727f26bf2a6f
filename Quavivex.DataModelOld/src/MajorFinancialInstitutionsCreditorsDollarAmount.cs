/*
 * Serializable pair of one major financial institution creditor and its dollar amount, held as
 * decimal.
 */
namespace Quavivex.DataModelOld
{
    using System;
    using Quavivex.DataModelOld.Dictionaries;

    [Serializable]
    public class MajorFinancialInstitutionsCreditorsDollarAmount
    {
        public MajorFinancialInstitution MajorFinancialInstitution { get; set; }
        public decimal DollarAmount { get; set; }
    }
}
