/*
 * Fixed yes/no list: the two shared instances carry Id 0 or 1, a bool Key, and "false"/"true" as
 * their AIFMDId and FormPFId codes.
 */
using System.Linq;

namespace Quavivex.DataModel.Dictionaries
{
    public class BooleanType : DataModelDictionaryBase
    {
        public static readonly BooleanType False = new BooleanType { Id = 0, Key = false, Name = "No", AIFMDId = "false", FormPFId = "false", };
        public static readonly BooleanType True = new BooleanType { Id = 1, Key = true, Name = "Yes", AIFMDId = "true", FormPFId = "true", };
        public static BooleanType[] BooleanTypes = { False, True, };
        public string AIFMDId { get; set; }

        public string FormPFId { get; set; }

        public bool Key { get; private set; }

        /// <summary>
        /// Copies Id, Key, Name and both codes from the matching shared instance. An id other than
        /// 0 or 1 leaves the object unchanged.
        /// </summary>
        public override void Initialize(int id)
        {
            var booleanTypeTogleFirstOrDefault = BooleanTypes.FirstOrDefault(x => x.Id == id);
            if (booleanTypeTogleFirstOrDefault != null)
            {
                Id = booleanTypeTogleFirstOrDefault.Id;
                Key = booleanTypeTogleFirstOrDefault.Key;
                Name = booleanTypeTogleFirstOrDefault.Name;
                AIFMDId = booleanTypeTogleFirstOrDefault.AIFMDId;
                FormPFId = booleanTypeTogleFirstOrDefault.FormPFId;
            }
        }
    }
}
