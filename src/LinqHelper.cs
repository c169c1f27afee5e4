/*
 * Extension that appends each item of a sequence to an ObservableCollection, one Add per item, and
 * returns that collection for chaining.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace PresetGUI
{
    public static class LinqHelper
    {
        public static ObservableCollection<T> PopulateFrom<T>(this ObservableCollection<T> collection, IEnumerable<T> range)
        {
            foreach (T t in range)
            {
                collection.Add(t);
            }
            return collection;
        }
    }
}
