/*
 * Defines three value-at-risk weighting methods, each with a FormPFId, and fills an object from
 * them by Id.
 */
using System;
using System.Linq;

namespace Quavivex.DataModelOld.Dictionaries
{
    [Serializable()]
    public class VARWeightingMethod : DataModelDictionaryBase
    {
        public static readonly VARWeightingMethod None = new VARWeightingMethod()
        {
            Name = "None",
            FormPFId = "NONE",
            Id = 1,
        };

        public static readonly VARWeightingMethod Exponential = new VARWeightingMethod()
        {
            Name = "Exponential",
            FormPFId = "EXP",
            Id = 2,
        };

        public static readonly VARWeightingMethod Other = new VARWeightingMethod()
        {
            Name = "Other",
            FormPFId = "OTH",
            Id = 3,
        };

        /// <summary>
        /// Built from the three fields above, which static initialization sets first; declaring
        /// this array above them would fill it with nulls.
        /// </summary>
        public static readonly VARWeightingMethod[] Methods = new[] { None, Exponential, Other };
        public string FormPFId { get; set; }

        public override void Initialize(int id)
        {
            var source = Methods.FirstOrDefault(x => x.Id == id);
            // An Id other than 1, 2 or 3 skips the copy and leaves this object unchanged.
            if (source != null)
            {
                this.Id = source.Id;
                this.Name = source.Name;
                this.FormPFId = source.FormPFId;
            }
        }
    }
}
