using System;
using System.Collections.Generic;
using System.Linq;

namespace ObjectExtensions
{
    public static class ExtendList
    {
        #region Mode Median Average Variance Standard Deviation
        public static List<double> Modes(this List<double> list)
        {
            var groups = list.GroupBy(values => values)
                .Select(valueCluster =>
                    new Mode<double, int>(valueCluster.Key, valueCluster.Count()))
                    .ToList();
            var maxOccurrence = groups.Max(g => g.Occurrence);
            // Ties return every top value, and a list where every value occurs once returns an
            // empty list. An empty input list throws from Max.
            return groups.Where(x => x.Occurrence == maxOccurrence && maxOccurrence > 1)
                .Select(x => x.Value).ToList();
        }

        public static double Median(this List<double> list, int roundPlaces = 0)
        {
            List<double> numberData = list.OrderBy(numbers => numbers).ToList();
            int noOfItemsInTheList =
                numberData.Count; // to know if the number of item is odd or even in order to calculate for the medianin the next step.
            double median;
            if (noOfItemsInTheList % 2 == 0) // if even
            {
                // Even count: with 4 items this is 2, so indices 1 and 2 are averaged.
                int rightMiddle = noOfItemsInTheList / 2;
                median = (numberData.ElementAt(rightMiddle - 1) + numberData.ElementAt(rightMiddle)) / 2;
            }
            else // is odd
            {
                var middle = (double)noOfItemsInTheList / 2; //middle of the number of items in the list
                // Odd count: 5 / 2 = 2.5 rounds away from zero to 3, and 3 - 1 gives the middle
                // index 2.
                middle = Math.Round(middle, MidpointRounding.AwayFromZero);
                median = numberData.ElementAt((int)(middle - 1));
            }
            // Math.Round without a MidpointRounding argument rounds halves to even, so with the
            // default of 0 places a median of 2.5 becomes 2.
            return Math.Round(median, roundPlaces);
        }

        /// <summary>
        /// Same as average except specify start index and end index
        /// </summary>
        /// <param name="list"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <returns></returns>
        public static double Average(this List<double> list, int start, int end = 0)
        {
            double avg = 0.0d;

            if (start < 0)
            {
                throw new Exception("Starting index cannot be less than 0");
            }

            // An empty list returns 0.
            if (list.Count > 0)
            {
                // An end of 0 means the range runs to the end of the list.
                end = end == 0 ? list.Count : end;
                var count = Math.Max(0, Math.Min(end - start, list.Count));
                if (count > 1)
                {
                    var partialList = list.GetRange(start, count);
                    avg = partialList.Average();
                }
                else
                {
                    avg = list[start];
                }
            }
            return avg;
        }

        public static double Variance(this List<double> values)
        {
            // This is LINQ's Average, not the ranged overload above, so an empty list throws here.
            return Variance(values, values.Average(), 0, values.Count);
        }

        public static double Variance(this List<double> values, double avg)
        {
            return Variance(values, avg, 0, values.Count);
        }

        public static double Variance(this List<double> values, double avg, int start, int end)
        {
            double variance = 0;
            for (int it = start; it < end; it++)
            {
                variance += Math.Pow(values[it] - avg, 2);
            }
            var count = (end - start);
            if (start > 0) count--;
            // A start of 0 divides by the item count, which gives the population variance for the
            // whole-list overloads. A zero count gives NaN, not an exception.
            return variance / count;
        }

        public static double StandardDeviation(this List<double> values)
        {
            // This returns 0 for an empty list instead of the NaN that Variance would produce.
            return values.Count == 0 ? 0 : StandardDeviation(values, 0, values.Count);
        }

        public static double StandardDeviation(this List<double> values, int start, int end)
        {
            var avg = Average(values, start, end);
            var variance = Variance(values, avg, start, end);
            return Math.Sqrt(variance);
        }
        
        #endregion

        #region Equals

        public static bool PropertiesEqual<T>(this List<T> list, List<T> that, string[] properties, bool includeNonPublic = false)
        {
            bool result = true;

            // A null or empty properties array leaves the result true.
            if (properties != null && properties.Length > 0)
            {
                // The items are compared pair by pair, at the same index, on the named properties.
                result = list.Count == that.Count;

                var flags = System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.Instance;
                if (includeNonPublic)
                {
                    flags |= System.Reflection.BindingFlags.NonPublic;
                }
                var propInfos = typeof(T).GetProperties(flags).Where(p => properties.Contains(p.Name)).ToList();
                for (int i = 0; result && i < list.Count; i++)
                {
                    foreach (var p in propInfos)
                    {
                        var obj1 = p.GetValue(list[i], null);
                        var obj2 = p.GetValue(that[i], null);
                        var type1 = obj1.GetType();
                        result = Convert.ChangeType(obj1, type1).CompareEquals(Convert.ChangeType(obj2, type1));
                        if (!result) break;
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Compares two lists and determines if they contain the same values.
        /// </summary>
        /// <remarks>
        /// This method performs a cross product evaluation, comparing 
        /// during the iterations for ContentEquals, the this list and that list.
        /// The result is true for any item in that that matches any item in this.
        /// </remarks>
        /// <typeparam name="T"></typeparam>
        /// <param name="thisList"></param>
        /// <param name="thatList"></param>
        /// <returns>True if every element in this list matches an element in that list, otherwise false.</returns>
        public static bool ContentsEqual<T>(this List<T> thisList, List<T> thatList)
        {
            // Lists of different lengths are never equal, so the cross comparison only runs on
            // equal counts.
            bool result = thisList.Count == thatList.Count;

            if (result)
            {
                // Two empty lists are equal.
                bool instanceResult = true;

                // Each item only needs some match in thatList, and matches are not used up. For
                // example, [1,1,2] and [1,2,2] compare as equal.
                foreach (var item in thisList)
                {
                    foreach (var thatItem in thatList)
                    {
                        instanceResult = item.CompareEquals(thatItem);
                        if (instanceResult) break;
                    }
                    if (!instanceResult) break;
                }

                result &= instanceResult;
            }
            return result;
        }


        #endregion

        #region Like

        public static string AsSemiColonDelimited(this List<string> list)
        {
            return list.AsDelimitedString(";", 0, -1);
        }

        public static string AsDelimitedString(this List<string> list, string delimiter, int start = 0, int count = -1)
        {
            var contents = new System.Text.StringBuilder();
            
            if (list.Count > 0)
            {
                start = Math.Max(0, start);
                // A count of -1 takes everything to the end. With 4 items and start 0, count is 4
                // and endIndex is 3.
                if(count == -1) count = list.Count;

                // A start past the last index yields an empty string.
                if (start <= list.Count - 1)
                {
                    var endIndex = Math.Min(start + count - 1, list.Count - 1);
                    for (int i = start; i <= endIndex; i++)
                    {
                        // The delimiter goes only between items, never after the last one.
                        contents.AppendFormat("{0}{1}", list[i], i < endIndex ? delimiter : string.Empty);
                    }
                }
            }

            return contents.ToString();
        }

        /// <summary>
        /// Compares strings using the like operatorIndexOfLike(this List<string> list
        /// </summary>
        /// <remarks>
        /// Similar to the equal sign operator there are other operators that you can use with a SQL command. Below is a 
        /// list of the common operators used with a SQL command.
        ///
        ///=	Equals
        ///<>	Not Equals
        ///>	Greater than
        ///>=	Greater than or equal
        ///>!	Not greater than
        ///<	Less than
        ///<=	Less than or equal
        ///< !	Not less than
        ///And	Logical operator and
        ///Or	logical operator or
        ///+   Indicates a match 
        ///- 
        /// 
        /// Source http://databases.about.com/od/sql/qt/sqllikeoperator.htm
        /// </remarks>
        /// <param name="list"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        public static bool ContainsLike(this List<string> list, string value)
        {
            bool result = false;

            var item = list.Where(x => x.IsLike(value)).FirstOrDefault();
            // A matching entry that is null or empty counts as no match.
            result = !string.IsNullOrEmpty(item);

            return result;
        }
        
        public static bool ContainsLike(this string[] list, string value)
        {
            bool result = false;

            var item = list.Where(x => x.IsLike(value)).FirstOrDefault();
            result = !string.IsNullOrEmpty(item);

            return result;
        }

        public static int IndexOfLike(this List<string> list, string value)
        {
            int result = -1;

            string item = list.Where(x => x.IsLike(value)).FirstOrDefault();
            if (!string.IsNullOrEmpty(item))
            {
                // The first exact-equal entry is returned, which is the same entry the like search
                // found first.
                result = list.IndexOf(item);
            }

            return result;
        }

        public static int IndexOf(this string[] list, string value)
        {
            int result = -1;

            for (int i = 0; i < list.Length; i++)
            {
                // String == compares values ordinally and case-sensitively, and the first hit
                // wins.
                if( list[i] == value)
                {
                    result = i;
                    break;
                }
            }

            return result;
        }

        public static int IndexOfLike(this string[] list, string value)
        {
            int result = -1;

            string item = list.Where(x => x.IsLike(value)).FirstOrDefault();
            if (!string.IsNullOrEmpty(item))
            {
                // This resolves to the IndexOf extension above, because string[] has no instance
                // IndexOf.
                result = list.IndexOf(item);
            }

            return result;
        }
        
        #endregion

    }
}
