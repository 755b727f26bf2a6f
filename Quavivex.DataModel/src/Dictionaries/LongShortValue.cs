using System;
using System.Linq;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class LongShortValue : DataModelDictionaryBase
    {
        /// <summary>
        /// The value that will get sent to the AIF MDP (EU only at this time)
        /// </summary>
        public string AIFMDId { get; set; }
        /// <summary>
        /// Looks the id up in Values; an unknown id returns early and leaves this instance
        /// unchanged. AIFMDId is not copied here.
        /// </summary>
        public override void Initialize(int id)
        {
            LongShortValue item = Values.FirstOrDefault(x => x.Id == id);
            if(item == null) return;
            Name = item.Name;
            Id = item.Id;
        }

        /// <summary>
        /// Values below must be declared after Long and Short, since static fields initialize in
        /// order and earlier ones would be null.
        /// </summary>
        public static readonly LongShortValue Long = new LongShortValue { Id = 1, Name = "Long", AIFMDId = "L" };
        public static readonly LongShortValue Short = new LongShortValue { Id = 2, Name = "Short", AIFMDId = "S" };
        public static readonly LongShortValue[] Values = { Long, Short };
    }
}
