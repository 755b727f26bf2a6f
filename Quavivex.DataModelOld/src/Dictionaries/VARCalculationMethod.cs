/*
 * Defines the value-at-risk calculation methods, each with a FormPFId and an AIFMDId, and fills an
 * object from them by Id. Lookups use the full list; a shorter list without Other holds the AIFMD
 * choices. Equals and GetHashCode use Name and the two codes, not Id.
 */
using System.Linq;
using System;
namespace Quavivex.DataModelOld.Dictionaries
{
    [Serializable()]
    public class VARCalculationMethod : DataModelDictionaryBase
    {
        public string FormPFId { get; set; }
        public string AIFMDId { get; set; }

        /// <summary>
        /// Ids do not follow declaration order: HistoricalSimulation is 4 and the next three are 1
        /// to 3. All four entries must stay above the arrays below, because those arrays are built
        /// from them in textual order.
        /// </summary>
        public static readonly VARCalculationMethod HistoricalSimulation = new VARCalculationMethod()
        {
            Id = 4,
            Name = "Historical simulation",
            FormPFId = "HIST_SIM",
            AIFMDId = "HISTO"
        };

        public static readonly VARCalculationMethod MonteCarloSimulation = new VARCalculationMethod()
        {

            Id = 1,
            Name = "Monte Carlo simulation",
            FormPFId = "MONTE_CARLO",
            AIFMDId = "CARLO"
        };

        public static readonly VARCalculationMethod Parametric = new VARCalculationMethod()
        {
            Id = 2,
            Name = "Parametric simulation",
            FormPFId = "PARAM",
            AIFMDId = "PARAM"
        };

        public static readonly VARCalculationMethod Other = new VARCalculationMethod()
        {
            Id = 3,
            Name = "Other simulation",
            FormPFId = "OTH",
            AIFMDId = "OTHER"
        };

        public static VARCalculationMethod[] AllVARCalculationMethods = new VARCalculationMethod[]
        {
            HistoricalSimulation, MonteCarloSimulation, Parametric, Other
        };

        /// <summary>
        /// Omits Other. Initialize searches only AllVARCalculationMethods, so Id 3 still loads
        /// Other.
        /// </summary>
        public static VARCalculationMethod[] AIFMDVARCalculationMethods = new VARCalculationMethod[]
        {
            VARCalculationMethod.HistoricalSimulation, VARCalculationMethod.MonteCarloSimulation,
            VARCalculationMethod.Parametric
        };

        public override void Initialize(int id)
        {
            // For example, Initialize(4) finds HistoricalSimulation and sets FormPFId "HIST_SIM"
            // and AIFMDId "HISTO". An Id outside 1 to 4 returns with the object unchanged.
            var source = AllVARCalculationMethods.FirstOrDefault(x => x.Id == id);
            if (source == null)
            {
                return;
            }

            this.Id = source.Id;
            this.Name = source.Name;
            this.FormPFId = source.FormPFId;
            this.AIFMDId = source.AIFMDId;
        }
        protected bool Equals(VARCalculationMethod other)
        {
            return string.Equals(Name, other.Name) && string.Equals(FormPFId, other.FormPFId) && string.Equals(AIFMDId, other.AIFMDId);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((VARCalculationMethod)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                // Hashes the three fields that Equals compares, with null counting as 0 and
                // wrapping on overflow.
                int hashCode = (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (FormPFId != null ? FormPFId.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (AIFMDId != null ? AIFMDId.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
