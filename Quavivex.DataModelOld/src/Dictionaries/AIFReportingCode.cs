/*
 * Holds the 45 fund reporting codes in a static table, each with a description, an AIFMDId and an
 * AIFMDContentTypeId, and copies one entry into an instance by Id through Initialize. Ids and
 * AIFMDIds run from 1 to 45 in table order and agree in every entry. Equality and hashing look
 * only at AIFMDId, so instances that compare equal may differ in Name and AIFMDContentTypeId. The
 * content type id travels with the entry but takes no part in lookup or comparison.
 */
namespace Quavivex.DataModelOld.Dictionaries
{
    using System;
    using System.Linq;

    /// <summary>
    /// The aif reporting code.
    /// </summary>
    [Serializable]
    public class AIFReportingCode : DataModelDictionaryBase
    {
        /// <summary>
        /// The aif reporting codes.
        /// </summary>
        public static AIFReportingCode[] AIFReportingCodes = {
        new AIFReportingCode { Name = "AIF (of an Registered AIFM)", AIFMDId = 1, Id = 1, AIFMDContentTypeId = 3 },
        new AIFReportingCode { Name = "Leveraged EU AIF (of an opt-in AIFM)", AIFMDId = 2, Id = 2, AIFMDContentTypeId = 4 },
        new AIFReportingCode { Name = "Leveraged non EU AIF (of an opt-in AIFM) marketed in the Union", AIFMDId = 3, Id = 3, AIFMDContentTypeId = 4 }, 
        new AIFReportingCode { Name = "Leveraged non EU AIF (of an opt-in AIFM), not marketed in the Union", AIFMDId = 4, Id = 4, AIFMDContentTypeId = 5 }, 
        new AIFReportingCode { Name = "Unleveraged EU AIF (of an opt-in AIFM)", AIFMDId = 5, Id = 5, AIFMDContentTypeId = 2  }, 
        new AIFReportingCode { Name = "Unleveraged non EU AIF (of an opt-in AIFM) marketed in the Union", AIFMDId = 6, Id = 6, AIFMDContentTypeId = 2 }, 
        new AIFReportingCode { Name = "Unleveraged non EU AIF (of an opt-in AIFM), not marketed in the Union", AIFMDId = 7, Id = 7, AIFMDContentTypeId = 1 },
        new AIFReportingCode { Name = "Unleveraged EU AIF (of an AIFM with only unleveraged AIFs investing in non-listed companies and issuers in order to acquire control)", AIFMDId = 8, Id = 8, AIFMDContentTypeId = 2 },
        new AIFReportingCode { Name = "Unleveraged non EU AIF (of an AIFM with only unleveraged AIFs investing in non-listed companies and issuers in order to acquire control) marketed in the Union", AIFMDId = 9, Id = 9, AIFMDContentTypeId = 2 },
        new AIFReportingCode { Name = "Unleveraged non EU AIF (of an AIFM with only unleveraged AIFs investing in non-listed companies and issuers in order to acquire control), not marketed in the Union", AIFMDId = 10, Id = 10, AIFMDContentTypeId = 1 },
        new AIFReportingCode { Name = "Under 500M Leveraged EU AIF (of an AIFM with half yearly obligation)", AIFMDId = 11, Id = 11, AIFMDContentTypeId = 4 },
        new AIFReportingCode { Name = "Under 500M Leveraged non EU AIF (of an AIFM with half yearly obligation) marketed in the Union", AIFMDId = 12, Id = 12,AIFMDContentTypeId = 4 },
        new AIFReportingCode { Name = "Under 500M Leveraged non EU AIF (of an AIFM with half yearly obligation), not marketed in the Union", AIFMDId = 13, Id = 13, AIFMDContentTypeId = 5 },
        new AIFReportingCode { Name = "Under 500M Unleveraged EU AIF (of an AIFM with half yearly obligation)", AIFMDId = 14, Id = 14,AIFMDContentTypeId = 2 },
        new AIFReportingCode { Name = "Under 500M Unleveraged non EU AIF (of an AIFM with half yearly obligation) marketed in the Union", AIFMDId = 15, Id = 15,AIFMDContentTypeId = 2 },
        new AIFReportingCode { Name = "Under 500M Unleveraged non EU AIF (of an AIFM with half yearly obligation), not marketed in the Union", AIFMDId = 16, Id = 16,AIFMDContentTypeId = 1 },
        new AIFReportingCode { Name = "Unleveraged EU AIF, investing in non-listed companies in order to acquire control (of an AIFM with half yearly obligation)", AIFMDId = 17, Id = 17,AIFMDContentTypeId = 2  },
        new AIFReportingCode { Name = "Unleveraged non EU AIF, investing in non-listed companies in order to acquire control (of an AIFM with half yearly obligation) marketed in the Union", AIFMDId = 18, Id = 18, AIFMDContentTypeId = 2 },
        new AIFReportingCode { Name = "Unleveraged non EU AIF, investing in non-listed companies in order to acquire control (of an AIFM with half yearly obligation) not marketed in the Union", AIFMDId = 19, Id = 19,AIFMDContentTypeId = 1 },
        new AIFReportingCode { Name = "Over 500M Leveraged EU AIF (of an AIFM with half yearly obligation)",AIFMDId=20,Id=20,AIFMDContentTypeId = 4},
        new AIFReportingCode { Name = "Over 500M Leveraged non EU AIF (of an AIFM with half yearly obligation) marketed in the Union", AIFMDId = 21, Id = 21, AIFMDContentTypeId = 4 },
        new AIFReportingCode { Name = "Over 500M Leveraged non EU AIF (of an AIFM with half yearly obligation), not marketed in the Union", AIFMDId = 22, Id = 22, AIFMDContentTypeId = 5  },
        new AIFReportingCode { Name = "Over 500M Unleveraged EU AIF (of an AIFM with half yearly obligation)", AIFMDId = 23, Id = 23,AIFMDContentTypeId = 2 },
        new AIFReportingCode { Name = "Over 500M Unleveraged non EU AIF (of an AIFM with half yearly obligation) marketed in the Union", AIFMDId = 24, Id = 24, AIFMDContentTypeId = 2 },
        new AIFReportingCode { Name = "Over 500M Unleveraged non EU AIF (of an AIFM with half yearly obligation), not marketed in the Union", AIFMDId = 25, Id = 25, AIFMDContentTypeId = 1 },
        new AIFReportingCode { Name = "Unleveraged EU AIF, investing in non-listed companies in order to acquire control (of an AIFM with quarterly obligation)", AIFMDId = 26, Id = 26,AIFMDContentTypeId = 2  },
        new AIFReportingCode { Name = "Unleveraged non EU AIF, investing in non-listed companies in order to acquire control (of an AIFM with quarterly obligation) marketed in the Union", AIFMDId = 27, Id = 27, AIFMDContentTypeId = 2 },
        new AIFReportingCode { Name = "Unleveraged non EU AIF, investing in non-listed companies in order to acquire control (of an AIFM with quarterly obligation) not marketed in the Union", AIFMDId = 28, Id = 28,AIFMDContentTypeId = 1 },
        new AIFReportingCode { Name = "Leveraged EU AIF (of an AIFM with quarterly obligation)", AIFMDId = 29, Id = 29,AIFMDContentTypeId = 4 },
        new AIFReportingCode { Name = "Leveraged non EU AIF (of an AIFM with quarterly obligation) marketed in the Union", AIFMDId = 30, Id = 30, AIFMDContentTypeId = 4 },
        new AIFReportingCode { Name = "Leveraged non EU AIF (of an AIFM with quarterly obligation), not marketed in the Union", AIFMDId = 31, Id = 31, AIFMDContentTypeId = 5 },
        new AIFReportingCode { Name = "Unleveraged EU AIF (of an AIFM with quarterly obligation)", AIFMDId = 32, Id = 32,AIFMDContentTypeId = 2 },
        new AIFReportingCode { Name = "Unleveraged non EU AIF (of an AIFM with quarterly obligation) marketed in the Union", AIFMDId = 33, Id = 33, AIFMDContentTypeId = 2 },
        new AIFReportingCode { Name = "Unleveraged non EU AIF (of an AIFM with quarterly obligation), not marketed in the Union", AIFMDId = 34, Id = 34, AIFMDContentTypeId = 1 },
        new AIFReportingCode { Name = "Leveraged AIF (of an AIFM under Private Placement Regime with yearly obligation) marketed in the Union", AIFMDId = 35, Id = 35,AIFMDContentTypeId = 4 },
        new AIFReportingCode { Name = "Unleveraged AIF (of an AIFM under Private Placement Regime with yearly obligation) marketed in the Union", AIFMDId = 36, Id = 36, AIFMDContentTypeId = 2 },
        new AIFReportingCode { Name = "Unleveraged AIF (of an AIFM under Private Placement Regime with only unleveraged AIFs investing in non-listed companies and issuers in order to acquire control) marketed in the Union", AIFMDId = 37, Id = 37, AIFMDContentTypeId = 2 },
        new AIFReportingCode { Name = "Under 500M Leveraged AIF (of an AIFM under Private Placement Regime with half yearly obligation) marketed in the union", AIFMDId = 38, Id = 38,AIFMDContentTypeId = 4 },
        new AIFReportingCode { Name = "Under 500M Unleveraged AIF (of an AIFM under Private Placement Regime with half yearly obligation) marketed in the union", AIFMDId = 39, Id = 39,AIFMDContentTypeId = 2 },
        new AIFReportingCode { Name = "Unleveraged AIF, investing in non-listed companies in order to acquire control (of an AIFM under Private Placement Regime with half yearly obligation) marketed in the Union", AIFMDId = 40, Id = 40, AIFMDContentTypeId = 2 },
        new AIFReportingCode { Name = "Over 500M Leveraged AIF (of an AIFM under Private Placement Regime with half yearly obligation) marketed in the union", AIFMDId = 41, Id = 41, AIFMDContentTypeId = 4 },
        new AIFReportingCode { Name = "Over 500M Unleveraged AIF (of an AIFM under Private Placement Regime with half yearly obligation) marketed in the union", AIFMDId = 42, Id = 42,AIFMDContentTypeId = 2 },
        new AIFReportingCode { Name = "Unleveraged AIF, investing in non-listed companies in order to acquire control (of an AIFM under Private Placement Regime with quarterly obligation) marketed in the Union", AIFMDId = 43, Id = 43, AIFMDContentTypeId = 2 },
        new AIFReportingCode { Name = "Leveraged AIF (of an AIFM under Private Placement Regime with quarterly obligation) marketed in the Union", AIFMDId = 44, Id = 44,AIFMDContentTypeId = 4 },
        new AIFReportingCode { Name = "Unleveraged AIF (of an AIFM under Private Placement Regime with quarterly obligation) marketed in the Union", AIFMDId = 45, Id = 45,AIFMDContentTypeId = 2}};

        /// <summary>
        /// Gets or sets the aifmd content type id.
        /// </summary>
        public int AIFMDContentTypeId { get; set; }

        /// <summary>
        /// Gets or sets the aifmd id.
        /// </summary>
        public int AIFMDId { get; set; }

        /// <inheritdoc />
        public override void Initialize(int id)
        {
            // Searches the table front to back for the first entry whose Id equals the argument.
            // For example, Initialize(20) stops at the twentieth entry, the over 500M leveraged EU
            // fund of a manager with a half yearly obligation, whose AIFMDId is 20 and
            // AIFMDContentTypeId is 4. The search runs again on every call. Because the static
            // field is not readonly, it reads whatever array the field holds at that moment.
            var item = AIFReportingCodes.FirstOrDefault(x => x.Id == id);
            // An Id of 0, a negative Id or one above 45 finds nothing.
            if (item == null)
            {
                // Returning here leaves all four properties unchanged. A fresh instance keeps its
                // defaults of zero and null, and a reused one keeps its earlier code.
                return;
            }

            // These assignments copy values onto this instance instead of handing out the table
            // entry. Later changes to this instance therefore do not reach the static table.
            this.Id = item.Id;
            this.Name = item.Name;
            this.AIFMDId = item.AIFMDId;
            // Every property is copied, so after a successful call this instance matches its table
            // entry in Id, Name, AIFMDId and AIFMDContentTypeId alike, not only in the field
            // Equals uses.
            this.AIFMDContentTypeId = item.AIFMDContentTypeId;
        }

        /// <inheritdoc />
        protected bool Equals(AIFReportingCode other)
        {
            // Compares AIFMDId alone. For example, an instance initialized with 12 equals any
            // other instance whose AIFMDId is 12, whatever its Name or content type id.
            return this.AIFMDId == other.AIFMDId;
        }

        /// <inheritdoc />
        public override bool Equals(object obj)
        {
            // A null argument is never equal, as the Equals contract requires.
            if (ReferenceEquals(null, obj))
            {
                return false;
            }

            // The same reference returns true at once without comparing fields.
            if (ReferenceEquals(this, obj))
            {
                return true;
            }

            // Compares exact runtime types, so a derived instance never equals a base one and the
            // comparison stays symmetric in both directions.
            if (obj.GetType() != this.GetType())
            {
                // This also makes a fund reporting code unequal to a manager reporting code, even
                // when both carry the same AIFMDId number.
                return false;
            }

            // The cast cannot fail after the type check, and it hands over to the typed comparison
            // on AIFMDId.
            return this.Equals((AIFReportingCode)obj);
        }

        /// <inheritdoc />
        public override int GetHashCode()
        {
            // The hash is AIFMDId itself, so instances that are equal under Equals always share a
            // hash, and the 45 table codes get the distinct hashes 1 to 45. AIFMDId has a public
            // setter, so changing it on an instance used as a dictionary key or set member leaves
            // that instance stored under its old hash.
            return this.AIFMDId;
        }
    }
}
