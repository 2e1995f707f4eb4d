/*
 * Extension methods that append a list's items to an ObservableCollection one by one and sort the
 * collection in place by a key. Both change the existing collection rather than building a new
 * one.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace ObjectExtensions
{
	public static class ExtendObservableCollections
	{
		public static void AddRange<T>(this ObservableCollection<T> collection, List<T> list)
		{
			foreach (T v in list)
			{
				collection.Add(v);
			}
		}

		public static void Sort<TSource, TKey>(this ObservableCollection<TSource> source, Func<TSource, TKey> keySelector)
		{
			if (source != null && source.Count > 0)
			{
				Comparer<TKey> comparer = Comparer<TKey>.Default;
				// Bubble sort: each outer pass moves the largest remaining key up to index i. A
				// swap is done by removing left and re-inserting it at j. For example, keys
				// [3,1,2] become [1,3,2] and then [1,2,3] on the first pass.
				for (int i = source.Count - 1; i >= 0; i--)
				{
					for (int j = 1; j <= i; j++)
					{
						TSource left = source[j - 1];
						TSource right = source[j];
						if (comparer.Compare(keySelector(left), keySelector(right)) > 0)
						{
							source.Remove(left);
							source.Insert(j, left);
						}
					}
				}
			}
		}
	}
}
