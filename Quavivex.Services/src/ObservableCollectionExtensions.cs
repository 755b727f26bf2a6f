/*
 * Removes every item that matches a predicate from an ObservableCollection. It walks from the last
 * index to the first so that a removal never shifts an item that has not been checked yet.
 */
using System;
using System.Collections.ObjectModel;

namespace Quavivex.Services
{
    public static class ObservableCollectionExtensions
    {
        public static void RemoveAll<T>(this ObservableCollection<T> collection, 
                                              Func<T, bool> condition)
        {
            for (int i = collection.Count - 1; i >= 0; i--)
            {
                if (condition(collection[i]))
                {
                    collection.RemoveAt(i);
                }
            }
        }
    }
}
