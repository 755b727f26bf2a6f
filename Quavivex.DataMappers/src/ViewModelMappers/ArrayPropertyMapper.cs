/*
 * Maps one element, addressed by Index, of an array-valued model property, building on
 * BasePropertyMapper, which reads and writes the array itself. Index is kept between calls: it is
 * set from row or from a dictionary lookup, and a call without row reuses the previous Index. When
 * Index falls past the end, the array is replaced by a longer copy written back to the model. A
 * read with createIfEmpty also fills an empty slot with a new element whose dictionary and ranking
 * properties are set.
 */
using System;
using Quavivex.DataModel.Dictionaries;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace Quavivex.DataMappers.ViewModelMappers
{
    public class ArrayPropertyMapper : BasePropertyMapper
    {
        public int Index { get; set; }
        public Type ElementType { get; private set; }

        /// <summary>
        /// Names the element property that receives the ranking argument when a new element is
        /// created; null or empty sets no ranking.
        /// </summary>
        public string RankingField { get; set; }

        public ArrayPropertyMapper(string propertyName, Type targetType, Type elementType, string rankingField)
            : base(propertyName, targetType)
        {
            ElementType = elementType;
            RankingField = rankingField;
        }

        /// <summary>
        /// Reading through the base still yields null for a missing array, since array types have
        /// no parameterless constructor. Example: an array of length 2 and row 4 give a new array
        /// of length 5, with the old elements at 0 and 1 and defaults at 2 and 3. Value then goes
        /// to slot 4.
        /// </summary>
        public override void MapViewModelToModel(object model, object rootModel, object value, int? row, int? column, int? index)
        {
            IList thisModel = (IList)base.MapModelToViewModel(model, rootModel, row, column);
            if (row != null)
            {
                Index = row.Value;
            }
            if (thisModel == null || Index >= thisModel.Count)
            {
                Array newThisModel = Array.CreateInstance(ElementType, 1 + Index);
                if (thisModel != null)
                {
                    thisModel.CopyTo(newThisModel, 0);
                }
                // Stores the new array on the model property and, when that callback is enabled,
                // also passes the array through the view-to-model callback.
                base.MapViewModelToModel(model, rootModel, newThisModel, row, column);
                thisModel = newThisModel;
            }
            if (EnableViewModelToModelMappingCallback && ViewModelToModelMappingCallback != null)
            {
                value = ViewModelToModelMappingCallback(this, model, rootModel, ElementType, value, row, column, ModelProperty);
            }
            thisModel[Index] = value;
        }

        public override object MapModelToViewModel(object model, object rootModel, int? row, int? column, bool createIfEmpty = true, int? dictionaryId = null, string propertyType = null, int? ranking = null, int? verticalDictionaryId = null, string verticalPropertyType = null, string IsTrueIdentifyFieldName = null)
        {
            // Passes createIfEmpty false, so the base never creates the array and growth is
            // decided below.
            IList thisModel = (IList)base.MapModelToViewModel(model, rootModel, row, column, false);
            if (row != null)
            {
                if (dictionaryId != null)
                {
                    // A missing array gets its first element at 0, not at the Index left by an
                    // earlier model, which would leave null slots before it.
                    Index = 0;
                    if(verticalDictionaryId != null)
                    {
                        if(thisModel != null)
                        {
                           // Matches an element whose first two dictionary properties hold
                           // dictionaryId and verticalDictionaryId in either order. No match sets
                           // Index to Count, so the element is appended: with 3 elements and no
                           // match, Index becomes 3 and the array grows to 4.
                           var index = ((IList<object>)thisModel).GetDictionaryIndex(dictionaryId.Value, verticalDictionaryId.Value);

                           Index = index != -1 ? index : thisModel.Count;

                        }
                    }
                    else if (thisModel != null)
                    {
                        var index = ((IList<object>)thisModel).GetDictionaryIndex(dictionaryId.Value, IsTrueIdentifyFieldName, propertyType);

                        Index = index != -1 ? index : thisModel.Count;
                    }
                }
                else
                {
                    Index = row.Value;
                }
            }
            // With createIfEmpty false, a missing or too-short array yields null and the model is
            // left untouched.
            if (thisModel == null || Index >= thisModel.Count)
            {
                if (!createIfEmpty)
                {
                    return null;
                }
                Array newThisModel = Array.CreateInstance(ElementType, 1 + Index);
                if (thisModel != null)
                {
                    thisModel.CopyTo(newThisModel, 0);
                }
                base.MapViewModelToModel(model, rootModel, newThisModel, row, column);
                thisModel = newThisModel;
            }
            var value = thisModel[Index];
            if (EnableModelToViewModelMappingCallback && ModelToViewModelMappingCallback != null)
            {
                value = ModelToViewModelMappingCallback(this, model, ElementType, rootModel, ModelProperty, value, row, column, createIfEmpty);
            }
            // Returns an existing element, or any value when createIfEmpty is false, as it is.
            // Only an empty slot with createIfEmpty set goes on to build a new element.
            if (value != null || !createIfEmpty)
            {
                return value;
            }

            value = Activator.CreateInstance(ElementType);

            // Fills the element property whose type is propertyType (the last one if several) with
            // a new dictionary instance, on which Initialize is invoked with dictionaryId.
            // Together with the identify field set to true, this lets a later call with the same
            // ids find the element through GetDictionaryIndex instead of appending another.
            if (dictionaryId != null && propertyType != null)
            {
                Type type = Type.GetType(propertyType);

                var typeName = string.Empty;

                var eltProperties = ElementType.GetProperties();
                foreach (var eltProperty in eltProperties)
                {
                    if (eltProperty.PropertyType == type)
                        typeName = eltProperty.Name;
                }

                var prop = value.GetType().GetProperty(typeName);

                if (type == null)
                {
                    throw new ApplicationException(string.Format("Cannot get property type {0}", propertyType));
                }
                var dictionaryValue = Activator.CreateInstance(type);

                MethodInfo mInfo = type.GetMethod("Initialize");
                mInfo.Invoke(dictionaryValue, new object[] { dictionaryId });
                prop.SetValue(value, dictionaryValue, null);

                if (!string.IsNullOrWhiteSpace(IsTrueIdentifyFieldName))
                {
                    PropertyInfo identifyFieldProperty = value.GetType().GetProperty(IsTrueIdentifyFieldName);

                    identifyFieldProperty.SetValue(value, true, null);
                }
            }

            // Sets the second dictionary the same way, so MatchRowColumnIds can later match the
            // element on both ids.
            if (verticalDictionaryId != null && verticalPropertyType != null)
            {
                Type type = Type.GetType(verticalPropertyType);

                var typeName = string.Empty;

                var eltProperties = ElementType.GetProperties();
                foreach (var eltProperty in eltProperties)
                {
                    if (eltProperty.PropertyType == type)
                        typeName = eltProperty.Name;
                }

                var prop = value.GetType().GetProperty(typeName);

                if (type == null)
                {
                    throw new ApplicationException(string.Format("Cannot get property type {0}", verticalPropertyType));
                }
                var dictionaryValue = Activator.CreateInstance(type);

                MethodInfo mInfo = type.GetMethod("Initialize");
                mInfo.Invoke(dictionaryValue, new object[] { verticalDictionaryId });
                prop.SetValue(value, dictionaryValue, null);
            }

            // Stores the ranking argument, which may be null, in RankingField. A name that the
            // element type lacks throws an ApplicationException.
            if (!string.IsNullOrEmpty(RankingField))
            {
                var prop = ElementType.GetProperty(RankingField);
                if (prop == null)
                {
                    throw new ApplicationException(string.Format("Cannot get property {0}", RankingField));
                }
                prop.SetValue(value, ranking, null);
            }

            // Writes the new element into the array, so later reads of this slot return it.
            thisModel[Index] = value;

            return value;
        }

        /// <summary>
        /// Reads the array without creating it and returns 0 when it is missing.
        /// </summary>
        public int GetModelLength(object model, object rootModel)
        {
            IList thisModel = (IList)base.MapModelToViewModel(model, rootModel, null, null, false);
            if (thisModel == null)
            {
                return 0;
            }
            return thisModel.Count;
        }

        /// <summary>
        /// Shortens the array to its first newCount elements by writing a fresh copy back to the
        /// model. Example: length 5 and newCount 3 keep elements 0 to 2. A null array, or a
        /// newCount larger than the length, does nothing. The property must hold an Array for the
        /// cast to succeed.
        /// </summary>
        public void TrimModelCount(object model, object rootModel, int newCount)
        {
            Array thisModel = (Array)base.MapModelToViewModel(model, rootModel, null, null, false);
            if (thisModel == null || thisModel.Length < newCount)
            {
                return;
            }
            Array copyModel = Array.CreateInstance(ElementType, newCount);
            Array.ConstrainedCopy(thisModel, 0, copyModel, 0, newCount);
            base.MapViewModelToModel(model, rootModel, copyModel, null, null);
        }
    }
}
