/*
 * Fund types shared by the FormPF and AIFMD reports; an entry may carry a FormPF code, an AIFMD
 * code or both. Three static lists group them: one for each report and AllFundTypes, which
 * Initialize searches to copy an entry onto an instance by id. Equality and hashing use the name
 * and both codes, never the Id.
 */
using System;
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
    /// <summary>
    /// concurrent with form and aifmd fundtype descriptions
    /// </summary>
    [Serializable]
    public class FundType : DataModelDictionaryBase
    {
        // ReSharper disable once InconsistentNaming
        public static readonly FundType HedgeFund = new FundType() { Name = "Hedge Fund", FormPFId = "HEDGE", AIFMDId = "HFND", Id = 1 };
        /// <summary>
        /// LiquidityFund and the FormPF-only types below leave AIFMDId null.
        /// </summary>
        public static readonly FundType LiquidityFund = new FundType() { Name = "Liquidity Fund", FormPFId = "LIQUIDITY", Id = 2 };
        // ReSharper disable once InconsistentNaming
        public static readonly FundType PrivateEquityFund = new FundType() { Name = "Private Equity Fund", FormPFId = "PRIVATE", AIFMDId = "PEQF", Id = 3 };
        // ReSharper disable once InconsistentNaming
        public static readonly FundType RealEstateFund = new FundType() { Name = "Real Estate Fund", FormPFId = "REALESTATE", AIFMDId = "REST", Id = 4 };
        // ReSharper disable once InconsistentNaming
        public static readonly FundType SecuritizedAssetFund = new FundType() { Name = "Securitized Asset Fund", FormPFId = "SECUREASSET", Id = 5 };
        public static readonly FundType VentureCapitalFund = new FundType() { Name = "Venture Capital Fund", FormPFId = "VC", Id = 6 };
        public static readonly FundType OtherPrivateFund = new FundType() { Name = "Other Private Fund", FormPFId = "OTHER", Id = 7 };
        /// <summary>
        /// OtherNonPrivateFund is in AllFundTypes but not in FormPFPrivateFundTypes.
        /// </summary>
        public static readonly FundType OtherNonPrivateFund = new FundType() { Name = "Other Non Private Fund", FormPFId = "NONPRIVATE", Id = 8 };//Form PF Other
        // ReSharper disable once InconsistentNaming
        public static readonly FundType FundOfFunds = new FundType() { Name = "Fund of Funds", AIFMDId = "FOFS", Id = 9 };
        public static readonly FundType OtherFund = new FundType() { Name = "Other Fund", AIFMDId = "OTHR", Id = 10 };
        public static readonly FundType None = new FundType() { Name = "None", AIFMDId = "NONE", Id = 11 };

        /// <summary>
        /// FormPF private fund list, ids 1 to 7 in order.
        /// </summary>
        public static FundType[] FormPFPrivateFundTypes = new FundType[]
            {
                HedgeFund,
                LiquidityFund,
                PrivateEquityFund,
                RealEstateFund,
                SecuritizedAssetFund,
                VentureCapitalFund,
                OtherPrivateFund

            };

        /// <summary>
        /// HedgeFund, PrivateEquityFund and RealEstateFund appear in both report lists as the same
        /// objects.
        /// </summary>
        public static FundType[] AIFMDFundTypes = new FundType[]
            {
                HedgeFund,
                PrivateEquityFund,
                RealEstateFund,
                FundOfFunds,
                OtherFund,
                None
            };

        /// <summary>
        /// Holds all eleven entries; the three types shared by both reports appear twice, but
        /// FirstOrDefault stops at the first occurrence, which is the same object, so lookups give
        /// the same result.
        /// </summary>
        public static FundType[] AllFundTypes = new FundType[]
            {
                HedgeFund,
                LiquidityFund,
                PrivateEquityFund,
                RealEstateFund,
                SecuritizedAssetFund,
                VentureCapitalFund,
                OtherPrivateFund,
                OtherNonPrivateFund,
                HedgeFund,
                PrivateEquityFund,
                RealEstateFund,
                FundOfFunds,
                OtherFund,
                None
            };

        private string _formPFId;
        public string FormPFId { get { return _formPFId; } set { _formPFId = value; } }

        private string _aifmdId;
        public string AIFMDId { get { return _aifmdId; } set { _aifmdId = value; } }

        public override void Initialize(int id)
        {
            FundType ft;
            // For example, id 9 is matched at the twelfth element, FundOfFunds, while id 0 or 12
            // matches nothing and the instance keeps its values.
            ft = AllFundTypes.FirstOrDefault(x => x.Id == id);
            if (ft == null)
                return;

            Name = ft.Name;
            FormPFId = ft.FormPFId;
            AIFMDId = ft.AIFMDId;
            Id = ft.Id;
        }

        protected bool Equals(FundType other)
        {
            // A null code matches only a null, so a FormPF-only entry never equals an AIFMD-only
            // one with the same name.
            return String.Equals(Name, other.Name) && String.Equals(FormPFId, other.FormPFId) && String.Equals(AIFMDId, other.AIFMDId);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((FundType)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Each step multiplies by 397 and XORs the next field's hash, using 0 for a null;
                // unchecked lets the product wrap on overflow instead of throwing.
                int hashCode = (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (FormPFId != null ? FormPFId.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (AIFMDId != null ? AIFMDId.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
