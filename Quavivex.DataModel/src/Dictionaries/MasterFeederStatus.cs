/*
 * Lists the three master/feeder statuses, each with a name, a directive code and an Id from 1 to
 * 3. GetById returns the shared instance and throws for an unknown Id, while Initialize copies an
 * entry onto an existing object and does nothing for an unknown Id. Equality depends on code and
 * name.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class MasterFeederStatus : DataModelDictionaryBase
    {

        /// <summary>
        /// Id used in AIFMD export
        /// </summary>
        public string AIFMDId { get; set; }


        public static readonly MasterFeederStatus Master = new MasterFeederStatus 
        { 
            Name = "Master",
            AIFMDId = "MASTER",
            Id = 1,
        };

        public static readonly MasterFeederStatus Feeder = new MasterFeederStatus 
        { 
            Name = "Feeder",
            AIFMDId = "FEEDER",
            Id = 2,
        };

        public static readonly MasterFeederStatus None = new MasterFeederStatus 
        { 
            Name = "Neither feeder nor master",
            AIFMDId = "NONE",
            Id = 3
        };

        /// <summary>
        /// Must follow the named instances, because static fields initialize in textual order.
        /// </summary>
        public static MasterFeederStatus[] MasterFeederStatuses = new[]
        {
            Master,
            Feeder, 
            None
        };

        /// <summary>
        /// Returns the shared instance itself, not a copy. For example, 2 gives Feeder, while 4
        /// throws ApplicationException with the Id in its message.
        /// </summary>
        public static MasterFeederStatus GetById(int id)
        {
            var v = MasterFeederStatuses.FirstOrDefault(x => x.Id == id);
            if (v == null) throw new ApplicationException(string.Format("Master feeder status with id {0} not found!", id));

            return v;
        }


        public override void Initialize(int id)
        {
            var t = MasterFeederStatuses.FirstOrDefault(x => x.Id == id);
            // Unlike GetById, an unknown Id returns silently and leaves the instance unchanged.
            if (t == null) return;
            Name = t.Name;
            Id = t.Id;
            AIFMDId = t.AIFMDId;
        }

        /// <summary>
        /// Compares AIFMDId and Name ordinally, with nulls matching; Id is ignored.
        /// </summary>
        protected bool Equals(MasterFeederStatus other)
        {
            return string.Equals(AIFMDId, other.AIFMDId) && string.Equals(Name, other.Name);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != this.GetType()) return false;
            return Equals((MasterFeederStatus) obj);
        }

        /// <summary>
        /// Hashes the same two fields as Equals: the code's hash times 397, XORed with Name's hash.
        /// A null field counts as 0, and overflow wraps instead of throwing.
        /// </summary>
        public override int GetHashCode()
        {
            unchecked
            {
                return ((AIFMDId != null ? AIFMDId.GetHashCode() : 0)*397) ^ (Name != null ? Name.GetHashCode() : 0);
            }
        }
    }
}
