/*
 * Fixed list of two versions, Id 1 and Id 2, each with a matching AIFMDId string.
 */
using System;
using System.Linq;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class VersionType : DataModelDictionaryBase
    {
        public static readonly VersionType AIFMDVersion1_1 = new VersionType { Id = 1, Name = "1.1", AIFMDId = "1.1", };
        public static readonly VersionType AIFMDVersion1_2 = new VersionType { Id = 2, Name = "1.2", AIFMDId = "1.2", };
        public static VersionType[] AIFMDVersions = { AIFMDVersion1_1, AIFMDVersion1_2 }; 
        public string AIFMDId { get; set; }

        /// <summary>
        /// Returns null for a null id and for any id other than 1 or 2.
        /// </summary>
        public static VersionType GetById(int? id)
        {
            var versionTypeTogle = id != null ? 
                AIFMDVersions.FirstOrDefault(x => x.Id == id) : null;
            return versionTypeTogle;
        }

        /// <summary>
        /// Copies Id, Name and AIFMDId. An id outside the list leaves the object unchanged.
        /// </summary>
        public override void Initialize(int id)
        {
            var versionTypeTogle = AIFMDVersions.FirstOrDefault(x => x.Id == id);
            if (versionTypeTogle == null)
            {
                return;
            }

            Id = versionTypeTogle.Id;
            Name = versionTypeTogle.Name;
            AIFMDId = versionTypeTogle.AIFMDId;
        }
    }
}
