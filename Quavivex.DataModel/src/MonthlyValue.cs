using System;
using System.Collections.Generic;

namespace Quavivex.DataModel
{
    #region MonthlyValue

    /// <summary>
    /// Defines the <see cref="MonthlyValue{T}" />.
    /// </summary>
    /// <typeparam name="T"></typeparam>
    [Serializable]
    public  class MonthlyValue<T>
    {
        #region Fields

        /// <summary>
        /// Keys are month indexes; the indexer reads only 0 through 11 but can write any key.
        /// </summary>
        private Dictionary<int, T> _monthlyValues = new Dictionary<int, T>();

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets the MonthlyValues.
        /// </summary>
        public Dictionary<int, T> MonthlyValues
        {
            get
            {
                return _monthlyValues;
            }
            set
            {
                _monthlyValues = value;
            }
        }

        #endregion

        #region Constructor
        public MonthlyValue()
        {
        }

        /// <summary>
        /// Copies the entries into a new dictionary. Values are shared, so reference-type values
        /// such as arrays still point to the same objects. A null source gives an empty container.
        /// </summary>
        public MonthlyValue(MonthlyValue<T> items)
        {
            if (items != null && items._monthlyValues != null)
            {
                foreach (var item in items._monthlyValues)
                {
                    _monthlyValues[item.Key] = item.Value;
                }
            }
        }

        /// <summary>
        /// Assigns keys 0, 1, 2... in list order; a list of 3 fills indexes 0 to 2. Items past the
        /// twelfth get keys that the getter never returns.
        /// </summary>
        public MonthlyValue(List<T> items)
        {
            if (items != null)
            {
                var index = 0;
                foreach (var item in items)
                {
                    _monthlyValues[index] = item;
                    index++;
                }
            }
        }
        #endregion
        #region Properties
        /// <summary>
        /// Retrieves the monthly value for the month at specified index
        /// </summary>
        /// <param name="index">Index of the Month</param>
        /// <remarks>
        /// NOTE: The january month starts at index = 0 and thus the november month is at index 10
        /// </remarks>
        /// <returns></returns>
        public T this[int index]
        {
            get
            {
                // Out-of-range, missing, or null-dictionary lookups give default(T), so for value
                // types a missing month reads as 0 or false.
                if(_monthlyValues == null || index < 0 || index > 11 || !_monthlyValues.ContainsKey(index))
                    return default(T);

                return _monthlyValues[index];
            }
            set
            {
                if (_monthlyValues == null)
                    _monthlyValues = new Dictionary<int, T>();

                // No range check on write, so writing index 12 stores an entry the getter then
                // ignores, and it is still included in Count.
                _monthlyValues[index] = value;
            }
        }

        /// <summary>
        /// Gets the number of values in the MonthlyValue
        /// </summary>
        /// <returns></returns>
        public int Count
        {
            // Throws if MonthlyValues has been set to null, whereas the indexer handles that case.
            get { return _monthlyValues.Count; }
        }
        #endregion
    }

    #endregion
}
