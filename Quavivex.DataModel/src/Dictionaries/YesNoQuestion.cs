/*
 * Provides the two yes/no answers, No with Id 0 and Yes with Id 1, and fills an instance from them
 * by Id.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class YesNoQuestion : DataModelDictionaryBase
    {
        public static readonly YesNoQuestion No = new YesNoQuestion
        {
            Name = "No",
            Id = 0
            
        };
        public static readonly YesNoQuestion Yes = new YesNoQuestion
        {
            Name = "Yes",
            Id = 1
        };

        public static YesNoQuestion[] Answers = new[] { Yes, No };

        public override void Initialize(int id)
        {
            var t = Answers.FirstOrDefault(x => x.Id == id);
            // Any Id other than 0 or 1 returns with the instance unchanged.
            if (t == null) return;
            Name = t.Name;
            Id = t.Id;
        }
    }
}
