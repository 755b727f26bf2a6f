/*
 * Lists eight geographic regions with Ids 0 to 7 and lets an instance take the name and Id of one
 * of them by number. Unlike most lists here, a region carries no reporting code, so equality and
 * hashing rest on Name alone.
 */
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
    [System.Serializable]
    public class Region : DataModelDictionaryBase
    {
        /// <summary>
        /// The first region has Id 0, so Initialize(0) loads Africa rather than finding nothing.
        /// </summary>
        public static readonly Region Africa = new Region
        {
            Name = "Africa",
            Id = 0
        };

        public static readonly Region AsiaAndPacificNotMiddleEast = new Region
        {
            Name = "Asia and Pacific (other than the Middle East)",
            Id = 1
        };

        public static readonly Region EuropeEEA = new Region
        {
            Name = "Europe (EEA)",
            Id = 2
        };

        public static readonly Region EuropeNotEEA = new Region
        {
            Name = "Europe (other than EEA)",
            Id = 3
        };

        public static readonly Region MiddleEast = new Region
        {
            Name = "MiddleEast",
            Id = 4
        };

        public static readonly Region NorthAmerica = new Region
        {
            Name = "NorthAmerica",
            Id = 5
        };

        public static readonly Region SouthAmerica = new Region
        {
            Name = "SouthAmerica",
            Id = 6
        };

        public static readonly Region Supranational = new Region
        {
            Name = "Supranational",
            Id = 7
        };

        public static Region[] Regions = new[]
        {
            Africa,
            AsiaAndPacificNotMiddleEast,
            EuropeEEA,
            EuropeNotEEA,
            MiddleEast,
            NorthAmerica,
            SouthAmerica,
            Supranational
        };

        /// <summary>
        /// Initializes this instance of Region
        /// </summary>
        public override void Initialize(int id)
        {
            // The first match by Id wins. Initialize(4) copies "MiddleEast" and 4, while 8 or -1
            // finds nothing.
            var key = Regions.FirstOrDefault(x => x.Id == id);

            // No match leaves Name and Id unchanged, so the object alone does not show whether the
            // lookup succeeded.
            if (key == null)
                return;
            this.Name = key.Name;
            this.Id = key.Id;
        }

        protected bool Equals(Region other)
        {
            // Two regions with the same Name are equal even if their Ids differ, and the hash code
            // below follows the same rule.
            return string.Equals(Name, other.Name);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != this.GetType())
                return false;
            return Equals((Region)obj);
        }

        public override int GetHashCode()
        {
            return (Name != null ? Name.GetHashCode() : 0);
        }
    }
}
