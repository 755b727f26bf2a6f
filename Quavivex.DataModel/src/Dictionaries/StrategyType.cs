/*
 * Two-entry strategy list, single primary or multi-strategy. Key is true only for the
 * multi-strategy entry, and FormPFId holds each entry's one-letter code.
 */
using System.Linq;

namespace Quavivex.DataModel.Dictionaries
{
    public class StrategyType : DataModelDictionaryBase
    {
        public static readonly StrategyType SinglePrimaryStrategy = new StrategyType { Id = 0, Key = false, Name = "Single primary strategy", FormPFId = "S" };
        public static readonly StrategyType MultiStrategy = new StrategyType { Id = 1, Key = true, Name = "Multi-strategy", FormPFId = "M" };

        public static readonly StrategyType[] StrategyTypes =
            {
                SinglePrimaryStrategy,
                MultiStrategy
            };

        public string FormPFId { get; set; }

        public bool Key { get; private set; }

        /// <summary>
        /// Copies Id and Name from the shared entry with that id. Key and FormPFId are not copied,
        /// and ids other than 0 and 1 leave the object as it was.
        /// </summary>
        public override void Initialize(int id)
        {
            var strategyTogleFirstOrDefault = StrategyTypes.FirstOrDefault(x => x.Id == id);
            if (strategyTogleFirstOrDefault != null)
            {
                Id = strategyTogleFirstOrDefault.Id;
                Name = strategyTogleFirstOrDefault.Name;
            }
        }
    }
}
