/*
 * Splits CSV text into rows of trimmed string fields in one pass over the characters. A flag
 * switches between unquoted mode, where commas end fields and line breaks end rows, and quoted
 * mode, where everything is literal except the closing quote.
 */
using System;
using System.Text;
using System.Collections.Generic;

public class CSV
{
	public static List<List<string> > Parse(string text)
	{
		List<List<string> > parsedCSV = new List<List<string> >();

		bool inQuotes = false;

		StringBuilder builder = new StringBuilder();

		List<string> row = new List<string>();

		int i;
		// A \n or a \r\n pair ends a row. A lone \r has no \n after it, so it is skipped and never
		// appended to the field.
		for (i = 0; i < text.Length; ++i)
		{

			if (inQuotes == false)
			{
				switch (text[i])
				{
				case '\n':
				case '\r':
					if (!inQuotes)
					{
						if (text[i] == '\n' || (i < text.Length - 1 && text[i + 1] == '\n'))
						{
							string token = builder.ToString().Trim();
							// A trailing empty field is kept when the row already has fields, so
							// "a,\n" gives ["a",""], while a blank line adds no row.
							if (token != string.Empty || row.Count > 0)
							{
								row.Add(token);
							}
							if (row.Count > 0)
							{
								parsedCSV.Add(row);
							}

							builder.Length = 0;
							row = new List<string>();

							if (text[i] == '\r')
							{
								++i;
							}
						}
					}
					break;

				case '"':
					inQuotes = true;
					break;

				case ',':
					row.Add(builder.ToString().Trim());
					builder.Length = 0;
					break;

				default:
					builder.Append(text[i]);
					break;
				}
			}

			// we're within double quotes; all chars except double quote treated as literal. Double quote followed by a double quote treated as literal double quote
			else
			{
				switch(text[i])
				{
				case '"':
					// Inside quotes, "" becomes one literal quote, and i skips the second quote.
					if (i < text.Length - 1 && text[i + 1] == '"')
					{
						builder.Append(text[i]);
						++i;
					}
					else
					{
						inQuotes = false;
					}
					break;

				default:
					builder.Append(text[i]);
					break;
				}
			}
		}

		string backLog = builder.ToString().Trim();
		// At end of text an empty last field is dropped, so input ending in "a," gives ["a"].
		if (backLog != string.Empty)
		{
			row.Add(backLog);
		}
		if (row.Count > 0)
		{
			parsedCSV.Add(row);
		}

		return parsedCSV;
	}
}
