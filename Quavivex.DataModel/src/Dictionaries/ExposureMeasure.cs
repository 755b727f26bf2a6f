/*
 * Defines fixed exposure measures as shared static instances, each with a display name, a Form PF
 * code and an id. Initialize copies a matching entry from Measures into the current object by id.
 * Equality and hashing compare name and code only, so Id takes no part.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class ExposureMeasure : DataModelDictionaryBase
    {
        public static readonly ExposureMeasure BondDuration = new ExposureMeasure
        {
            Name = "Bond Duration",
            FormPFId = "DRTN",
            Id = 1
        };

        public static readonly ExposureMeasure WeighedAverageTenor = new ExposureMeasure
        {
            Name = "Weighted average tenor",
            FormPFId = "WAT",
            Id = 12
        };

        public static readonly ExposureMeasure Equivalent10YearBond = new ExposureMeasure
        {
            Name = "10-year bond equivalent",
            FormPFId = "10YR-EQ",
            Id = 2
        };

        public static readonly ExposureMeasure Dollar = new ExposureMeasure
        {
            Name = "$",
            Id = 3
        };

        /// <summary>
        /// Initialize searches only this array, so an id with no entry here, such as 5, leaves the
        /// object as it was.
        /// </summary>
        public static readonly ExposureMeasure[] Measures = new[]
        {
            BondDuration,
            WeighedAverageTenor,
            Equivalent10YearBond
        };

        public string FormPFId { get; set; }

        public override void Initialize(int id)
        {
            var item = Measures
                .FirstOrDefault(x => x.Id == id);

            if (item == null)
                return;

            Name = item.Name;
            FormPFId = item.FormPFId;
            Id = item.Id;
        }

        protected bool Equals(ExposureMeasure other)
        {
            return string.Equals(Name, other.Name) && string.Equals(FormPFId, other.FormPFId);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((ExposureMeasure) obj);
        }

        /// <summary>
        /// Multiplies the name hash by 397 and XORs in the code hash. A null field contributes 0,
        /// and unchecked lets the multiplication wrap instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return ((Name != null ? Name.GetHashCode() : 0)*397) ^ (FormPFId != null ? FormPFId.GetHashCode() : 0);
            }
        }
    }
}
