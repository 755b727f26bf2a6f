/*
 * Filing types for the FormPF and AIFMD reports, where an entry carries a FormPF code and, for
 * some types, an AIFMD code too. Two static lists mark which types each report accepts. GetById
 * and Initialize both search the FormPF list first and then the AIFMD list. Equality and hashing
 * use the name and both codes, so a deserialized copy still equals its static entry.
 */
using System;
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
    [Serializable]
    public class FilingType : DataModelDictionaryBase
    {
        public static readonly FilingType Initial = new FilingType() { Name = "Initial Filing", FormPFId = "PF-INIT", AIFMDId = "INIT", Id = 1 };
        public static readonly FilingType Amendment = new FilingType() { Name = "Amendment Filing", FormPFId = "PF-AMEND", AIFMDId = "AMND", Id = 2 };
        //no equivalent in AIFMD
        public static readonly FilingType Update = new FilingType() { Name = "Updating Filing", FormPFId = "PF-UPDATING", Id = 3 };
        public static readonly FilingType Transition = new FilingType() { Name = "Transition Filing", FormPFId = "PF-TRANS", Id = 4 };
        public static readonly FilingType Final = new FilingType() { Name = "Final Filing", FormPFId = "PF-FINAL", Id = 5 };

        /// <summary>
        /// Every AIFMD type is also in this list, so any id from 1 to 5 is found in this first
        /// search.
        /// </summary>
        public static FilingType[] FormPFFilingTypes = new FilingType[] { Initial, Amendment, Update, Transition, Final };
        /// <summary>
        /// Only Initial and Amendment carry an AIFMDId; Update, Transition and Final leave it null.
        /// </summary>
        public static FilingType[] AIFMDFilingTypes = new FilingType[] { Initial, Amendment };

        /// <summary>
        /// Returns the shared static instance itself, so setting its properties changes that entry
        /// for every user; an id outside 1 to 5 gives null.
        /// </summary>
        public static FilingType GetById(int id)
        {
            FilingType ft;
            ft = FormPFFilingTypes.FirstOrDefault(x => x.Id == id);
            if (ft == null)
            {
                ft = AIFMDFilingTypes.FirstOrDefault(x => x.Id == id);
                if (ft == null)
                    return null;
            }
            return ft;
        }

        private string _formPFId;
        public string FormPFId { get { return _formPFId; } set { _formPFId = value; } }

        private string _aifmdId;
        public string AIFMDId { get { return _aifmdId; } set { _aifmdId = value; } }

        /// <summary>
        /// Unlike GetById, fills this instance from the matching entry; an unknown id returns early
        /// and keeps the current values.
        /// </summary>
        public override void Initialize(int id)
        {
            FilingType ft;
            ft = FormPFFilingTypes.FirstOrDefault(x => x.Id == id);
            if (ft == null)
            {
                ft = AIFMDFilingTypes.FirstOrDefault(x => x.Id == id);
                if (ft == null)
                    return;
            }

            Id = ft.Id;
            Name = ft.Name;
            FormPFId = ft.FormPFId;
            AIFMDId = ft.AIFMDId;
        }

        /// <summary>
        /// Id is left out, so two entries match on the name and codes alone.
        /// </summary>
        protected bool Equals(FilingType other)
        {
            return String.Equals(Name, other.Name) && String.Equals(FormPFId, other.FormPFId) && String.Equals(AIFMDId, other.AIFMDId);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((FilingType)obj);
        }

        public override int GetHashCode()
        {
            unchecked
            {
                int hashCode = (Name != null ? Name.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (FormPFId != null ? FormPFId.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (AIFMDId != null ? AIFMDId.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
