/*
 * Defines three fixed relevance values, each with a display name, a FormPFId code and an Id.
 * Initialize fills an instance from the fixed value whose Id matches. Equality and hashing compare
 * Name and FormPFId only.
 */
using System;
using System.Linq;

namespace Quavivex.DataModel.Dictionaries
{
    /// <summary>
    ///     Содержит значения для поля DS_MARKET_FACTOR.RLVNC_CD (подобно RK_MARKET_FACTOR_RELEVANCE - для реликт модели), а
    ///     еще - соответствие формат -2
    /// </summary>
    [Serializable]
    public class MarketFactorRelevance : DataModelDictionaryBase
    {
        /// <summary>
        ///     Не релевантен
        /// </summary>
        public static readonly MarketFactorRelevance NotRelevant = new MarketFactorRelevance
                                                                   {
                                                                       Name = "Not Relevant",
                                                                       FormPFId = "NOT_RLVNT",
                                                                       Id = 1
                                                                   };

        /// <summary>
        ///     Релевантен/ не тестировался формально
        /// </summary>
        public static readonly MarketFactorRelevance RelevantNotFormallyTested = new MarketFactorRelevance
                                                                                 {
                                                                                     Name =
                                                                                         "Relevant/ Not Formally Tested",
                                                                                     FormPFId = "RLVNT_NOT_TSTD",
                                                                                     Id = 2
                                                                                 };

        /// <summary>
        ///     Релевантен/ формально тестировался
        /// </summary>
        public static readonly MarketFactorRelevance RelevantFormallyTested = new MarketFactorRelevance
                                                                              {
                                                                                  Name = "Relevant/Formally Tested",
                                                                                  FormPFId = "RLVNT_TSTD",
                                                                                  Id = 3
                                                                              };

        /// <summary>
        ///     Все значения
        /// </summary>
        public static readonly MarketFactorRelevance[] Relevances = new[]
                                                                    {
                                                                        NotRelevant,
                                                                        RelevantFormallyTested,
                                                                        RelevantNotFormallyTested
                                                                    };

        /// <summary>
        /// Holds the code paired with each relevance value; Initialize sets it from the matching
        /// fixed value.
        /// </summary>
        public string FormPFId { get; set; }

        /// <summary>
        /// Initialize(3), for example, sets Name to "Relevant/Formally Tested", FormPFId to
        /// "RLVNT_TSTD" and Id to 3.
        /// </summary>
        public override void Initialize(int id)
        {
            var r = Relevances.FirstOrDefault(x => x.Id == id);
            // An Id with no match, such as 0 or 4, returns without changing any field and without
            // throwing.
            if (r == null) return;

            Name = r.Name;
            FormPFId = r.FormPFId;
            Id = r.Id;
        }

        /// <summary>
        /// Id is not compared, so two objects with the same Name and FormPFId but different Ids
        /// count as equal; string.Equals also treats two nulls as equal.
        /// </summary>
        protected bool Equals(MarketFactorRelevance other)
        {
            return string.Equals(Name, other.Name) && string.Equals(FormPFId, other.FormPFId);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The runtime types must match exactly, so an instance of a derived class never equals
            // a base-class instance with the same fields.
            if (obj.GetType() != GetType()) return false;
            return Equals((MarketFactorRelevance) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Uses the same two fields as Equals, so equal objects get equal hashes. A null
                // field adds 0. The unchecked block lets the multiply by 397 wrap on overflow
                // instead of throwing.
                return ((Name != null ? Name.GetHashCode() : 0) * 397) ^ (FormPFId != null ? FormPFId.GetHashCode() : 0);
            }
        }
    }
}
