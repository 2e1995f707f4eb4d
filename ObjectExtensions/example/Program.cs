/*
 * Builds a list of numbers and a list of words, passes each to ObjectExtensions methods and prints
 * what comes back, then runs a few string checks on literals; all output goes to the console.
 */
using System;
using System.Collections.Generic;
using ObjectExtensions;

namespace Example
{
    /// <summary>
    /// Calls a few of the ObjectExtensions methods on its own data and prints what they give.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            List<double> scores = new List<double> { 4, 8, 15, 16, 23, 42, 8 };
            Console.WriteLine("Scores: {0}", string.Join(", ", scores));
            // 8 is the only score that occurs twice.
            Console.WriteLine("Modes: {0}", string.Join(", ", scores.Modes()));
            // Sorted, the seven scores are 4, 8, 8, 15, 16, 23, 42, with 15 in the middle.
            Console.WriteLine("Median: {0}", scores.Median());
            Console.WriteLine("Standard deviation: {0:F3}", scores.StandardDeviation());

            List<string> fruit = new List<string> { "apple", "banana", "cherry" };
            Console.WriteLine("Delimited: {0}", fruit.AsSemiColonDelimited());
            // The pattern is matched without regard to case, so "%AN%" finds banana at index 1.
            Console.WriteLine("Index of like \"%AN%\": {0}", fruit.IndexOfLike("%AN%"));

            Console.WriteLine("\"12.5\" is numeric: {0}", "12.5".IsNumeric());
            Console.WriteLine("\"someone@example.com\" is a valid email: {0}", "someone@example.com".IsValidEmail());
            Console.WriteLine("Capitalized: {0}", "the QUICK brown fox".Capitalize());
        }
    }
}
