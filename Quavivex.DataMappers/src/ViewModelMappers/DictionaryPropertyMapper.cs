/*
 * Turns a view-model value into a new instance of the model property's type and passes it to the
 * base mapper. Integer input, or text that parses as an integer, goes to that instance's public
 * Initialize method if the type has one, and otherwise becomes a bool.
 */
namespace Quavivex.DataMappers.ViewModelMappers
{
    using System;
    using System.Reflection;

    public class DictionaryPropertyMapper : BasePropertyMapper
    {

        public DictionaryPropertyMapper(string propertyName, Type targetType)
            : base(propertyName, targetType)
        {
        }

        public override void MapViewModelToModel(object model, object rootModel, object value, int? row, int? column, int? index = null)
        {
            object convertedValue = ConvertValueToPropertyType(
                value, ModelProperty.PropertyType);
            // The index argument is not forwarded, so the base call gets its default.
            base.MapViewModelToModel(model, rootModel, convertedValue, row, column);
        }

        private static object ConvertValueToPropertyType(object value, Type propertyType)
        {
            // Created first, so input that matches neither branch below returns this blank
            // instance. The property type must be a value type or have a parameterless
            // constructor.
            object temp = Activator.CreateInstance(propertyType);

            if (value is int)
            {
                MethodInfo methodInfo = propertyType.GetMethod("Initialize");

                if (methodInfo != null)
                {
                    methodInfo.Invoke(temp, new[] { value });
                }
                else
                {
                    // Without an Initialize method the result is a bool in place of the created
                    // instance: 0 gives false, and 7 or -1 gives true.
                    temp = (int)value == 0 ? false : true;
                }
            }

            int r;
            // Text follows the same rule: "12" parses to 12 and goes to Initialize or becomes
            // true, while "abc" keeps the blank instance.
            if (value is string && int.TryParse(value.ToString(), out r))
            {
                MethodInfo methodInfo = propertyType.GetMethod("Initialize");

                if (methodInfo != null)
                {
                    methodInfo.Invoke(temp, new object[] { r });
                }
                else
                {
                    temp = r == 0 ? false : true;
                }
            }
            
            return temp;
        }
    }
}
