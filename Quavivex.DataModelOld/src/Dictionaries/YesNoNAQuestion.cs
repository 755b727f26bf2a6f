/*
 * Sets a dictionary entry's Name and Id from a fixed set of three answers, looked up by Id: No is
 * 0, Yes is 1 and NA is 2.
 */
using System;
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
   [Serializable]
    public class YesNoNAQuestion : DataModelDictionaryBase
    {
       public static  readonly  YesNoQuestion No = new YesNoQuestion() { Name = "No", Id = 0 };
       public static readonly YesNoQuestion Yes = new YesNoQuestion() { Name = "Yes", Id = 1 };
       public static readonly YesNoQuestion NA = new YesNoQuestion() { Name = "NA", Id = 2 };

       public static  YesNoQuestion[] Answers =  new[] { Yes, No, NA};


       public override void Initialize(int id)
       {
           var item = Answers.FirstOrDefault(x => x.Id == id);

           // An Id with no match, such as 3, returns early and leaves the current Name and Id
           // unchanged.
           if (item == null) { 
               return;
           }
            Name = item.Name;
            Id = item.Id;
       }

    }
}
