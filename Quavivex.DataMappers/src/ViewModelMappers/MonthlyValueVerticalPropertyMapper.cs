/*
 * Reads and writes one slot of a MonthlyValue<ElementType> container kept in a model property,
 * with the slot chosen by table row and no shift. Both directions fetch the container through the
 * base mapper and turn the row into the Index key. When the container is absent or that slot reads
 * as null, they build a replacement by reflection and pass it back through the base mapper's write
 * path. Writes convert the value to ElementType and store it with the indexer setter. Reads use
 * the indexer getter and can fill an empty slot with a default element. Index stays on the
 * instance, so a call without a row reuses the previous key.
 */
namespace Quavivex.DataMappers.ViewModelMappers
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Reflection;

    public class MonthlyValueVerticalPropertyMapper : BasePropertyMapper
    {
        /// <summary>
        /// The closed MonthlyValue&lt;ElementType&gt; type is made once in the constructor and
        /// reused by every call for reflection over MonthlyValues, get_Item and set_Item.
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
        /// Initializes a new instance of the <see cref="MonthlyValueVerticalPropertyMapper"/> class.
        /// </summary>
        /// <param name="propertyName">Name of the property.</param>
        /// <param name="targetType">Type of the target.</param>
        /// <param name="elementType">Type of the element.</param>
        public MonthlyValueVerticalPropertyMapper(string propertyName, Type targetType, Type elementType)
            : base(propertyName, targetType)
        {
            this.ElementType = elementType;
            this._monthlyValueType = typeof(Quavivex.DataModel.MonthlyValue<>).MakeGenericType(this.ElementType);
        }

        public override void MapViewModelToModel(object model, object rootModel, object value, int? row, int? column, int? index)
        {
            // This base read leaves createIfEmpty at its default, whereas the read path below
            // passes false.
            object monthlyValuesProperty = base.MapModelToViewModel(
                model, rootModel, row, column);

            if (row != null)
            {
                // Rows count from 1 and keys from 0: row 1 writes slot 0 and row 12 writes slot
                // 11. A row of 0 gives key -1.
                Index = row.Value - 1;
            }
            
            PropertyInfo monthlyValuesPropertyInfo = this._monthlyValueType.GetProperty("MonthlyValues");

            // The MonthlyValues property is read as a non-generic IDictionary so the slot can be
            // checked for null without knowing ElementType at compile time.
            var monthlyValues = monthlyValuesProperty != null
                                    ? (IDictionary) monthlyValuesPropertyInfo.GetValue(monthlyValuesProperty, null)
                                    : null;

            // A replacement container is built when the property is null or the slot at Index is
            // null. A filled slot keeps the current container.
            if (monthlyValuesProperty == null || (monthlyValues != null && monthlyValues[this.Index] == null))
            {
                object isAs0Or1 = null;

                if (monthlyValuesProperty != null)
                {
                    // The current container goes to MonthlyValue's one-argument constructor, so
                    // the replacement is built from it rather than starting bare.
                    isAs0Or1 = Activator.CreateInstance(this._monthlyValueType, monthlyValuesProperty);
                }
                else
                {
                    isAs0Or1 = Activator.CreateInstance(this._monthlyValueType);
                }

                // The replacement is passed through the base mapper's write path and then used as
                // the target, so the element below is set on that same object.
                base.MapViewModelToModel(
                    model, rootModel, isAs0Or1, row, column);
                monthlyValuesProperty = isAs0Or1;
            }

            // The callback sees the raw value and ElementType, and whatever it returns is what
            // gets converted and stored.
            if (EnableViewModelToModelMappingCallback && ViewModelToModelMappingCallback != null)
            {
                value = ViewModelToModelMappingCallback(
                        this, model, rootModel, this.ElementType, value, row, column, ModelProperty);

            }

            // set_Item is looked up by name because the container type is only known at run time.
            // "NA", empty text and null all store null.
            MethodInfo setItemMethod = this._monthlyValueType.GetMethod("set_Item");
            setItemMethod.Invoke(monthlyValuesProperty, new[]
                                                            {
                                                                (object)this.Index,
                                                                ConvertValueToPropertyType(value, this.ElementType)
                                                            });
        }

        public override object MapModelToViewModel(object model, object rootModel, int? row, int? column, bool createIfEmpty = true, int? dictionaryId = null, string propertyType = null, int? ranking = null, int? verticalDictionaryId = null, string verticalPropertyType = null, string IsTrueIdentifyFieldname = null)
        {
            // createIfEmpty false keeps the base mapper from creating the container, so the
            // decision rests on this method's own flag.
            var monthlyValuesProperty = base.MapModelToViewModel(
                model, rootModel, row, column, false);

            if (row != null)
            {
                // Same key rule as on write: row 4 reads slot 3.
                Index = row.Value - 1;
            }

            PropertyInfo monthlyValuesPropertyInfo = this._monthlyValueType.GetProperty("MonthlyValues");
            var monthlyValues = monthlyValuesProperty != null
                                    ? (IDictionary)monthlyValuesPropertyInfo.GetValue(monthlyValuesProperty, null)
                                    : null;

            if (monthlyValuesProperty == null || (monthlyValues != null && monthlyValues[this.Index] == null))
            {
                // Without createIfEmpty, a missing container or empty slot yields null and the
                // model is not modified.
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

                    // With createIfEmpty, reading alters the model just as a write would, by
                    // installing a new container.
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

            // The callback's result becomes the returned value but is not stored back into the
            // container.
            if (EnableModelToViewModelMappingCallback && ModelToViewModelMappingCallback != null)
            {
                returnVal = ModelToViewModelMappingCallback(
                    this, model, this.ElementType, rootModel, ModelProperty, returnVal, row, column, createIfEmpty);
            }

            // A default element is only made when creation was requested and ElementType is a
            // value type or has a parameterless constructor. Otherwise null comes back.
            if (returnVal == null && createIfEmpty
                && (this.ElementType.IsValueType || this.ElementType.GetConstructor(Type.EmptyTypes) != null))
            {
                returnVal = Activator.CreateInstance(this.ElementType);
                MethodInfo setItemMethod = this._monthlyValueType.GetMethod("set_Item");
                // Writing the default into the slot means the next read returns this instance
                // rather than building a new one.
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
            // Reads the property without creating it and counts it as a list, giving 0 when it is
            // null.
            var listInstance = (IList)base.MapModelToViewModel(model, rootModel, null, null, false);

            return listInstance == null
                       ? 0
                       : listInstance.Count;
        }

        private object ConvertValueToPropertyType(object value, Type propertyType)
        {
            // Null, the text "NA" and values with empty text all convert to null, which clears the
            // slot.
            if (value == null || value.Equals("NA") || string.IsNullOrEmpty(value.ToString()))
            {
                return null;
            }

            if (propertyType.IsEnum)
            {
                // Enum input is parsed from its text, and Enum.Parse throws on text that matches
                // no member.
                return Enum.Parse(propertyType, value.ToString());
            }

            if (propertyType.IsGenericType)
            {
                if (typeof(Nullable<>) == propertyType.GetGenericTypeDefinition())
                {

                    Type underLyingType = propertyType.GetGenericArguments()[0];

                    // For a nullable element, input the underlying converter rejects becomes null
                    // instead of a default.
                    if (!underLyingType.IsInstanceOfType(value) && !TypeDescriptor.GetConverter(underLyingType).IsValid(value))
                    {
                        return null;
                    }

                    // Accepted input is converted again against the underlying type: "7" for int?
                    // gives 7.
                    return this.ConvertValueToPropertyType(value, underLyingType);
                }
                else
                {
                    // Any other generic element type throws NotSupportedException.
                    throw new NotSupportedException();
                } 
            }

            if (propertyType.IsInstanceOfType(value))
            {
                // Values that already have the element type pass through untouched.
                return value;
            }

            TypeConverter typeConverter = TypeDescriptor.GetConverter(propertyType);

            if (!typeConverter.IsValid(value))
            {
                // For a non-nullable type, rejected input gives the default instead of null: "x"
                // for int becomes 0.
                return Activator.CreateInstance(propertyType);
            }

            // Accepted input goes through the type's TypeConverter, so "2.5" for double gives 2.5.
            return typeConverter.ConvertFrom(value);
        }
    }
}
