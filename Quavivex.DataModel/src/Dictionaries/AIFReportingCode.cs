/*
 * Holds a fixed table of 45 fund reporting codes, each pairing a descriptive name with a reporting
 * number and a content type number. There are two ways to reach an entry by its number: GetById
 * hands back the shared table instance, while Initialize copies an entry's values onto an existing
 * object. Equality and hashing use only AIFMDId, so a copied object and its table entry compare
 * equal even though they are different instances. Lookups rely on each Id appearing once in the
 * table.
 */
using System;
using System.Linq;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class AIFReportingCode : DataModelDictionaryBase
    {
        /// <summary>
        /// Every entry has Id equal to AIFMDId, and the Ids run 1 to 45 in order, but lookups
        /// search by Id alone and do not depend on position. Lookups return the first match, so a
        /// second entry reusing an Id would never be found. The field is not readonly, so assigning
        /// a new array replaces the table for every later GetById and Initialize call.
        /// AIFMDContentTypeId only takes values 1 to 5 here, and several codes share each value.
        /// </summary>
        public static AIFReportingCode[] AIFReportingCodes = new AIFReportingCode[]
        {
            new AIFReportingCode(){Name = "AIF (of an Registered AIFM)", AIFMDId = 1, Id = 1, AIFMDContentTypeId = 3},
            new AIFReportingCode(){Name = "Leveraged EU AIF (of an opt-in AIFM)", AIFMDId = 2, Id = 2, AIFMDContentTypeId = 4},
            new AIFReportingCode(){Name = "Leveraged non EU AIF (of an opt-in AIFM) marketed in the Union", AIFMDId = 3, Id = 3, AIFMDContentTypeId = 4},
            new AIFReportingCode(){Name = "Leveraged non EU AIF (of an opt-in AIFM), not marketed in the Union", AIFMDId = 4, Id = 4, AIFMDContentTypeId = 5},
            new AIFReportingCode(){Name = "Unleveraged EU AIF (of an opt-in AIFM)", AIFMDId = 5, Id = 5, AIFMDContentTypeId = 2},
            new AIFReportingCode(){Name = "Unleveraged non EU AIF (of an opt-in AIFM) marketed in the Union", AIFMDId = 6, Id = 6, AIFMDContentTypeId = 2},
            new AIFReportingCode(){Name = "Unleveraged non EU AIF (of an opt-in AIFM), not marketed in the Union", AIFMDId = 7, Id = 7, AIFMDContentTypeId = 1},
            new AIFReportingCode(){Name = "Unleveraged EU AIF (of an AIFM with only unleveraged AIFs investing in non-listed companies and issuers in order to acquire control)", AIFMDId = 8, Id = 8, AIFMDContentTypeId = 2},
            new AIFReportingCode(){Name = "Unleveraged non EU AIF (of an AIFM with only unleveraged AIFs investing in non-listed companies and issuers in order to acquire control) marketed in the Union", AIFMDId = 9, Id = 9, AIFMDContentTypeId = 2},
            new AIFReportingCode(){Name = "Unleveraged non EU AIF (of an AIFM with only unleveraged AIFs investing in non-listed companies and issuers in order to acquire control), not marketed in the Union", AIFMDId = 10, Id = 10, AIFMDContentTypeId = 1},
            new AIFReportingCode(){Name = "Under 500M Leveraged EU AIF (of an AIFM with half yearly obligation)", AIFMDId = 11, Id = 11, AIFMDContentTypeId = 4},
            new AIFReportingCode(){Name = "Under 500M Leveraged non EU AIF (of an AIFM with half yearly obligation) marketed in the Union", AIFMDId = 12, Id = 12, AIFMDContentTypeId = 4},
            new AIFReportingCode(){Name = "Under 500M Leveraged non EU AIF (of an AIFM with half yearly obligation), not marketed in the Union", AIFMDId = 13, Id = 13, AIFMDContentTypeId = 5},
            new AIFReportingCode(){Name = "Under 500M Unleveraged EU AIF (of an AIFM with half yearly obligation)", AIFMDId = 14, Id = 14, AIFMDContentTypeId = 2},
            new AIFReportingCode(){Name = "Under 500M Unleveraged non EU AIF (of an AIFM with half yearly obligation) marketed in the Union", AIFMDId = 15, Id = 15, AIFMDContentTypeId = 2},
            new AIFReportingCode(){Name = "Under 500M Unleveraged non EU AIF (of an AIFM with half yearly obligation), not marketed in the Union", AIFMDId = 16, Id = 16, AIFMDContentTypeId = 1},
            new AIFReportingCode(){Name = "Unleveraged EU AIF, investing in non-listed companies in order to acquire control (of an AIFM with half yearly obligation)", AIFMDId = 17, Id = 17, AIFMDContentTypeId = 2},
            new AIFReportingCode(){Name = "Unleveraged non EU AIF, investing in non-listed companies in order to acquire control (of an AIFM with half yearly obligation) marketed in the Union", AIFMDId = 18, Id = 18, AIFMDContentTypeId = 2},
            new AIFReportingCode(){Name = "Unleveraged non EU AIF, investing in non-listed companies in order to acquire control (of an AIFM with half yearly obligation) not marketed in the Union", AIFMDId = 19, Id = 19, AIFMDContentTypeId = 1},
            new AIFReportingCode(){Name = "Over 500M Leveraged EU AIF (of an AIFM with half yearly obligation)", AIFMDId = 20, Id = 20, AIFMDContentTypeId = 4},
            new AIFReportingCode(){Name = "Over 500M Leveraged non EU AIF (of an AIFM with half yearly obligation) marketed in the Union", AIFMDId = 21, Id = 21, AIFMDContentTypeId = 4},
            new AIFReportingCode(){Name = "Over 500M Leveraged non EU AIF (of an AIFM with half yearly obligation), not marketed in the Union", AIFMDId = 22, Id = 22, AIFMDContentTypeId = 5},
            new AIFReportingCode(){Name = "Over 500M Unleveraged EU AIF (of an AIFM with half yearly obligation)", AIFMDId = 23, Id = 23, AIFMDContentTypeId = 2},
            new AIFReportingCode(){Name = "Over 500M Unleveraged non EU AIF (of an AIFM with half yearly obligation) marketed in the Union", AIFMDId = 24, Id = 24, AIFMDContentTypeId = 2},
            new AIFReportingCode(){Name = "Over 500M Unleveraged non EU AIF (of an AIFM with half yearly obligation), not marketed in the Union", AIFMDId = 25, Id = 25, AIFMDContentTypeId = 1},
            new AIFReportingCode(){Name = "Unleveraged EU AIF, investing in non-listed companies in order to acquire control (of an AIFM with quarterly obligation)", AIFMDId = 26, Id = 26, AIFMDContentTypeId = 2},
            new AIFReportingCode(){Name = "Unleveraged non EU AIF, investing in non-listed companies in order to acquire control (of an AIFM with quarterly obligation) marketed in the Union", AIFMDId = 27, Id = 27, AIFMDContentTypeId = 2},
            new AIFReportingCode(){Name = "Unleveraged non EU AIF, investing in non-listed companies in order to acquire control (of an AIFM with quarterly obligation) not marketed in the Union", AIFMDId = 28, Id = 28, AIFMDContentTypeId = 1},
            new AIFReportingCode(){Name = "Leveraged EU AIF (of an AIFM with quarterly obligation)", AIFMDId = 29, Id = 29, AIFMDContentTypeId = 4},
            new AIFReportingCode(){Name = "Leveraged non EU AIF (of an AIFM with quarterly obligation) marketed in the Union", AIFMDId = 30, Id = 30, AIFMDContentTypeId = 4},
            new AIFReportingCode(){Name = "Leveraged non EU AIF (of an AIFM with quarterly obligation), not marketed in the Union", AIFMDId = 31, Id = 31, AIFMDContentTypeId = 5},
            new AIFReportingCode(){Name = "Unleveraged EU AIF (of an AIFM with quarterly obligation)", AIFMDId = 32, Id = 32, AIFMDContentTypeId = 2},
            new AIFReportingCode(){Name = "Unleveraged non EU AIF (of an AIFM with quarterly obligation) marketed in the Union", AIFMDId = 33, Id = 33, AIFMDContentTypeId = 2},
            new AIFReportingCode(){Name = "Unleveraged non EU AIF (of an AIFM with quarterly obligation), not marketed in the Union", AIFMDId = 34, Id = 34, AIFMDContentTypeId = 1},
            new AIFReportingCode(){Name = "Leveraged AIF (of an AIFM under Private Placement Regime with yearly obligation) marketed in the Union", AIFMDId = 35, Id = 35, AIFMDContentTypeId = 4},
            new AIFReportingCode(){Name = "Unleveraged AIF (of an AIFM under Private Placement Regime with yearly obligation) marketed in the Union", AIFMDId = 36, Id = 36, AIFMDContentTypeId = 2},
            new AIFReportingCode(){Name = "Unleveraged AIF (of an AIFM under Private Placement Regime with only unleveraged AIFs investing in non-listed companies and issuers in order to acquire control) marketed in the Union", AIFMDId = 37, Id = 37, AIFMDContentTypeId = 2},
            new AIFReportingCode(){Name = "Under 500M Leveraged AIF (of an AIFM under Private Placement Regime with half yearly obligation) marketed in the union", AIFMDId = 38, Id = 38, AIFMDContentTypeId = 4},
            new AIFReportingCode(){Name = "Under 500M Unleveraged AIF (of an AIFM under Private Placement Regime with half yearly obligation) marketed in the union", AIFMDId = 39, Id = 39, AIFMDContentTypeId = 2},
            new AIFReportingCode(){Name = "Unleveraged AIF, investing in non-listed companies in order to acquire control (of an AIFM under Private Placement Regime with half yearly obligation) marketed in the Union", AIFMDId = 40, Id = 40, AIFMDContentTypeId = 2},
            new AIFReportingCode(){Name = "Over 500M Leveraged AIF (of an AIFM under Private Placement Regime with half yearly obligation) marketed in the union", AIFMDId = 41, Id = 41, AIFMDContentTypeId = 4},
            new AIFReportingCode(){Name = "Over 500M Unleveraged AIF (of an AIFM under Private Placement Regime with half yearly obligation) marketed in the union", AIFMDId = 42, Id = 42, AIFMDContentTypeId = 2},
            new AIFReportingCode(){Name = "Unleveraged AIF, investing in non-listed companies in order to acquire control (of an AIFM under Private Placement Regime with quarterly obligation) marketed in the Union", AIFMDId = 43, Id = 43, AIFMDContentTypeId = 2},
            new AIFReportingCode(){Name = "Leveraged AIF (of an AIFM under Private Placement Regime with quarterly obligation) marketed in the Union", AIFMDId = 44, Id = 44, AIFMDContentTypeId = 4},
            new AIFReportingCode(){Name = "Unleveraged AIF (of an AIFM under Private Placement Regime with quarterly obligation) marketed in the Union", AIFMDId = 45, Id = 45, AIFMDContentTypeId = 2},
        };

        /// <summary>
        /// Returns the table entry whose Id matches, or null when none does, for example
        /// GetById(46) or GetById(0). The result is the object stored in the table itself, not a
        /// copy, so setting its properties changes what every later lookup and Initialize call
        /// sees. Use Initialize on a new object when an independent copy is needed.
        /// </summary>
        public static AIFReportingCode GetById(int id)
        {
            return AIFReportingCodes.FirstOrDefault(x => x.Id == id);
        }

        /// <summary>
        /// Reporting number of the code, and the only value Equals and GetHashCode look at, so two
        /// objects with the same AIFMDId act as the same key in dictionaries and sets. Keep it
        /// unchanged while the object is stored in a hash-based collection, since its hash code
        /// changes with it.
        /// </summary>
        public int AIFMDId { get; set; }

        /// <summary>
        /// Content type number copied along with the code. It takes part in no comparison, so two
        /// objects that differ only here still compare equal.
        /// </summary>
        public int AIFMDContentTypeId { get; set; }

        /// <summary>
        /// Fills this object from the table entry with the given Id. When no entry matches, it
        /// returns early with no error and leaves every property as it was, so a caller can only
        /// tell a miss from a hit by checking the values afterwards. Example: Initialize(4) sets Id
        /// 4, AIFMDId 4, AIFMDContentTypeId 5 and the matching name.
        /// </summary>
        public override void Initialize(int id)
        {
            var code = AIFReportingCodes.FirstOrDefault(x => x.Id == id);
            if(code == null)
                return;

            // Copies values rather than the reference, so later edits to this object leave the
            // shared table entry untouched.
            Id = code.Id;
            Name = code.Name;



            AIFMDId = code.AIFMDId;
            AIFMDContentTypeId = code.AIFMDContentTypeId;
        }

        /// <summary>
        /// Compares by AIFMDId only, ignoring Id, Name and AIFMDContentTypeId. It reads other
        /// without a null check; the public Equals below rules out null before calling it.
        /// </summary>
        protected bool Equals(AIFReportingCode other)
        {
            return AIFMDId == other.AIFMDId;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // Requires exactly the same runtime type, so an instance of a derived class never
            // equals an AIFReportingCode, even with the same AIFMDId.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((AIFReportingCode) obj);
        }

        /// <summary>
        /// Uses AIFMDId directly as the hash so that objects equal under Equals always hash alike;
        /// for example, code 12 hashes to 12.
        /// </summary>
        public override int GetHashCode()
        {
            return AIFMDId;
        }
    }

   
}
