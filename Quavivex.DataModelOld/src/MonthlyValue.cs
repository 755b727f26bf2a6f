/*
 * Holds values of type T keyed by an integer month slot, filled by copying another instance, from
 * a list by position, or slot by slot through the indexer, which reads default(T) for any slot it
 * does not hold.
 */
using System;
using System.Collections.Generic;

namespace Quavivex.DataModelOld
{
    [Serializable]
    public class MonthlyValue<T>
    {
        public Dictionary<int, T> MonthlyValues
        {
            get { return _monthlyValues; }
            set { _monthlyValues = value; }
        }
        private Dictionary<int, T> _monthlyValues = new Dictionary<int, T>();

        public MonthlyValue() { }

        public MonthlyValue(MonthlyValue<T> items)
        {
            if (items != null && items._monthlyValues != null)
            {
                foreach (KeyValuePair<int, T> item in items._monthlyValues)
                {
                    _monthlyValues[item.Key] = item.Value;
                }
            }
        }

        /// <summary>
        /// List order sets the keys, so items a, b and c land at keys 0, 1 and 2.
        /// </summary>
        public MonthlyValue(List<T> items)
        {
            if (items != null)
            {
                int i = 0;
                foreach (T item in items)
                {
                    _monthlyValues[i] = item;
                    i++;
                }
            }
        }

        public T this[int index]
        {
            get
            {
                // Index 12, index -1 and an unset month all return default(T), such as 0 for int,
                // instead of throwing.
                if (_monthlyValues == null || index < 0 || index > 11 || !_monthlyValues.ContainsKey(index))
                    return default(T);
                else return _monthlyValues[index];
            }
            set
            {
                // The public property setter may have stored null, so the map is rebuilt before
                // writing.
                if (_monthlyValues == null) 
                    _monthlyValues = new Dictionary<int, T>();
                _monthlyValues[index] = value;
            }
        }
    }
}
