/*
 * Fixed set of exposure measures, each pairing a display name with an optional filing code and a
 * numeric id. Initialize copies a listed entry onto an instance by id, and Equals and GetHashCode
 * compare entries by name and code rather than by reference, so a copy equals its static entry.
 */
using System;
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
    [Serializable]
    public class ExposureMeasure : DataModelDictionaryBase
    {
        public static readonly ExposureMeasure BondDuration = new ExposureMeasure() { Name = "Bond Duration", FormPFId = "DRTN", Id = 1 };
        public static readonly ExposureMeasure WeighedAverageTenor = new ExposureMeasure() { Name = "Weighted average tenor", FormPFId = "WAT", Id = 12 };
        public static readonly ExposureMeasure Equivalent10YearBond = new ExposureMeasure() { Name = "10-year bond equivalent", FormPFId = "Item10YREQ", Id = 2 };
        public static readonly ExposureMeasure Dollar = new ExposureMeasure() { Name = "$", Id = 3 };

        /// <summary>
        /// Lookup table for Initialize, with Dollar first rather than in id order; only ids 1, 2, 3
        /// and 12 exist.
        /// </summary>
        public static readonly ExposureMeasure[] Measures = new ExposureMeasure[]
            {
                Dollar,
                BondDuration,
                WeighedAverageTenor,
                Equivalent10YearBond
            };


        private string _formPFId;
        public string FormPFId { get { return _formPFId; } set { _formPFId = value; } }

        public override void Initialize(int id)
        {
            ExposureMeasure em;
            // An id missing from Measures makes Initialize return early, so the instance keeps its
            // current values rather than throwing.
            em = Measures.FirstOrDefault(x => x.Id == id);
            if (em == null)
                return;
            Name = em.Name;
            
            FormPFId = em.FormPFId;
            Id = em.Id;
        }

        protected bool Equals(ExposureMeasure other)
        {
            // Id is not compared; Dollar has a null FormPFId, which String.Equals matches only
            // against another null.
            return String.Equals(Name, other.Name) && String.Equals(FormPFId, other.FormPFId);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((ExposureMeasure) obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                return ((Name != null ? Name.GetHashCode() : 0)*397) ^ (FormPFId != null ? FormPFId.GetHashCode() : 0);
            }
        }
    }
}
