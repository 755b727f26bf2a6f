/*
 * Reads and writes one slot of a MonthlyValue<ElementType> container kept in a model property,
 * with the slot chosen by table column. Both directions fetch the container through the base
 * mapper and turn the column into the Index key. When the container is absent or that slot reads
 * as null, they build a replacement by reflection and pass it back through the base mapper's write
 * path. Writes convert the incoming value to ElementType and store it with the indexer setter.
 * Reads fetch it with the indexer getter and may fill an empty slot with a default element. Index
 * is kept on the instance, so a call with no column reuses the key from the previous call.
 */
namespace Quavivex.DataMappers.ViewModelMappers
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Reflection;

    public class MonthlyValuePropertyMapper : BasePropertyMapper
    {
        /// <summary>
        /// The closed MonthlyValue&lt;ElementType&gt; type is built once in the constructor, so
        /// every call can reflect over its MonthlyValues property and indexer.
        /// </summary>
        private readonly Type _monthlyValueType;

        /// <summary>
        ///     Gets the index.
        /// </summary>
        /// <value>The index.</value>
        public int Index { get; set; }

        /// <summary>
        ///     Gets the type of the element.
        /// </summary>
        /// <value>The type of the element.</value>
        public Type ElementType { get; private set; }

        /// <summary>
        ///     Gets the shift.
        /// </summary>
        /// <value>The shift.</value>
        public int? Shift { get; private set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="MonthlyValuePropertyMapper"/> class.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="elementType">Type of the element.</param>
        /// <param name="shift">The shift.</param>
        public MonthlyValuePropertyMapper(
            string propertyName, Type targetType, Type elementType, int? shift)
            : base(propertyName, targetType)
        {
            this.ElementType = elementType;
            this.Shift = shift;
            this._monthlyValueType = typeof(Quavivex.DataModel.MonthlyValue<>).MakeGenericType(
                this.ElementType);
        }

        public override void MapViewModelToModel(object model, object rootModel, object value, int? row, int? column, int? index)
        {
            // This base read leaves createIfEmpty at its default, unlike the read path below,
            // which passes false.
            var monthlyValuesProperty = base.MapModelToViewModel(
                model, rootModel, row, column);

            if (column != null)
            {
                // Columns count from 1 and Shift moves the key left. Column 3 gives Index 2 with
                // no shift and 1 with Shift 1. A Shift at or above column - 1 gives zero or a
                // negative key.
                Index = (this.Shift == null ? column.Value - 1 : (column.Value - 1) - this.Shift.Value);
            }

            PropertyInfo monthlyValuesPropertyInfo = this._monthlyValueType.GetProperty("MonthlyValues");

            // MonthlyValues is read as a non-generic IDictionary, so the null check on Index works
            // whatever the element type.
            var monthlyValues = monthlyValuesProperty != null 
                ? (IDictionary) monthlyValuesPropertyInfo.GetValue(monthlyValuesProperty, null)
                : null;

            // A new container is made both when the property is null and when the chosen slot is
            // null. A slot that already holds a value keeps the existing container.
            if (monthlyValuesProperty == null || (monthlyValues != null && monthlyValues[this.Index] == null))
            {
                object newMonthlyValues = null;

                if (monthlyValuesProperty != null)
                {
                    // The existing container goes to MonthlyValue's one-argument constructor
                    // rather than being dropped, so the new object is built from it.
                    newMonthlyValues = Activator.CreateInstance(this._monthlyValueType, monthlyValuesProperty);
                }
                else
                {
                    newMonthlyValues = Activator.CreateInstance(this._monthlyValueType);
                }

                // The new container goes through the base mapper's write path and then becomes the
                // target, so the element set below lands on the object just handed over.
                base.MapViewModelToModel(
                    model, rootModel, newMonthlyValues, row, column);
                monthlyValuesProperty = newMonthlyValues;
            }

            // The callback gets the raw value along with ElementType, and its result replaces the
            // value before conversion.
            if (EnableViewModelToModelMappingCallback && ViewModelToModelMappingCallback != null)
            {
                value = ViewModelToModelMappingCallback(
                        this, model, rootModel, this.ElementType, value, row, column, ModelProperty);

            }

            // The indexer is reached as set_Item because the closed type is only known at run
            // time. The value is converted first, so "NA" or empty text stores null at Index.
            MethodInfo setItemMethod = this._monthlyValueType.GetMethod("set_Item");
            setItemMethod.Invoke(
                monthlyValuesProperty, new[] { (object)this.Index, ConvertValueToPropertyType(value, this.ElementType) });
            
        }

        public override object MapModelToViewModel(object model, object rootModel, int? row, int? column, bool createIfEmpty = true, int? dictionaryId = null, string propertyType = null, int? ranking = null, int? verticalDictionaryId = null, string verticalPropertyType = null, string IsTrueIdentifyFieldname = null)
        {
            // Passing createIfEmpty false stops the base mapper from making the container and
            // leaves that choice to this method's own createIfEmpty check.
            var monthlyValuesProperty = base.MapModelToViewModel(
                model, rootModel, row, column, false);

            if (column != null)
            {
                // Same key rule as the write path: column 5 with Shift 2 reads slot 2.
                Index = this.Shift == null
                            ? column.Value - 1
                            : (column.Value - 1) - this.Shift.Value;
            }

            PropertyInfo monthlyValuesPropertyInfo = this._monthlyValueType.GetProperty("MonthlyValues");
            var monthlyValues = monthlyValuesProperty != null
                                    ? (IDictionary)monthlyValuesPropertyInfo.GetValue(monthlyValuesProperty, null)
                                    : null;

            if (monthlyValuesProperty == null || (monthlyValues != null && monthlyValues[this.Index] == null))
            {
                // When nothing is there and createIfEmpty is false, the result is null and the
                // model is left untouched.
                if (createIfEmpty)
                {
                    object temp = null;
                    if (monthlyValuesProperty != null)
                    {
                        temp = Activator.CreateInstance(this._monthlyValueType, monthlyValuesProperty);
                    }
                    else
                    {
                        temp = Activator.CreateInstance(this._monthlyValueType);
                    }
                 
                    base.MapViewModelToModel(
                        model, rootModel, temp, row, column);
                    // A read can therefore change the model: a missing container or empty slot is
                    // replaced just as on a write.
                    monthlyValuesProperty = temp;
                }
                else
                {
                    return null;
                }
            }

            MethodInfo getItemMethod = this._monthlyValueType.GetMethod("get_Item");
            object returnVal = getItemMethod.Invoke(
                monthlyValuesProperty, new[] { (object)this.Index });

            // The callback's result replaces the stored element and is returned, but it is not
            // written back into the container.
            if (this.EnableModelToViewModelMappingCallback && this.ModelToViewModelMappingCallback != null)
            {
                returnVal = this.ModelToViewModelMappingCallback(
                    this, model, this.ElementType, rootModel, ModelProperty, returnVal, row, column, createIfEmpty);
            }

            // A null element is replaced only when creation was requested and ElementType is a
            // value type or has a parameterless constructor. Otherwise null is returned.
            if (returnVal == null && createIfEmpty
                && (this.ElementType.IsValueType || this.ElementType.GetConstructor(Type.EmptyTypes) != null))
            {
                returnVal = Activator.CreateInstance(this.ElementType);
                MethodInfo setItemMethod = this._monthlyValueType.GetMethod("set_Item");
                // Storing the new default in the slot makes later reads return this same instance
                // instead of creating another.
                setItemMethod.Invoke(
                    monthlyValuesProperty, new[] { (object)this.Index, returnVal });
            }
            return returnVal;
        }

        /// <summary>
        /// Gets the length of the model.
        /// </summary>
        /// <param name="model">The model.</param>
        /// <param name="rootModel">The root model.</param>
        /// <returns></returns>
        public int GetModelLength(object model, object rootModel)
        {
            // Reads the property with createIfEmpty false and counts it as a list, so a null
            // property gives 0.
            var listInstance = (IList)base.MapModelToViewModel(model, rootModel, null, null, false);

            return listInstance == null
                       ? 0
                       : listInstance.Count;
        }

        private object ConvertValueToPropertyType(object value, Type propertyType)
        {
            // Null, the text "NA" and anything whose text is empty all become null, so these
            // inputs clear the slot.
            if (value == null || value.Equals("NA") || string.IsNullOrEmpty(value.ToString()))
            {
                return null;
            }

            if (propertyType.IsEnum)
            {
                // Enum input is parsed from the value's text, and Enum.Parse throws for text it
                // does not recognise.
                return Enum.Parse(propertyType, value.ToString());
            }

            if (propertyType.IsGenericType)
            {
                if (typeof(Nullable<>) == propertyType.GetGenericTypeDefinition())
                {

                    Type underLyingType = propertyType.GetGenericArguments()[0];

                    // Text the converter rejects for a nullable element yields null.
                    if (!underLyingType.IsInstanceOfType(value) && !TypeDescriptor.GetConverter(underLyingType).IsValid(value))
                    {
                        return null;
                    }

                    // Input that passes is converted again with the underlying type, so "12" for
                    // int? becomes 12.
                    return this.ConvertValueToPropertyType(value, underLyingType);
                }
                else
                {
                    // Generic element types other than Nullable<T> are rejected with
                    // NotSupportedException.
                    throw new NotSupportedException();
                }
            }

            if (propertyType.IsInstanceOfType(value))
            {
                // A value already of the element type is stored unchanged.
                return value;
            }

            TypeConverter typeConverter = TypeDescriptor.GetConverter(propertyType);

            if (!typeConverter.IsValid(value))
            {
                // For a non-nullable type, text the converter rejects becomes the type's default,
                // so "abc" for int gives 0 rather than null.
                return Activator.CreateInstance(propertyType);
            }

            // Accepted input goes through the type's TypeConverter, so "3.5" for decimal gives
            // 3.5.
            return typeConverter.ConvertFrom(value);
        }

      
    }
}
