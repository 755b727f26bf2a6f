/*
 * Defines two fixed entries, Long (Id 1) and Short (Id 2); Initialize copies one of them onto an
 * instance by looking its Id up in Values.
 */
using System;
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
    [Serializable]
    public class LongShortValue : DataModelDictionaryBase
    {
        public static readonly LongShortValue Long = new LongShortValue
        {
            Id = 1,
            Name = "Long"
        };

        public static readonly LongShortValue Short = new LongShortValue
        {
            Id = 2,
            Name = "Short"
        };

        /// <summary>
        /// Declared after Long and Short because static fields initialize in textual order; moved
        /// above them, this array would hold nulls.
        /// </summary>
        public static readonly LongShortValue[] Values =
        {
            Long,
            Short
        };

        public override void Initialize(int id)
        {
            var value = Values.FirstOrDefault(x => x.Id == id);
            if (value == null)
                return;

            Name = value.Name;
            Id = value.Id;
        }
    }
}
