/*
 * Defines the value-at-risk calculation methods, each with a name, a US form code, a directive
 * code and an Id. The named instances feed two lists: one with all four methods, and a directive
 * list that leaves out Other. Initialize fills an instance by Id from the full list, and equality
 * uses the three text fields.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class VARCalculationMethod : DataModelDictionaryBase
    {
        /// <summary>
        /// Code of the value to be used in FormPF XML file
        /// </summary>
        public string FormPFId { get; set; }

        /// <summary>
        /// Code of the value to be used in AIFMD XML file
        /// </summary>
        public  string AIFMDId { get; set; }

        /// <summary>
        /// Searches AllVARCalculationMethods, so Id 3 resolves to Other even though that entry is
        /// absent from AIFMDVARCalculationMethods. An unknown Id leaves the instance unchanged.
        /// </summary>
        public override void Initialize(int id)
        {
            var t = AllVARCalculationMethods.FirstOrDefault(x => x.Id == id);
            if (t != null)
            {
                Id = t.Id;
                Name = t.Name;
                FormPFId = t.FormPFId;
                AIFMDId = t.AIFMDId;
            }
        }

        /// <summary>
        /// Name, FormPFId and AIFMDId decide equality, compared ordinally with nulls matching; Id
        /// is ignored.
        /// </summary>
        protected bool Equals(VARCalculationMethod other)
        {
            return string.Equals(Name, other.Name) && string.Equals(FormPFId, other.FormPFId) && string.Equals(AIFMDId, other.AIFMDId);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((VARCalculationMethod) obj);
        }

        /// <summary>
        /// Hashes the same three fields as Equals, multiplying by 397 and XORing at each step. A
        /// null field counts as 0, and overflow wraps instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                var hashCode = (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (FormPFId != null ? FormPFId.GetHashCode() : 0);
                hashCode = (hashCode*397) ^ (AIFMDId != null ? AIFMDId.GetHashCode() : 0);
                return hashCode;
            }
        }

        /// <summary>
        /// The Ids do not follow declaration order: HistoricalSimulation is 4, while the other
        /// three are 1 to 3.
        /// </summary>
        public static readonly VARCalculationMethod HistoricalSimulation = new VARCalculationMethod 
        {
            Id = 4,
            Name = "Historical simulation", 
            FormPFId = "HIST_SIM", 
            AIFMDId = "HISTO"
        };
        public static readonly VARCalculationMethod MonteCarloSimulation = new VARCalculationMethod
        {
            Id = 1,
            Name = "Monte Carlo simulation", 
            FormPFId = "MONTE_CARLO", 
            AIFMDId = "CARLO"
        };
        public static readonly VARCalculationMethod Parametric = new VARCalculationMethod
        {
            Id = 2,
            Name = "Parametric simulation", 
            FormPFId = "PARAM", 
            AIFMDId = "PARAM"
        };
        public static readonly VARCalculationMethod Other = new VARCalculationMethod
        {
            Id = 3,
            Name = "Other simulation", 
            FormPFId = "OTH", 
            AIFMDId = "OTHER"
        };

        /// <summary>
        /// Must follow the named instances, because static fields initialize in textual order and
        /// an earlier placement would fill the array with nulls.
        /// </summary>
        public static VARCalculationMethod[] AllVARCalculationMethods = new[]
        {
            HistoricalSimulation,
            MonteCarloSimulation,
            Parametric, 
            Other
        };

        /// <summary>
        /// The same ordering rule applies to this list, which omits Other.
        /// </summary>
        public static VARCalculationMethod[] AIFMDVARCalculationMethods = new[]
        {
            HistoricalSimulation,
            MonteCarloSimulation,
            Parametric, 
        };

    }
}
