/*
 * Holds six position-size bands, each with a display name and an AIFMD code. Initialize rebuilds
 * an instance from a band number by copying all three values from the matching entry. Two
 * instances count as equal when Name and AIFMDId match, whatever their Id.
 */
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
    [System.Serializable]
    public class PositionSize : DataModelDictionaryBase
    {
        public static PositionSize[] PositionSizes = new PositionSize[]
        {
        new PositionSize {Id = 1, Name = "Very Small (<€5m)", AIFMDId = "V_SMALL"},
         new PositionSize {Id = 2, Name = "Small (€5m to< €25m)", AIFMDId = "SMALL"},
         new PositionSize {Id = 3, Name = "Lower mid -market (€25m to <€150m)", AIFMDId = "LOW_MID_MKT"},
         new PositionSize {Id = 4, Name = "Upper mid -market (€150m to €500m)", AIFMDId = "UP_MID_MKT"},
         new PositionSize {Id = 5, Name = "Large cap (€500m to €1bn)", AIFMDId = "L_CAP"},
         new PositionSize {Id = 6, Name = "Mega cap (€1bn and greater)", AIFMDId = "M_CAP"},
        };

        private string _aifmdId;

        /// <summary>
        /// Initializes this instance of PositionSize
        /// </summary>
        public override void Initialize(int id)
        {
            // Ids run from 1 to 6, so Initialize(0) or Initialize(7) finds nothing and leaves the
            // instance untouched. Initialize(3) copies the lower mid-market band with
            // "LOW_MID_MKT".
            var key = PositionSizes.FirstOrDefault(x => x.Id == id);

            if (key == null)
                return;
            this.Name = key.Name;
            this.Id = key.Id;
            this.AIFMDId = key.AIFMDId;
        }

        public string AIFMDId
        {
            get { return _aifmdId; }
            set { _aifmdId = value; }
        }

        protected bool Equals(PositionSize other)
        {
            // Id is left out of this test, and the hash code below also ignores it so that equal
            // instances hash alike.
            return string.Equals(Name, other.Name) && string.Equals(AIFMDId, other.AIFMDId);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != this.GetType())
                return false;
            return Equals((PositionSize)obj);
        }

        public override int GetHashCode()
        {
            return (Name != null ? Name.GetHashCode() : 0) * 397 ^ (AIFMDId != null ? AIFMDId.GetHashCode() : 0);
        }
    }
}
