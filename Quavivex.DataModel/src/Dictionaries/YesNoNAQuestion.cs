/*
 * Provides a three-answer dictionary (Yes, No, NA) whose Initialize fills an instance's Name and
 * Id from the shared static Answers array.
 */
using System;
using System.Linq;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class YesNoNAQuestion : DataModelDictionaryBase
    {
        public static readonly YesNoQuestion No = new YesNoQuestion { Name = "No", Id = 0 };
        public static readonly YesNoQuestion Yes = new YesNoQuestion { Name = "Yes", Id = 1 };
         public static readonly YesNoQuestion NA = new YesNoQuestion { Name = "NA", Id = 2 };

         public static YesNoQuestion[] Answers = new[] { Yes, No, NA }; 
       

        public override void Initialize(int id)
        {
            var answer = Answers.FirstOrDefault(x => x.Id == id);
            // An id matching no answer, such as 5, returns early and leaves Name and Id unchanged;
            // Initialize(2) copies "NA" and 2.
            if (answer == null) return;
            Name = answer.Name;
            Id = answer.Id;
        }




    }
}
