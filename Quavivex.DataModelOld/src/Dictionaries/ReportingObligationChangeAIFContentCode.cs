/*
 * Holds a fixed table of 25 before/after content code pairs and lets an instance be filled from it
 * by Id. Initialize copies Name, AIFMDId and Id from the matching table entry. Equals and
 * GetHashCode then compare instances by AIFMDId alone, so two instances with the same AIFMDId but
 * a different Name or Id count as equal. In the table, every entry's Id and AIFMDId are the same
 * number, from 1 to 25.
 */
using System;
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
    [Serializable]
    public class ReportingObligationChangeAIFContentCode : DataModelDictionaryBase
    {
        public int AIFMDId { get; set; }

		/// <summary>
		/// Looks the Id up in the static table; for an Id with no entry, such as 0 or 26, it
		/// returns and leaves every property as it was. Example: Initialize(7) sets Name to
		/// "Before: 24(1)+(2); After: 3(3d)" and sets AIFMDId and Id to 7.
		/// </summary>
		public override void Initialize(int id)
		{
		    var value = ReportingObligationChangeAIFContentCodes.FirstOrDefault(x => x.Id == id);
		    if (value == null) return;
		    Name = value.Name;
            AIFMDId = value.AIFMDId;
            Id = value.Id;
		}

		protected bool Equals(ReportingObligationChangeAIFContentCode other)
		{
			return AIFMDId == other.AIFMDId;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj)) return false;
			if (ReferenceEquals(this, obj)) return true;
			// Requires the exact same runtime type, so an instance of a derived class never equals
			// a base-class instance, even when the AIFMDId matches.
			if (obj.GetType() != GetType()) return false;
			return Equals((ReportingObligationChangeAIFContentCode) obj);
		}

		/// <summary>
		/// Returns AIFMDId itself, so equal instances hash alike. AIFMDId should not change while
		/// the instance is a key in a hash set or dictionary, since it would then sit under its old
		/// hash.
		/// </summary>
		public override int GetHashCode()
		{
			return AIFMDId;
		}

        /// <summary>
        /// The entries are built with object initializers and no Initialize call; this array is
        /// shared by all instances and is the table Initialize searches.
        /// </summary>
        public static ReportingObligationChangeAIFContentCode[] ReportingObligationChangeAIFContentCodes =
		{
            new ReportingObligationChangeAIFContentCode() {Name = "Before: 24(1)+(2)+(4); After: 24(1)+(2)", AIFMDId = 1,Id = 1},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: 24(1)+(2)+(4); After: 24(1)", AIFMDId = 2,Id = 2},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: 24(1)+(2)+(4); After: 3(3d)", AIFMDId = 3,Id = 3},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: 24(1)+(2)+(4); After: 24(1)+(4)", AIFMDId = 4,Id = 4},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: 24(1)+(2); After: 24(1)+(2)+(4)", AIFMDId = 5,Id = 5},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: 24(1)+(2); After: 24(1)", AIFMDId = 6,Id = 6},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: 24(1)+(2); After: 3(3d)", AIFMDId = 7,Id = 7},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: 24(1)+(2); After: 24(1)+(4)", AIFMDId = 8,Id = 8},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: 24(1); After: 24(1)+(2)+(4)", AIFMDId = 9,Id = 9},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: 24(1); After: 24(1)+(2)", AIFMDId = 10,Id = 10},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: 24(1); After: 3(3d)", AIFMDId = 11,Id = 11},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: 24(1); After: 24(1)+(4)", AIFMDId = 12,Id = 12},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: 3(3d); After: 24(1)+(2)+(4)", AIFMDId = 13,Id = 13},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: 3(3d); After: 24(1)+(2)", AIFMDId = 14,Id = 14},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: 3(3d); After: 24(1)", AIFMDId = 15,Id = 15},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: 3(3d); After: 24(1)+(4)", AIFMDId = 16,Id = 16},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: 24(1)+(4); After: 24(1)+(2)+(4)", AIFMDId = 17,Id = 17},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: 24(1)+(4); After: 24(1)+(2)", AIFMDId = 18,Id = 18},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: 24(1)+(4); After: 24(1)", AIFMDId = 19,Id = 19},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: 24(1)+(4); After: 3(3d)", AIFMDId = 20,Id = 20},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: N/A; After: 24(1)+(2)+(4)", AIFMDId = 21,Id = 21},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: N/A; After: 24(1)+(2)", AIFMDId = 22,Id = 22},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: N/A; After: 24(1)", AIFMDId = 23,Id = 23},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: N/A; After: 3(3d)", AIFMDId = 24,Id = 24},
            new ReportingObligationChangeAIFContentCode() {Name = "Before: N/A; After: 24(1)+(4)", AIFMDId = 25,Id = 25},
        };
    }
}
