/*
 * Defines 24 stress-test moves as shared read-only instances, each combining a unit from the
 * MoveMeasure enum with a signed whole-number size. They are collected in Measures so Initialize
 * can copy a move's Name, unit, size and Id onto another object by Id. Moves come in pairs: the
 * odd Id is the increase and the next even Id the matching decrease, with a MoveValue of equal
 * size and opposite sign. Measures must be declared after the fields it lists, because static
 * initializers run in declaration order.
 */
using System;
using System.Linq;
using Quavivex.DataModel.Enums;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class MarketMoveMeasure:DataModelDictionaryBase
    {
        /// <summary>
        /// Ids follow the order in which the pairs are listed, not their size. The 5 and 20 percent
        /// pairs take Ids 1 to 4, the 10 and 40 percent pairs come later at 13 to 16, and the basis
        /// point pairs run 25, 75, 50, 250.
        /// </summary>
        public static readonly MarketMoveMeasure Increase5P = new MarketMoveMeasure {Id = 1, Name = "Increase5P",MoveMeasure = MoveMeasure.Percent, MoveValue = 5};
        public static readonly MarketMoveMeasure Decrease5P = new MarketMoveMeasure {Id = 2, Name = "Decrease5P", MoveMeasure = MoveMeasure.Percent, MoveValue = -5};
        
        public static readonly MarketMoveMeasure Increase20P = new MarketMoveMeasure {Id = 3, Name = "Increase20P", MoveMeasure = MoveMeasure.Percent, MoveValue = 20};
        public static readonly MarketMoveMeasure Decrease20P = new MarketMoveMeasure {Id = 4, Name = "Decrease20P", MoveMeasure = MoveMeasure.Percent, MoveValue = -20};

        public static readonly MarketMoveMeasure Increase25BP = new MarketMoveMeasure {Id = 5, Name = "Increase25BP", MoveMeasure = MoveMeasure.BasisPoint, MoveValue = 25};
        public static readonly MarketMoveMeasure Decrease25BP = new MarketMoveMeasure {Id = 6, Name = "Decrease25BP", MoveMeasure = MoveMeasure.BasisPoint, MoveValue = -25};

        public static readonly MarketMoveMeasure Increase75BP = new MarketMoveMeasure {Id = 7, Name = "Increase75BP", MoveMeasure = MoveMeasure.BasisPoint, MoveValue = 75};
        public static readonly MarketMoveMeasure Decrease75BP = new MarketMoveMeasure {Id = 8, Name = "Decrease75BP", MoveMeasure = MoveMeasure.BasisPoint, MoveValue = -75};

        public static readonly MarketMoveMeasure Increase50BP = new MarketMoveMeasure {Id = 9, Name = "Increase50BP", MoveMeasure = MoveMeasure.BasisPoint, MoveValue = 50};
        public static readonly MarketMoveMeasure Decrease50BP = new MarketMoveMeasure {Id = 10, Name = "Decrease50BP", MoveMeasure = MoveMeasure.BasisPoint, MoveValue = -50};

        public static readonly MarketMoveMeasure Increase250BP = new MarketMoveMeasure {Id = 11, Name = "Increase250BP", MoveMeasure = MoveMeasure.BasisPoint, MoveValue = 250};
        public static readonly MarketMoveMeasure Decrease250BP = new MarketMoveMeasure {Id = 12, Name = "Decrease250BP", MoveMeasure = MoveMeasure.BasisPoint, MoveValue = -250};
        
        public static readonly MarketMoveMeasure Increase10P = new MarketMoveMeasure {Id = 13, Name = "Increase10P", MoveMeasure = MoveMeasure.Percent, MoveValue = 10};
        public static readonly MarketMoveMeasure Decrease10P = new MarketMoveMeasure {Id = 14, Name = "Decrease10P", MoveMeasure = MoveMeasure.Percent, MoveValue = -10};

        public static readonly MarketMoveMeasure Increase40P = new MarketMoveMeasure {Id = 15, Name = "Increase40P", MoveMeasure = MoveMeasure.Percent, MoveValue = 40};
        public static readonly MarketMoveMeasure Decrease40P = new MarketMoveMeasure {Id = 16, Name = "Decrease40P", MoveMeasure = MoveMeasure.Percent, MoveValue = -40};

        /// <summary>
        /// PercentagePoint is a separate unit from Percent, so Increase5PP (Id 23) and Increase5P
        /// (Id 1) share MoveValue 5 but are distinct entries.
        /// </summary>
        public static readonly MarketMoveMeasure Increase4PP = new MarketMoveMeasure {Id = 17, Name = "Increase4PP", MoveMeasure = MoveMeasure.PercentagePoint, MoveValue = 4};
        public static readonly MarketMoveMeasure Decrease4PP = new MarketMoveMeasure {Id = 18, Name = "Decrease4PP", MoveMeasure = MoveMeasure.PercentagePoint, MoveValue = -4};

        public static readonly MarketMoveMeasure Increase10PP = new MarketMoveMeasure {Id = 19, Name = "Increase10PP", MoveMeasure = MoveMeasure.PercentagePoint, MoveValue = 10};
        public static readonly MarketMoveMeasure Decrease10PP = new MarketMoveMeasure {Id = 20, Name = "Decrease10PP", MoveMeasure = MoveMeasure.PercentagePoint, MoveValue = -10};

        public static readonly MarketMoveMeasure Increase1PP = new MarketMoveMeasure {Id = 21, Name = "Increase1PP", MoveMeasure = MoveMeasure.PercentagePoint, MoveValue = 1};
        public static readonly MarketMoveMeasure Decrease1PP = new MarketMoveMeasure {Id = 22, Name = "Decrease1PP", MoveMeasure = MoveMeasure.PercentagePoint, MoveValue = -1};

        public static readonly MarketMoveMeasure Increase5PP = new MarketMoveMeasure {Id = 23, Name = "Increase5PP", MoveMeasure = MoveMeasure.PercentagePoint, MoveValue = 5};
        public static readonly MarketMoveMeasure Decrease5PP = new MarketMoveMeasure {Id = 24, Name = "Decrease5PP", MoveMeasure = MoveMeasure.PercentagePoint, MoveValue = -5};
        
        /// <summary>
        /// Holds the same instances as the fields above, in Id order. Initialize searches only this
        /// array, so a new move must be added here as well as declared above it.
        /// </summary>
        public static readonly MarketMoveMeasure[] Measures = new[]
        {
            Increase5P,
            Decrease5P,
            
            Increase20P,
            Decrease20P,
            
            Increase25BP,
            Decrease25BP,

            Increase75BP,
            Decrease75BP,

            Increase50BP,
            Decrease50BP,

            Increase250BP,
            Decrease250BP,

            Increase10P, 
            Decrease10P,

            Increase40P,
            Decrease40P,

            Increase4PP,
            Decrease4PP,

            Increase10PP,
            Decrease10PP,

            Increase1PP,
            Decrease1PP,

            Increase5PP,
            Decrease5PP
        };

        /// <summary>
        /// Unit in which MoveValue is expressed. In every table entry the direction of the move is
        /// carried by the sign of MoveValue, not by the unit.
        /// </summary>
        public MoveMeasure MoveMeasure { get; set; }

        /// <summary>
        /// Signed size of the move: positive for increases and negative for decreases. For example,
        /// Decrease250BP holds -250 with unit BasisPoint.
        /// </summary>
        public int MoveValue { get; set; }

        /// <summary>
        /// Copies the entry with the given Id onto this object. For example, Initialize(8) gives
        /// Name "Decrease75BP", MoveMeasure BasisPoint, MoveValue -75 and Id 8. Any Id outside 1 to
        /// 24 returns early and leaves all four properties as they were.
        /// </summary>
        public override void Initialize(int id)
        {
            var movemeasure = Measures.FirstOrDefault(x => x.Id == id);

            if (movemeasure == null)
                return;

            Name = movemeasure.Name;
            MoveMeasure = movemeasure.MoveMeasure;
            MoveValue = movemeasure.MoveValue;
            Id = movemeasure.Id;
        }
    }
}
