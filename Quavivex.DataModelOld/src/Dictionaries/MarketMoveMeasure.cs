/*
 * Defines 24 stress-test moves as static instances and collects them in Measures. Each move pairs
 * a MoveMeasure unit (Percent, BasisPoint or PercentagePoint) with a signed whole-number
 * MoveValue. Ids run from 1 to 24 in pairs: every odd Id is an increase, and the next even Id is
 * the decrease of the same size and unit. The sign of MoveValue, not a separate field, therefore
 * carries the direction. Initialize fills an instance by Id from that array, copying all four
 * properties. The class declares no Equals or GetHashCode of its own.
 */
namespace Quavivex.DataModelOld.Dictionaries
{
    using System;
    using System.Linq;

    using Quavivex.DataModelOld.Enums;

    /// <summary>
    /// The market move measure.
    /// </summary>
    [Serializable]
    public class MarketMoveMeasure : DataModelDictionaryBase
    {
        /// <summary>
        /// The increase 5 p.
        /// </summary>
        public static readonly MarketMoveMeasure Increase5P = new MarketMoveMeasure
                                                    {
                                                        Id = 1,
                                                        Name = "Increase5P",
                                                        MoveMeasure = MoveMeasure.Percent,
                                                        MoveValue = 5
                                                    };

        /// <summary>
        /// The decrease 5 p.
        /// </summary>
        public static readonly MarketMoveMeasure Decrease5P = new MarketMoveMeasure
                                                    {
                                                        Id = 2,
                                                        Name = "Decrease5P",
                                                        MoveMeasure = MoveMeasure.Percent,
                                                        MoveValue = -5
                                                    };

        /// <summary>
        /// The increase 20 p.
        /// </summary>
        public static readonly MarketMoveMeasure Increase20P = new MarketMoveMeasure
                                                     {
                                                         Id = 3,
                                                         Name = "Increase20P",
                                                         MoveMeasure = MoveMeasure.Percent,
                                                         MoveValue = 20
                                                     };

        /// <summary>
        /// The decrease 20 p.
        /// </summary>
        public static readonly MarketMoveMeasure Decrease20P = new MarketMoveMeasure
                                                     {
                                                         Id = 4,
                                                         Name = "Decrease20P",
                                                         MoveMeasure = MoveMeasure.Percent,
                                                         MoveValue = -20
                                                     };

        /// <summary>
        /// The increase 25 bp.
        /// </summary>
        public static readonly MarketMoveMeasure Increase25BP = new MarketMoveMeasure
                                                      {
                                                          Id = 5,
                                                          Name = "Increase25BP",
                                                          MoveMeasure = MoveMeasure.BasisPoint,
                                                          MoveValue = 25
                                                      };

        /// <summary>
        /// The decrease 25 bp.
        /// </summary>
        public static readonly MarketMoveMeasure Decrease25BP = new MarketMoveMeasure
                                                      {
                                                          Id = 6,
                                                          Name = "Decrease25BP",
                                                          MoveMeasure = MoveMeasure.BasisPoint,
                                                          MoveValue = -25
                                                      };

        /// <summary>
        /// The increase 75 bp.
        /// </summary>
        public static readonly MarketMoveMeasure Increase75BP = new MarketMoveMeasure
                                                      {
                                                          Id = 7,
                                                          Name = "Increase75BP",
                                                          MoveMeasure = MoveMeasure.BasisPoint,
                                                          MoveValue = 75
                                                      };

        /// <summary>
        /// The decrease 75 bp.
        /// </summary>
        public static readonly MarketMoveMeasure Decrease75BP = new MarketMoveMeasure
                                                      {
                                                          Id = 8,
                                                          Name = "Decrease75BP",
                                                          MoveMeasure = MoveMeasure.BasisPoint,
                                                          MoveValue = -75
                                                      };

        /// <summary>
        /// The increase 50 bp.
        /// </summary>
        public static readonly MarketMoveMeasure Increase50BP = new MarketMoveMeasure
                                                      {
                                                          Id = 9,
                                                          Name = "Increase50BP",
                                                          MoveMeasure = MoveMeasure.BasisPoint,
                                                          MoveValue = 50
                                                      };

        /// <summary>
        /// The decrease 50 bp.
        /// </summary>
        public static readonly MarketMoveMeasure Decrease50BP = new MarketMoveMeasure
                                                      {
                                                          Id = 10,
                                                          Name = "Decrease50BP",
                                                          MoveMeasure = MoveMeasure.BasisPoint,
                                                          MoveValue = -50
                                                      };

        /// <summary>
        /// The increase 250 bp.
        /// </summary>
        public static readonly MarketMoveMeasure Increase250BP = new MarketMoveMeasure
                                                       {
                                                           Id = 11,
                                                           Name = "Increase250BP",
                                                           MoveMeasure = MoveMeasure.BasisPoint,
                                                           MoveValue = 250
                                                       };

        /// <summary>
        /// The decrease 250 bp.
        /// </summary>
        public static readonly MarketMoveMeasure Decrease250BP = new MarketMoveMeasure
                                                       {
                                                           Id = 12,
                                                           Name = "Decrease250BP",
                                                           MoveMeasure = MoveMeasure.BasisPoint,
                                                           MoveValue = -250
                                                       };

        /// <summary>
        /// The increase 10 p.
        /// </summary>
        public static readonly MarketMoveMeasure Increase10P = new MarketMoveMeasure
                                                     {
                                                         Id = 13,
                                                         Name = "Increase10P",
                                                         MoveMeasure = MoveMeasure.Percent,
                                                         MoveValue = 10
                                                     };

        /// <summary>
        /// The decrease 10 p.
        /// </summary>
        public static readonly MarketMoveMeasure Decrease10P = new MarketMoveMeasure
                                                     {
                                                         Id = 14,
                                                         Name = "Decrease10P",
                                                         MoveMeasure = MoveMeasure.Percent,
                                                         MoveValue = -10
                                                     };

        /// <summary>
        /// The increase 40 p.
        /// </summary>
        public static readonly MarketMoveMeasure Increase40P = new MarketMoveMeasure
                                                     {
                                                         Id = 15,
                                                         Name = "Increase40P",
                                                         MoveMeasure = MoveMeasure.Percent,
                                                         MoveValue = 40
                                                     };

        /// <summary>
        /// The decrease 40 p.
        /// </summary>
        public static readonly MarketMoveMeasure Decrease40P = new MarketMoveMeasure
                                                     {
                                                         Id = 16,
                                                         Name = "Decrease40P",
                                                         MoveMeasure = MoveMeasure.Percent,
                                                         MoveValue = -40
                                                     };

        /// <summary>
        /// The increase 4 pp.
        /// </summary>
        public static readonly MarketMoveMeasure Increase4PP = new MarketMoveMeasure
                                                     {
                                                         Id = 17,
                                                         Name = "Increase4PP",
                                                         MoveMeasure = MoveMeasure.PercentagePoint,
                                                         MoveValue = 4
                                                     };

        /// <summary>
        /// The decrease 4 pp.
        /// </summary>
        public static readonly MarketMoveMeasure Decrease4PP = new MarketMoveMeasure
                                                     {
                                                         Id = 18,
                                                         Name = "Decrease4PP",
                                                         MoveMeasure = MoveMeasure.PercentagePoint,
                                                         MoveValue = -4
                                                     };

        /// <summary>
        /// The increase 10 pp.
        /// </summary>
        public static readonly MarketMoveMeasure Increase10PP = new MarketMoveMeasure
                                                      {
                                                          Id = 19,
                                                          Name = "Increase10PP",
                                                          MoveMeasure = MoveMeasure.PercentagePoint,
                                                          MoveValue = 10
                                                      };

        /// <summary>
        /// The decrease 10 pp.
        /// </summary>
        public static readonly MarketMoveMeasure Decrease10PP = new MarketMoveMeasure
                                                      {
                                                          Id = 20,
                                                          Name = "Decrease10PP",
                                                          MoveMeasure = MoveMeasure.PercentagePoint,
                                                          MoveValue = -10
                                                      };

        /// <summary>
        /// The increase 1 pp.
        /// </summary>
        public static readonly MarketMoveMeasure Increase1PP = new MarketMoveMeasure
                                                     {
                                                         Id = 21,
                                                         Name = "Increase1PP",
                                                         MoveMeasure = MoveMeasure.PercentagePoint,
                                                         MoveValue = 1
                                                     };

        /// <summary>
        /// The decrease 1 pp.
        /// </summary>
        public static readonly MarketMoveMeasure Decrease1PP = new MarketMoveMeasure
                                                     {
                                                         Id = 22,
                                                         Name = "Decrease1PP",
                                                         MoveMeasure = MoveMeasure.PercentagePoint,
                                                         MoveValue = -1
                                                     };

        /// <summary>
        /// The increase 5 pp.
        /// </summary>
        public static readonly MarketMoveMeasure Increase5PP = new MarketMoveMeasure
                                                     {
                                                         Id = 23,
                                                         Name = "Increase5PP",
                                                         MoveMeasure = MoveMeasure.PercentagePoint,
                                                         MoveValue = 5
                                                     };

        /// <summary>
        /// The decrease 5 pp.
        /// </summary>
        public static readonly MarketMoveMeasure Decrease5PP = new MarketMoveMeasure
                                                     {
                                                         Id = 24,
                                                         Name = "Decrease5PP",
                                                         MoveMeasure = MoveMeasure.PercentagePoint,
                                                         MoveValue = -5
                                                     };

        /// <summary>
        /// The measures.
        /// </summary>
        public static readonly MarketMoveMeasure[] Measures = new[]
                                         {
                                             Increase5P, Decrease5P, Increase20P, Decrease20P, Increase25BP,
                                             Decrease25BP, Increase75BP, Decrease75BP, Increase50BP, Decrease50BP,
                                             Increase250BP, Decrease250BP, Increase10P, Decrease10P, Increase40P,
                                             Decrease40P, Increase4PP, Decrease4PP, Increase10PP, Decrease10PP,
                                             Increase1PP, Decrease1PP, Increase5PP, Decrease5PP
                                         };

        /// <summary>
        /// Gets or sets the move measure.
        /// </summary>
        public MoveMeasure MoveMeasure { get; set; }

        /// <summary>
        /// Gets or sets the move value.
        /// </summary>
        public int MoveValue { get; set; }

        /// <inheritdoc />
        public override void Initialize(int id)
        {
            // Measures lists the instances in Id order and is declared after all of them. C# runs
            // static field initializers in textual order, so moving the array above any of those
            // fields would put a null in it, and this lambda would throw NullReferenceException on
            // x.Id once a search reached that slot. The search is linear and stops at the first
            // matching Id, so it makes at most 24 comparisons. Ids are not grouped by unit: 1 to 4
            // are percent, 5 to 12 basis points, 13 to 16 percent again and 17 to 24 percentage
            // points.
            var item = Measures.FirstOrDefault(x => x.Id == id);
            // For example, Initialize(7) stops at the seventh entry, Increase75BP, and
            // Initialize(14) stops at Decrease10P. Initialize(25), Initialize(0) or any negative
            // Id finds nothing and takes this branch, as would an Id that some later edit left out
            // of the array.
            if (item == null)
            {
                // Returning before any assignment leaves the instance exactly as it was. A new
                // instance keeps a null Name, an Id of 0, a MoveValue of 0 and the default
                // MoveMeasure, so a caller that needs to detect a failed lookup must check the Id
                // or Name afterwards.
                return;
            }

            // Name is a compact code, such as Decrease250BP, that repeats in text the direction,
            // size and unit held in MoveValue and MoveMeasure. Editing one of these on a table
            // entry without the others would let the label and the data disagree.
            this.Name = item.Name;
            // MoveMeasure sets the unit in which MoveValue is read. Increase5P and Increase5PP
            // both carry 5 and differ only here, as 5 percent against 5 percentage points. Numbers
            // in different units are not comparable as they stand: Increase250BP carries 250, yet
            // 250 basis points is 2.5 percentage points, which is less than Increase4PP's 4.
            this.MoveMeasure = item.MoveMeasure;
            // MoveValue is positive for every increase and negative for every decrease, and no
            // entry is zero. For example, Decrease75BP has Id 8 and MoveValue -75. Every move has
            // its opposite in the table with the same unit and the negated value, so Increase40P's
            // 40 pairs with Decrease40P's -40. The sizes per unit are 5, 10, 20 and 40 for
            // percent, 25, 50, 75 and 250 for basis points, and 1, 4, 5 and 10 for percentage
            // points.
            this.MoveValue = item.MoveValue;
            // All four values are copied onto this instance rather than returning the shared
            // static object, so changes to this instance leave the table intact. The static fields
            // are readonly only as references, and their properties keep public setters. Setting
            // Increase10P.MoveValue, for example, would change what every later Initialize(13)
            // copies and what every holder of that field sees.
            this.Id = item.Id;
        }
    }
}
