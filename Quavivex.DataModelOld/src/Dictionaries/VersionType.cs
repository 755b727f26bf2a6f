/*
 * A fixed version lookup with two entries: Id 1 named "1.1" and Id 2 named "1.2". GetById returns
 * the shared static entry itself, while Initialize copies Id and Name onto the calling instance.
 * Both ways give something equal to the static entry, because the base Equals compares Id only.
 */
using System;
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
    [Serializable]
    public class VersionType : DataModelDictionaryBase
    {
        public static readonly VersionType AIFMDVersion1_1 = new VersionType()
                                                                 {
                                                                     Id = 1,
                                                                     Name = "1.1"
                                                                 };

        public static readonly VersionType AIFMDVersion1_2 = new VersionType()
                                                                 {
                                                                     Id = 2,
                                                                     Name = "1.2"
                                                                 };

        /// <summary>
        /// Placed after the two entries it lists, since static fields initialize in textual order.
        /// </summary>
        public static VersionType[] AIFMDVersions = new[] { AIFMDVersion1_1, AIFMDVersion1_2 };

        public static VersionType GetById(int? id)
        {
            VersionType retVal = null;

            // A null id skips the search and returns null, just as an unlisted id such as 3 does.
            if (id.HasValue)
            {
                retVal = AIFMDVersions.FirstOrDefault(x => x.Id == id);
            }

            return retVal;
        }

        public override void Initialize(int id)
        {
            var value = AIFMDVersions.FirstOrDefault(x => x.Id == id);
            // An unknown id leaves Id and Name as they were, without throwing.
            if (value == null)
            {
                return;
            }
            Id = value.Id;
            Name = value.Name;
        }
    }
}
