/*
 * Base class for the lookup-list types. Each element has an Id and a Name, and each subclass fills
 * itself from its own static list in Initialize. Equality and hashing go by Id within one exact
 * runtime type. IsNullOrEmpty gives callers one check that covers a missing element and an element
 * with no Name.
 */
using System;

namespace Quavivex.DataModel.Dictionaries
{
    [Serializable]
    public abstract class DataModelDictionaryBase
    {
        public string Name { get; set; }
        public int Id { get; set; }

        public abstract void Initialize(int id);

        protected bool Equals(DataModelDictionaryBase other)
        {
            return Id == other.Id;
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // The types must match exactly, so this never reports equal for an element of a
            // different subclass that has the same Id.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((DataModelDictionaryBase) obj);
        }

        /// <summary>
        /// True when both sides are null, are the same reference, or Equals(object) holds; false
        /// when exactly one side is null.
        /// </summary>
        public static bool operator ==(DataModelDictionaryBase obj1, DataModelDictionaryBase obj2)
        {
            if (Equals(obj1, obj2))
                return true;
            if (Equals(obj1, null) || Equals(obj2, null))
                return false;

            return obj1.Equals(obj2);
        }

        public static bool operator !=(DataModelDictionaryBase obj1, DataModelDictionaryBase obj2)
        {
            if (Equals(obj1, obj2))
                return false;
            if (Equals(obj1, null) || Equals(obj2, null))
                return true;

            return !obj1.Equals(obj2);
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
