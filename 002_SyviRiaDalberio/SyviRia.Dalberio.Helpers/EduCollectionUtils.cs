/*
 * Treats a null List or ObservableCollection the same as one with no items, so callers need no
 * separate null check.
 */
using System.Collections.Generic;

namespace SyviRia.Dalberio.Helpers
{
    public static class EduCollectionUtils
    {
        public static bool IsNullOrEmpty<T>(List<T> list)
        {
            return list == null || list.Count <= 0;
        }

        public static bool IsNullOrEmpty<T>(System.Collections.ObjectModel.ObservableCollection<T> collection)
        {
            return collection == null || collection.Count <= 0;
        }
    }
}
