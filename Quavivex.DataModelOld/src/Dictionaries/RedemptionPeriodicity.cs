/*
 * Lists nine redemption frequencies as shared instances, each pairing a display name with a
 * one-letter AIFMD code and an Id from 1 to 9. Initialize copies Name, AIFMDId and Id from the
 * entry in AllRedemptionPeriodicities with the requested Id, so an object can be filled from its
 * number alone. Equality and hashing look only at the code and name, never at Id.
 */
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
    [System.Serializable]
    public class RedemptionPeriodicity : DataModelDictionaryBase
    {
        public static readonly RedemptionPeriodicity Daily = new RedemptionPeriodicity
        {
            Name = "Daily",
            AIFMDId = "D",
            Id = 1
        };

        public static readonly RedemptionPeriodicity Weekly = new RedemptionPeriodicity
        {
            Name = "Weekly",
            AIFMDId = "W",
            Id = 2
        };

        public static readonly RedemptionPeriodicity Fortnightly = new RedemptionPeriodicity
        {
            Name = "Fortnightly",
            AIFMDId = "F",
            Id = 3
        };

        public static readonly RedemptionPeriodicity Monthly = new RedemptionPeriodicity
        {
            Name = "Monthly",
            AIFMDId = "M",
            Id = 4
        };

        public static readonly RedemptionPeriodicity Quarterly = new RedemptionPeriodicity
        {
            Name = "Quarterly",
            AIFMDId = "Q",
            Id = 5
        };

        public static readonly RedemptionPeriodicity SemiAnnual = new RedemptionPeriodicity
        {
            Name = "Semi Annual",
            AIFMDId = "S",
            Id = 6
        };

        public static readonly RedemptionPeriodicity Annual = new RedemptionPeriodicity
        {
            Name = "Annual",
            AIFMDId = "A",
            Id = 7
        };

        public static readonly RedemptionPeriodicity Other = new RedemptionPeriodicity
        {
            Name = "Other",
            AIFMDId = "O",
            Id = 8
        };

        /// <summary>
        /// None has its own code and Id rather than being a null value, so "no redemption" is
        /// stored and compared like any other entry.
        /// </summary>
        public static readonly RedemptionPeriodicity None = new RedemptionPeriodicity
        {
            Name = "None",
            AIFMDId = "N",
            Id = 9
        };

        /// <summary>
        /// Initialize searches only this array; an entry defined above but left out of it could not
        /// be loaded by number.
        /// </summary>
        public static RedemptionPeriodicity[] AllRedemptionPeriodicities = new[]
        {
            Daily,
            Weekly,
            Fortnightly,
            Monthly,
            Quarterly,
            SemiAnnual,
            Annual,
            Other,
            None
        };

        private string _aifmdId;

        public string AIFMDId
        {
            get { return _aifmdId; }
            set { _aifmdId = value; }
        }

        protected bool Equals(RedemptionPeriodicity other)
        {
            // Id is not compared, so an instance whose Id was changed still equals the shared
            // entry with the same code and name.
            return string.Equals(AIFMDId, other.AIFMDId) && string.Equals(Name, other.Name);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != this.GetType())
                return false;
            return Equals((RedemptionPeriodicity)obj);
        }

        public override int GetHashCode()
        {
            // Mixes the same two fields that Equals tests, so equal instances always give equal
            // hash codes; null fields count as 0.
            return ((AIFMDId != null ? AIFMDId.GetHashCode() : 0) * 397) ^ (Name != null ? Name.GetHashCode() : 0);
        }

        /// <summary>
        /// Initializes this instance of RedemptionPeriodicity
        /// </summary>
        public override void Initialize(int id)
        {
            var key = AllRedemptionPeriodicities.FirstOrDefault(x => x.Id == id);

            // Ids outside 1 to 9, such as 0, leave the instance as it was, while Initialize(4)
            // copies Monthly and "M".
            if (key == null)
                return;
            this.Name = key.Name;
            this.AIFMDId = key.AIFMDId;
            this.Id = key.Id;
        }
    }
}
