/*
 * Finds an element in a list of model objects by the Id held in its dictionary-typed properties,
 * read through reflection. Both GetDictionaryIndex overloads return the position of the first
 * matching element, or -1 when the list is null or nothing matches. GetId serves the
 * one-dictionary match and MatchRowColumnIds the two-dictionary match. A NullReferenceException
 * raised while reading properties is rethrown as an ApplicationException naming the element type.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Quavivex.DataModel.Dictionaries;

namespace Quavivex.DataMappers
{
	public static class MapperExtentions
	{
		/// <summary>
		/// Sets the bool from an id: 0 gives false, and any other value, such as 5 or -1, gives
		/// true.
		/// </summary>
		public static void Initialize(ref this bool field, int id)
		{
		 	field = (id != 0);
		}
		/// <summary>
		/// With IsTrueIdentifyFieldName set, an element must also have a public Boolean property of
		/// that name that is true. Every element whose Id matches must expose that property. Null
		/// elements get Id -1 from GetId.
		/// </summary>
		public static int GetDictionaryIndex(this IList<object> array, int dictId, string IsTrueIdentifyFieldName, string propertyType)
		{
			if (array != null)
			{
                Object element;
                if (IsTrueIdentifyFieldName != null)
                    element = array.FirstOrDefault(o => (GetId(o, dictId, propertyType) == dictId) && (Boolean)o.GetType().GetProperty(IsTrueIdentifyFieldName).GetValue(o, null));
                else
                    element = array.FirstOrDefault(o => GetId(o, dictId, propertyType) == dictId);
                if (element == null)
				{
					return -1;
				}
				return array.IndexOf(element);
			}
			return -1;
		}
		
		public static int GetDictionaryIndex(this IList<object> array, int dictRowId, int dictColumsId)
		{
			if (array != null)
			{
                var element = array.FirstOrDefault(o => MatchRowColumnIds(o, dictRowId, dictColumsId));
				if (element == null)
				{
					return -1;
				}
				return array.IndexOf(element);
			}
			return -1;
		}

        /// <summary>
        /// Looks only at public properties deriving from DataModelDictionaryBase whose type is
        /// exactly the one propertyType names, and skips null values. dictionaryBase keeps the last
        /// non-null value seen, so a miss returns another Id, which the caller's comparison
        /// rejects. Example: Ids 3 and 7 with dicId 7 give 7; dicId 9 also gives 7, which fails the
        /// caller's == 9 test.
        /// </summary>
        private static int GetId(object element, int? dicId = null, string propertyType = null)
		{
            if (element == null)
			{
				return -1;
			}
			Type elementType = element.GetType();
			try
			{
				PropertyInfo[] elementProperties = elementType.GetProperties();
                DataModelDictionaryBase dictionaryBase = null;

                foreach (var p in elementProperties)
                {
                    if (!p.PropertyType.IsSubclassOf(typeof(DataModelDictionaryBase))) continue;

                    if (p.PropertyType != Type.GetType(propertyType)) continue;

                    dictionaryBase = (DataModelDictionaryBase)p.GetValue(element, null);

                    if (dictionaryBase == null)
                    {
                        continue;
                    }

                    if (dicId != null)
                    {
                        if (dictionaryBase.Id != dicId || dicId == null) continue;
                    }

                    break;
                }

                var item = dictionaryBase != null ? dictionaryBase.Id : -1;
                return item;

			}
			catch (NullReferenceException)
			{
				throw new ApplicationException(string.Format("DataModelDictionaryBase doesn't exist in {0} type", elementType));
			}
		}

        /// <summary>
        /// Uses the first two dictionary-typed properties in GetProperties order, so the element
        /// type needs at least two. The Ids match in either order: Ids 4 and 2 match rowId 2,
        /// columnId 4 as well as rowId 4, columnId 2. A null in either property means no match.
        /// </summary>
        private static Boolean MatchRowColumnIds(object element, int rowId, int columnId)
        {
            Type elementType = element.GetType();
            try
            {
                PropertyInfo[] elementProperties = elementType.GetProperties();
                DataModelDictionaryBase[] dictionaryBase=new DataModelDictionaryBase[2];

                List<PropertyInfo> propertyInfos = elementProperties.Where(propertyInfo =>
                                                                           propertyInfo.PropertyType.IsSubclassOf(
                                                                               typeof (DataModelDictionaryBase))).ToList
                    ();
                for (int i = 0; i < 2; i++)
                {
                    dictionaryBase[i] = (DataModelDictionaryBase)propertyInfos[i].GetValue(element, null);
                }


                return dictionaryBase[0] != null && dictionaryBase[1] != null && ((dictionaryBase[0].Id == rowId && dictionaryBase[1].Id == columnId) || (dictionaryBase[1].Id == rowId && dictionaryBase[0].Id == columnId));

            }
            catch (NullReferenceException)
            {
                throw new ApplicationException(string.Format("DataModelDictionaryBase doesn't exist in {0} type", elementType));
            }
        }

	}
}
