/*
 * Defines three kinds of related person for Form PF reporting, each a display name paired with a
 * Form PF code. Unlike the other lists it does not derive from DataModelDictionaryBase, so it has
 * no Id and no Initialize. An instance is matched to an entry only through Equals on both fields.
 */
namespace Quavivex.DataModelOld.Dictionaries
{
    [System.Serializable]
    public class RelatedPersonType
    {
        public static readonly RelatedPersonType SECRegisteredAdviserERAActiveFirm = new RelatedPersonType
        {
            Name = "SEC Registered Adviser or ERA active firm",
            FormPFId = "RGSTD_ERA"
        };

        public static readonly RelatedPersonType CommodityPoolOperator = new RelatedPersonType
        {
            Name = "Commodity Pool Operator or Commodity Trading advisor",
            FormPFId = "CPO_CTA"
        };

        public static readonly RelatedPersonType RelyingAdviserSpecialPurposeVehicle = new RelatedPersonType
        {
            Name = "Relying Adviser or Special Purpose Vehicle",
            FormPFId = "RELY_SPV"
        };

        /// <summary>
        /// Holds the three entries in display order; nothing in this class searches it.
        /// </summary>
        public static readonly RelatedPersonType[] Types = new[]
        {
            SECRegisteredAdviserERAActiveFirm,
            CommodityPoolOperator,
            RelyingAdviserSpecialPurposeVehicle
        };

        private string _name;
        private string _formPFId;

        public string Name
        {
            get { return _name; }
            set { _name = value; }
        }

        public string FormPFId
        {
            get { return _formPFId; }
            set { _formPFId = value; }
        }

        protected bool Equals(RelatedPersonType other)
        {
            // Both fields must match, so a copy with the same name but another code is not equal.
            return string.Equals(Name, other.Name) && string.Equals(FormPFId, other.FormPFId);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj))
                return false;
            if (ReferenceEquals(this, obj))
                return true;
            if (obj.GetType() != this.GetType())
                return false;
            return Equals((RelatedPersonType)obj);
        }

        public override int GetHashCode()
        {
            // Null fields count as 0, so an instance with neither field set hashes to 0.
            return ((Name != null ? Name.GetHashCode() : 0) * 397) ^ (FormPFId != null ? FormPFId.GetHashCode() : 0);
        }
    }
}
