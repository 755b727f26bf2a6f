/*
 * A fixed yes/no lookup: False has Id 0 and True has Id 1. Initialize fills an instance from one
 * of these entries by number. Because the base Equals compares Id only, an instance initialized
 * with 1 equals True.
 */
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
    public class BooleanType : DataModelDictionaryBase
    {
        public static readonly BooleanType False = new BooleanType
                                                       {
                                                           Id = 0,
                                                           Key = false,
                                                           Name = "No"
                                                       };

        public static readonly BooleanType True = new BooleanType
                                                      {
                                                          Id = 1,
                                                          Key = true,
                                                          Name = "Yes"
                                                      };

        /// <summary>
        /// Must stay below False and True, because static initializers run in textual order and,
        /// placed above them, this array would hold nulls.
        /// </summary>
        public static BooleanType[] BooleanTypes = new[] { False, True };

        public bool Key { get; private set; }

        public override void Initialize(int id)
        {
            var value = BooleanTypes.FirstOrDefault(x => x.Id == id);

            // Any id other than 0 or 1 finds no entry, and the instance keeps its current values.
            if (value != null)
            {
                Id = value.Id;
                Key = value.Key;
                Name = value.Name;
            }
        }
    }
}
