/*
 * Defines the three value-at-risk weighting methods, each with a US form code and an Id, and fills
 * an instance from Methods by Id through Initialize.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public class VARWeightingMethod : DataModelDictionaryBase
    {
        /// <summary>
        /// Code of the element used in the FormPF report
        /// </summary>
        public string FormPFId { get; set; }


        public static readonly VARWeightingMethod None = new VARWeightingMethod
        {
            Name = "None", 
            FormPFId = "NONE", 
            Id = 1,
        };
        public static readonly VARWeightingMethod Exponential = new VARWeightingMethod
        {
            Name = "Exponential", 
            FormPFId = "EXP", 
            Id = 2,
        };
        public static readonly VARWeightingMethod Other = new VARWeightingMethod
        {
            Name = "Other", 
            FormPFId = "OTH", 
            Id = 3,
        };

        /// <summary>
        /// Declared after the named instances, because static fields initialize in textual order
        /// and an earlier placement would leave nulls here.
        /// </summary>
        public static readonly VARWeightingMethod[] Methods = new[]
        {
            None,
            Exponential,
            Other
        };

        /// <summary>
        /// Copies Id, Name and FormPFId from the matching entry. An Id other than 1, 2 or 3 leaves
        /// the instance unchanged.
        /// </summary>
        public override void Initialize(int id)
        {
            var t = Methods.FirstOrDefault(x => x.Id == id);
            if (t != null)
            {
                Id = t.Id;
                Name = t.Name;
                FormPFId = t.FormPFId;
            }
        }


    }
}
