using System;
using System.Text.RegularExpressions;

namespace beldaTo
{
	class Csv
	{
		/// <summary>
		/// Splits only on commas followed by an even number of quotes up to the end of the line, so
		/// commas inside quotes are kept. Example: a,"b,c",d gives a | "b,c" | d, with the quotes
		/// kept and spaces not trimmed.
		/// </summary>
		public static string[] LineToArray(string line)
		{
			Regex r;
			string pattern;

			pattern = "," +
						"(?=" +								// Begin positive lookahead.
						"(?:" +								// Begin non-capturing group.
						"[^\"]*\"" +						// Zero or more non-quotes.
						"[^\"]*\"" +						// Zero or more quoted strings.
                        ")*" +								// Greedy quantifier.
						"(?![^\"]*\"))";					// End positive lookahead.

			r = new Regex(pattern);				// Compile the regex pattern.
			string[] lineArray = r.Split(line);	// Split apart the line.
			return lineArray;
		}
	}
}
