/*
 * Passes the model object straight through as its own view model and ignores writes back. Only a
 * null model leads to a new instance of the stored type.
 */
namespace Quavivex.DataMappers.ViewModelMappers
{
    using System;

    public class IdentityPropertyMapper : IPropertyMapper
    {
        public Type PropertyType { get; private set; }

        public IdentityPropertyMapper(Type propertyType)
        {
            this.PropertyType = propertyType;
        }

        #region Implementation of IPropertyMapper

        /// <summary>
        /// Writes are discarded and nothing on the model changes.
        /// </summary>
        public virtual void MapViewModelToModel(object model, object rootModel, object value, int? row, int? column, int? index = null)
        {
        }

        public virtual object MapModelToViewModel(object model, object rootModel, int? row, int? column, bool createIfEmpty = true, int? dictionaryId = null, string propertyType = null, int? ranking = null, int? verticalDictionaryId = null, string verticalPropertyType = null, string IsTrueIdentifyFieldname = null)
        {
            if (model != null)
            {
                return model;
            }

            // With createIfEmpty false, a null model stays null and no new PropertyType instance
            // is made.
            if (!createIfEmpty)
            {
                return null;
            }

            return Activator.CreateInstance(this.PropertyType);
        }

        #endregion
    }
}
