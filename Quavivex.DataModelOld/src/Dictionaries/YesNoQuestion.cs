/*
 * Holds two answers, No with Id 0 and Yes with Id 1, and fills an object from them by Id.
 */
using System.Linq;
using System;
namespace Quavivex.DataModelOld.Dictionaries
{
    [Serializable()]
    public class YesNoQuestion : DataModelDictionaryBase
    {
        public static readonly YesNoQuestion No = new YesNoQuestion()
        {
            Name = "No",
            Id = 0
        };

        public static readonly YesNoQuestion Yes = new YesNoQuestion()
        {
            Name = "Yes",
            Id = 1
        };

        public static YesNoQuestion[] Answers = new YesNoQuestion[]
        {
            Yes, No
        };

        /// <summary>
        /// Initialize(0) loads "No". Any Id other than 0 or 1 returns and leaves Name and Id as
        /// they were.
        /// </summary>
        public override void Initialize(int id)
        {
            var source = Answers.FirstOrDefault(x => x.Id == id);
            if(source == null)
            {
                return;
            }

            Name = source.Name;
            Id = source.Id;
        }
    }
}
