/*
 * Defines the fund types as shared static instances, each with a Form PF code, an AIFMD code or
 * both, and lists them per regime. FormPFPrivateFundTypes and AIFMDFundTypes give the choices for
 * each regime. AllFundTypes is the array Initialize searches when it copies an entry's name, codes
 * and id into the current object. Equality and hashing compare the name and both codes, so Id
 * takes no part.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class FundType : DataModelDictionaryBase
    {
        /// <summary>
        /// HedgeFund, PrivateEquityFund and RealEstateFund are the only entries that carry both
        /// codes, and the only ones listed in both regime arrays.
        /// </summary>
        public static readonly FundType HedgeFund = new FundType
        {
            Name = "Hedge Fund",
            FormPFId = "HEDGE",
            AIFMDId = "HFND",
            Id = 1
        };

        public static readonly FundType LiquidityFund = new FundType
        {
            Name = "Liquidity Fund",
            FormPFId = "LIQUIDITY",
            Id = 2
        };

        public static readonly FundType PrivateEquityFund = new FundType
        {
            Name = "Private Equity Fund",
            FormPFId = "PRIVATE",
            AIFMDId = "PEQF",
            Id = 3
        };

        public static readonly FundType RealEstateFund = new FundType
        {
            Name = "Real Estate Fund",
            FormPFId = "REALESTATE",
            AIFMDId = "REST",
            Id = 4
        };

        public static readonly FundType SecuritizedAssetFund = new FundType
        {
            Name = "Securitized Asset Fund",
            FormPFId = "SECUREASSET",
            Id = 5
        };

        public static readonly FundType VentureCapitalFund = new FundType
        {
            Name = "Venture Capital Fund",
            FormPFId = "VC",
            Id = 6
        };

        public static readonly FundType OtherPrivateFund = new FundType
        {
            Name = "Other Private Fund",
            FormPFId = "OTHER",
            Id = 7
        };

        public static readonly FundType OtherNonPrivateFund = new FundType
        {
            Name = "Other Non Private Fund",
            FormPFId = "NONPRIVATE",
            Id = 8
        };

        /// <summary>
        /// From here on the entries have no Form PF code, so FormPFId stays null.
        /// </summary>
        public static readonly FundType FundOfFunds = new FundType
        {
            Name = "Fund of Funds",
            AIFMDId = "FOFS",
            Id = 9
        };

        public static readonly FundType OtherFund = new FundType
        {
            Name = "Other Fund",
            AIFMDId = "OTHR",
            Id = 10
        };

        public static readonly FundType None = new FundType
        {
            Name = "None",
            AIFMDId = "NONE",
            Id = 11
        };

        /// <summary>
        /// Leaves out OtherNonPrivateFund and the AIFMD-only entries.
        /// </summary>
        public static FundType[] FormPFPrivateFundTypes = new[]
        {
            HedgeFund,
            LiquidityFund,
            PrivateEquityFund,
            RealEstateFund,
            SecuritizedAssetFund,
            VentureCapitalFund,
            OtherPrivateFund
        };

        public static FundType[] AIFMDFundTypes = new[]
        {
            HedgeFund,
            PrivateEquityFund,
            RealEstateFund,
            FundOfFunds,
            OtherFund,
            None
        };

        /// <summary>
        /// Covers every entry, and some appear twice. FirstOrDefault stops at the first Id match,
        /// so Initialize(3) always copies PrivateEquityFund from its first position.
        /// </summary>
        public static FundType[] AllFundTypes = new[]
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

        public string FormPFId { get; set; }
        public string AIFMDId { get; set; }

        /// <summary>
        /// An unknown id, such as 0 or 12, returns before any assignment and leaves the object
        /// unchanged.
        /// </summary>
        public override void Initialize(int id)
        {
            var item = AllFundTypes
                .FirstOrDefault(x => x.Id == id);

            if (item == null)
                return;

            Name = item.Name;
            FormPFId = item.FormPFId;
            AIFMDId = item.AIFMDId;
            Id = item.Id;
        }

        /// <summary>
        /// string.Equals treats two nulls as equal, so entries that both lack a code still compare
        /// on the remaining fields.
        /// </summary>
        protected bool Equals(FundType other)
        {
            return string.Equals(Name, other.Name) && string.Equals(FormPFId, other.FormPFId) && string.Equals(AIFMDId, other.AIFMDId);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((FundType) obj);
        }

        /// <summary>
        /// Uses the same scheme as the other dictionaries: the name, then the Form PF code, then
        /// the AIFMD code, multiplying by 397 before each XOR. Unchecked lets the value wrap
        /// instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (FormPFId != null ? FormPFId.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (AIFMDId != null ? AIFMDId.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
