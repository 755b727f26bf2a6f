/*
 * Holds one fund's internal id, name and type for display, raising change notification only when a
 * value actually changes, and compares instances by value over all three fields.
 */
using Quavivex.DataModel;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.UI.ViewModels
{
    public class FundViewModel : ViewModelBase
    {
        private string _fundInternalId;
        private string _name;
        private FundType _type;

        public string FundInternalId
        {
            get { return _fundInternalId; }
            set
            {
                if (_fundInternalId == value) return;
                _fundInternalId = value;
                NotifyPropertyChanged(() => FundInternalId);
            }
        }

        public string Name
        {
            get { return _name; }
            set
            {
                if (_name == value) return;
                _name = value;
                NotifyPropertyChanged(() => Name);
            }
        }

        public FundType Type
        {
            get { return _type; }
            set
            {
                // When no type is set yet, the assignment always goes through and notifies, even
                // if the new value is also null.
                if (_type != null) if(_type.Equals(value)) return;
                _type = value;
                NotifyPropertyChanged(() => Type);
            }
        }

        /// <summary>
        /// Value equality over id, name and type; RebuildChildItems matches funds by FundInternalId
        /// only and does not use this.
        /// </summary>
        protected bool Equals(FundViewModel other)
        {
            return string.Equals(_fundInternalId, other._fundInternalId) && string.Equals(_name, other._name) && Equals(_type, other._type);
        }

        public override bool Equals(object obj)
        {
            if (ReferenceEquals(null, obj)) return false;
            if (ReferenceEquals(this, obj)) return true;
            // An instance of a derived class never equals a FundViewModel, even with the same
            // fields.
            if (obj.GetType() != this.GetType()) return false;
            return Equals((FundViewModel) obj);
        }

        public override int GetHashCode()
        {
            // Combines the three field hashes with the multiplier 397, and a null field
            // contributes 0; unchecked lets the multiplication wrap on overflow instead of
            // throwing.
            unchecked
            {
                int hashCode = _fundInternalId != null ? _fundInternalId.GetHashCode() : 0;
                hashCode = (hashCode * 397) ^ (_name != null ? _name.GetHashCode() : 0);
                hashCode = (hashCode * 397) ^ (_type != null ? _type.GetHashCode() : 0);
                return hashCode;
            }
        }
    }
}
