/*
 * Keeps the nine manager reporting codes in a static table and fills an instance from it by Id in
 * Initialize. In every entry the AIFMDId equals the Id. Equality and the hash code depend on
 * AIFMDId alone, so Name and Id play no part: two instances with the same AIFMDId compare equal
 * and share a hash bucket.
 */
namespace Quavivex.DataModelOld.Dictionaries
{
    using System;
    using System.Linq;

    /// <summary>
    /// The aifm reporting code.
    /// </summary>
    [Serializable]
    public class AIFMReportingCode : DataModelDictionaryBase
    {
        /// <summary>
        /// The aifm reporting codes.
        /// </summary>
        public static AIFMReportingCode[] AIFMReportingCodes = {
                                                                 new AIFMReportingCode { Name = "Registered AIFM", AIFMDId = 1, Id = 1 },
                                                                 new AIFMReportingCode { Name = "Authorised AIFM (opt-in)", AIFMDId = 2, Id = 2 },  
                                                                 new AIFMReportingCode { Name = "Authorised AIFM with only unleveraged AIFs investing in non-listed companies and issuers in order to acquire control", AIFMDId = 3, Id = 3 },
                                                                 new AIFMReportingCode { Name = "Authorised AIFM with half yearly obligation", AIFMDId = 4, Id = 4 }, 
                                                                 new AIFMReportingCode { Name = "Authorised AIFM with quarterly obligation", AIFMDId = 5, Id = 5 },
                                                                 new AIFMReportingCode { Name = "Non-EU AIFM under Private Placement Regime with annual obligation", AIFMDId = 6, Id = 6 },
                                                                 new AIFMReportingCode { Name = "Non-EU AIFM under Private Placement Regime with only unleveraged AIFs investing in non-listed companies and issuers in order to acquire control", AIFMDId = 7, Id = 7 },
                                                                 new AIFMReportingCode { Name = "Non-EU AIFM under Private Placement Regime with half yearly obligation", AIFMDId = 8, Id = 8 }, 
                                                                 new AIFMReportingCode { Name = "Non-EU AIFM under Private Placement Regime with quarterly obligation", AIFMDId = 9, Id = 9 }
                                                               };

        /// <summary>
        /// Gets or sets the aifmd id.
        /// </summary>
        public int AIFMDId { get; set; }

        /// <inheritdoc />
        public override void Initialize(int id)
        {
            // Searches the static table front to back. For example, Initialize(5) finds the entry
            // for the quarterly obligation and copies Id 5, that name and AIFMDId 5. Ids below 1
            // or above 9 match nothing.
            var item = AIFMReportingCodes.FirstOrDefault(x => x.Id == id);
            if (item == null)
            {
                // No match returns before any assignment, so the instance keeps whatever values it
                // had.
                return;
            }

            this.Id = item.Id;
            this.Name = item.Name;
            this.AIFMDId = item.AIFMDId;
        }

        /// <inheritdoc />
        protected bool Equals(AIFMReportingCode other)
        {
            // Only reached from Equals(object) after the null and type checks, so other is never
            // null here.
            return this.AIFMDId == other.AIFMDId;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Compares exact runtime types rather than using is, so a derived instance never
            // equals a base one, which keeps Equals symmetric.
            if (obj.GetType() != this.GetType())
            {
                return false;
            }

            return this.Equals((AIFMReportingCode)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // Returning AIFMDId itself stays consistent with Equals, which compares only that
            // field.
            return this.AIFMDId;
        }
    }
}
