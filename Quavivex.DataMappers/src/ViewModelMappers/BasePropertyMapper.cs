/*
 * Reads and writes one public instance property of a model through reflection, passing each value
 * through an optional conversion callback in each direction. It can reach the object that holds
 * the property through a chain of SourceMapper mappers. Reading can also create and store a
 * default instance for an empty property.
 */
using System;
using System.Reflection;
using Quavivex.DataMappers;
namespace Quavivex.DataMappers.ViewModelMappers
{
    public abstract class BasePropertyMapper : IPropertyMapper
    {
        protected readonly PropertyInfo ModelProperty;

        public string PropertyName { get; private set; }

        public Type TargetType { get; private set; }

        public IPropertyMapper SourceMapper { get; set; }

        public BasePropertyMapper(string propertyName, Type targetType)
        {
            PropertyName = propertyName;
            TargetType = targetType;

            // Resolves the property once. A name missing from targetType throws at construction,
            // so later calls need no null check.
            ModelProperty = TargetType.GetProperty(PropertyName, BindingFlags.Instance | BindingFlags.Public);
            if (null == ModelProperty)
            {
                throw new InvalidOperationException(string.Format("Unable to get property {0} from type {1}!",
                    PropertyName, TargetType.FullName));
            }
        }

        public virtual void MapViewModelToModel(object model, object rootModel, object value, int? row, int? column, int? index = null)
        {
            // Turns the outer model into the object that holds this property. The read uses
            // createIfEmpty true, so missing intermediate objects are created along the way.
            if (SourceMapper != null)
            {
                model = SourceMapper.MapModelToViewModel(model, rootModel, row, column);
            }
            if (EnableViewModelToModelMappingCallback && ViewModelToModelMappingCallback != null)
            {
                value = ViewModelToModelMappingCallback(this, model, rootModel, TargetType, value, row, column, ModelProperty);
            }
            ModelProperty.SetValue(model, value, null);
        }

        /// <summary>
        /// Each callback runs only when it is set and its Enable flag is true.
        /// </summary>
        public Func<BasePropertyMapper, object, object, Type, object, int?, int?, PropertyInfo, object> ViewModelToModelMappingCallback { get; set; }
        public bool EnableViewModelToModelMappingCallback { get; set; }

        public virtual object MapModelToViewModel(object model, object rootModel, int? row, int? column, bool createIfEmpty = true, int? dictionaryId = null, string propertyType = null, int? ranking = null, int? verticalDictionaryId = null, string verticalPropertyType = null, string IsTrueIdentifyFieldname=null)
        {
            if (SourceMapper != null)
            {
                model = SourceMapper.MapModelToViewModel(model, rootModel, row, column);
            }
            var value = ModelProperty.GetValue(model, null);
            if (EnableModelToViewModelMappingCallback && ModelToViewModelMappingCallback != null)
            {
                value = ModelToViewModelMappingCallback(this, model, TargetType, rootModel, ModelProperty, value, row, column, createIfEmpty);
            }
            if (value != null)
            {
                return value;
            }
            // Builds a default only for a closed type with a public parameterless constructor;
            // arrays, strings and interfaces fail this test and yield null. The new instance is
            // stored on the model, so later reads return the same object.
            if (createIfEmpty && !ModelProperty.PropertyType.ContainsGenericParameters && null != ModelProperty.PropertyType.GetConstructor(Type.EmptyTypes))
            {
                value = Activator.CreateInstance(ModelProperty.PropertyType);
                ModelProperty.SetValue(model, value, null);
                return value;
            }
            return null;
        }

        public Func<BasePropertyMapper, object, Type, object, PropertyInfo, object, int?, int?, bool, object> ModelToViewModelMappingCallback { get; set; }
        public bool EnableModelToViewModelMappingCallback { get; set; }
    }
}
