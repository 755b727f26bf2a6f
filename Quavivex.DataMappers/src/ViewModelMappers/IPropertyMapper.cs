namespace Quavivex.DataMappers.ViewModelMappers
{
    /// <summary>
    /// Interface for a mapper of a property
    /// </summary>
    public interface IPropertyMapper
    {
        /// <summary>
        /// Maps the view model to the underlying model
        /// </summary>
        /// <param name="model">The model the IPropertyMapper is about</param>
        /// <param name="rootModel">The root of the model the IPropertyMapper is about</param>
        /// <param name="value">The value coming from the viewmodel</param>
        void MapViewModelToModel(object model, object rootModel, object value, int? row, int? column, int? index = null);
        /// <summary>
        /// Maps the object to the underlying view model
        /// </summary>
        /// <param name="model">The model the IPropertyMapper is about</param>
        /// <param name="rootModel">The root of the model the IPropertyMapper is about</param>
        /// <returns>The value from the model</returns>
        object MapModelToViewModel(object model, object rootModel, int? row, int? column, bool createIfEmpty = true, int? dictionaryId = null, string propertyType = null, int? ranking = null, int? verticalDictionaryId = null, string verticalPropertyType = null, string IsTrueIdentifyFieldName = null);
        /// <summary>
        /// Maps the view model to the underlying model outside any table row or column
        /// </summary>
        void MapViewModelToModel(object model, object rootModel, object value)
        {
            MapViewModelToModel(model, rootModel, value, null, null);
        }
        /// <summary>
        /// Maps the object to the underlying view model outside any table row or column
        /// </summary>
        object MapModelToViewModel(object model, object rootModel)
        {
            return MapModelToViewModel(model, rootModel, null, null);
        }
    }

}
