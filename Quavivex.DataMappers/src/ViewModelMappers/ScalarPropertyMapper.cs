/*
 * Converts a view-model value to the model property's type and writes it through the base mapper.
 * Integers 0 and 1 are treated as booleans, and "NA" or empty text becomes null. When a
 * view-model-to-model callback is set and enabled, the raw value is passed on unconverted.
 */
namespace Quavivex.DataMappers.ViewModelMappers
{
    using System;
    using System.ComponentModel;
    using System.Globalization;
    using System.Reflection;

    public class ScalarPropertyMapper : BasePropertyMapper
    {
        public ScalarPropertyMapper(string propertyName, Type targetType)
            : base(propertyName, targetType)
        {
        }

        public override void MapViewModelToModel(object model, object rootModel, object value, int? row, int? column, int? index = null)
        {
            // Conversion is skipped only when the callback exists and is enabled. Either condition
            // on its own still converts.
            object convertedValue =
                ViewModelToModelMappingCallback != null && EnableViewModelToModelMappingCallback ? value : ConvertValueToPropertyType(value, ModelProperty.PropertyType);

            base.MapViewModelToModel(
                model, rootModel, convertedValue, row, column);


        }

        private static object ConvertValueToPropertyType(object value, Type propertyType)
        {
            if (value == null || string.IsNullOrEmpty(value.ToString()) || value.ToString() == "NA")
            {
                return null;
            }

            if (propertyType.IsEnum)
            {
                return Enum.Parse(propertyType, value.ToString());
            }

            if (propertyType.IsGenericType)
            {
                if (typeof(Nullable<>) == propertyType.GetGenericTypeDefinition())
                {

                    Type underLyingType = propertyType.GetGenericArguments()[0];

                    // For bool?, an integer above 1 becomes null, so 0 and 1 give false and true
                    // while 2 is dropped. Negative integers pass this check.
                    if (underLyingType == typeof(bool) && (value is int && (int)value > 1))
                    {
                        return null;
                    }

                    // Integers headed for bool? skip the converter check because the bool branch
                    // below handles them. Other input the converter rejects becomes null.
                    if (!(underLyingType == typeof(bool) && value is int) && !TypeDescriptor.GetConverter(underLyingType).IsValid(value))
                    {
                        return null;
                    }

                    return ConvertValueToPropertyType(value, underLyingType);
                }
                else
                {
                    throw new NotSupportedException();
                } 
            }

            if (propertyType == typeof(bool) && value is int)
            {
                // Convert.ChangeType maps 0 to false and any other integer, including -1, to true.
                return Convert.ChangeType(value, propertyType, CultureInfo.InvariantCulture);
            }

            if (propertyType == typeof(DateTime))
            {
                // Convert.ToDateTime parses text with the current culture and throws on text it
                // cannot read.
                return Convert.ToDateTime(value);
            }

            TypeConverter typeConverter = TypeDescriptor.GetConverter(propertyType);

            if (!typeConverter.IsValid(value))
            {
                // Input rejected for a non-nullable type becomes its default, so "abc" for int
                // gives 0 and "maybe" for bool gives false.
                return Activator.CreateInstance(propertyType);
            }

            return typeConverter.ConvertFrom(value);

        }



   
    }
}
