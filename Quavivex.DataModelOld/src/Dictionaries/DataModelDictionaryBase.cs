using System;

namespace Quavivex.DataModelOld.Dictionaries
{
    [Serializable]
    public abstract class DataModelDictionaryBase
    {
        /// <summary>
        ///     Name of dictionary
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        ///     Id of dictionary
        /// </summary>
        public int Id { get; set; }

        /// <summary>
        ///     Method name is pretty self evident. It should fill name and id, based on given value.
        /// </summary>
        /// <param name="id">If id differs from name then implement it.</param>
        public abstract void Initialize(int id);

        protected bool Equals(DataModelDictionaryBase other)
        {
            return Id == other.Id;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            if (obj.GetType() != GetType()) return false;
            return Equals((DataModelDictionaryBase)obj);
        }

        public override int GetHashCode()
        {
            return Id;
        }

        public static bool IsNullOrEmpty(DataModelDictionaryBase dictionaryElement)
        {
            return dictionaryElement == null || string.IsNullOrEmpty(dictionaryElement.Name);
        }
    }
}
