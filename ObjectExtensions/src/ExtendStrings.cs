/*
 * String helpers for substring tests, UTF-8 conversion, matching with % wildcards, finding the
 * first digit, letter or other character, numeric parse checks, an email pattern check and title
 * casing. The character finders build on each other: IndexOfNonAlpha calls IndexOfAlpha and
 * IndexOfFirstNumber, which test single-character strings with IsIn.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;

namespace ObjectExtensions
{
	public static class ExtendStrings
	{
		public static bool IsIn(this string str, string container, bool caseSensitive = true)
		{
			// A null or empty str gives false, even though the empty string occurs in every
			// container.
			bool result = !string.IsNullOrEmpty(str);
			if (result)
			{
				result = (caseSensitive ? (container.IndexOf(str) >= 0) : (container.ToUpper().IndexOf(str.ToUpper()) >= 0));
			}
			return result;
		}

		public static string FromByteArray(this string str, byte[] bytes)
		{
			return System.Text.Encoding.UTF8.GetString(bytes, 0, bytes.Length);
		}

		public static byte[] ToByteArray(this string str)
		{
			// UTF-8, as FromByteArray decodes, so any string round-trips.
			return System.Text.Encoding.UTF8.GetBytes(str);
		}

		public static bool IsLike(this string str, string like)
		{
			bool result = false;
			bool leadingWildcard = false;
			bool trailingWildcard = false;
			// Only one leading and one trailing % are stripped, and any % in the middle is matched
			// literally. Both strings are uppercased first, so "%ab%" matches "XABY" through
			// Contains.
			string pattern = like.ToUpper();
			string text = str.ToUpper();
			if (pattern.StartsWith("%"))
			{
				pattern = pattern.Substring(1);
				leadingWildcard = true;
			}
			if (pattern.EndsWith("%"))
			{
				pattern = pattern.Substring(0, pattern.Length - 1);
				trailingWildcard = true;
			}
			if (leadingWildcard && trailingWildcard)
			{
				result = text.Contains(pattern);
			}
			else if (leadingWildcard)
			{
				result = text.EndsWith(pattern);
			}
			else if (trailingWildcard)
			{
				result = text.StartsWith(pattern);
			}
			else
			{
				result = (text == pattern);
			}
			return result;
		}

		public static int IndexOfFirstNumber(this string str)
		{
			int result = -1;
			string container = "0123456789";
			foreach (char c in str)
			{
				if (c.ToString().IsIn(container, caseSensitive: true))
				{
					// The loop breaks at the first digit, so IndexOf(c) returns the current
					// position.
					result = str.IndexOf(c);
					break;
				}
			}
			return result;
		}

		public static int IndexOfAlpha(this string str)
		{
			int result = -1;
			string container = "abcdefghijklmnopqrstuvwxyz";
			foreach (char c in str)
			{
				// Only ASCII a–z count, in either case, so accented letters are not found.
				if (c.ToString().IsIn(container, caseSensitive: false))
				{
					result = str.IndexOf(c);
					break;
				}
			}
			return result;
		}

		public static int IndexOfNonAlpha(this string str)
		{
			int result = -1;
			foreach (char c in str)
			{
				// A character counts as non-alpha when it is neither an ASCII letter nor a digit.
				// For example, "ab_1" gives 2.
				if (c.ToString().IndexOfAlpha() == -1 && c.ToString().IndexOfFirstNumber() == -1)
				{
					result = str.IndexOf(c);
					break;
				}
			}
			return result;
		}

		public static bool IsInteger(this string str)
		{
			int result = 0;
			return int.TryParse(str, out result);
		}

		public static bool IsDouble(this string str)
		{
			double result = 0.0;
			return double.TryParse(str, out result);
		}

		public static bool IsDecimal(this string str)
		{
			decimal result = 0m;
			return decimal.TryParse(str, out result);
		}

		public static bool IsNumeric(this string str)
		{
			// Parses are tried in order int, double, decimal with the current culture, and the
			// first success returns true.
			if (IsInteger(str))
			{
				return true;
			}
			if (IsDouble(str))
			{
				return true;
			}
			if (IsDecimal(str))
			{
				return true;
			}
			return false;
		}

		public static bool IsValidEmail(this string text)
		{
			if (!string.IsNullOrEmpty(text))
			{
				try
				{
					// The match is limited to 250 ms. A timeout throws, and the catch below turns
					// it into false.
					return Regex.IsMatch(text, "^(?(\")(\".+?(?<!\\\\)\"@)|(([0-9a-z]((\\.(?!\\.))|[-!#\\$%&'\\*\\+/=\\?\\^`\\{\\}\\|~\\w])*)(?<=[0-9a-z])@))(?(\\[)(\\[(\\d{1,3}\\.){3}\\d{1,3}\\])|(([0-9a-z][-\\w]*[0-9a-z]*\\.)+[a-z0-9][\\-a-z0-9]{0,22}[a-z0-9]))$", RegexOptions.IgnoreCase, TimeSpan.FromMilliseconds(250.0));
				}
				catch (Exception)
				{
					return false;
				}
			}
			return false;
		}

		public static string Capitalize(this string text)
		{
			TextInfo textInfo = CultureInfo.CurrentCulture.TextInfo;
			// Lowercasing first matters because ToTitleCase leaves all-uppercase words unchanged.
			// For example, "HELLO world" becomes "Hello World".
			return textInfo.ToTitleCase(text.ToLower());
		}
	}
}
