using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using UnityEngine;

/// <summary>
/// One static data table: CSV text (see CSV.Parse) whose row 0 holds field names of T and whose
/// later rows each fill a new T by those names.
/// Cell formats: an empty cell leaves the field as the row class sets it (null, 0, or its
/// initialiser); numbers use '.' for decimals; bool is true/false or 1/0; an enum is a member name
/// or a defined number; an array is its values separated by ';' (e.g. "slot_a;slot_b"); a Color is
/// r;g;b or r;g;b;a with channels from 0 to 1.
/// A header name that T lacks is skipped, since one asset can feed two row types ("item_perks" is
/// read as both PerkItemRow and ItemPerksRow); a cell that cannot be read throws FormatException
/// naming the row type, line and column.
/// After parsing, T's static PostProcess(DataTable&lt;T&gt;) runs when T declares one.
/// </summary>
public class DataTable<T> : IEnumerable<T>
	where T : new()
{
	public List<T> Data { get; private set; }

	/// <summary>
	/// A null raw text (an optional asset that was not downloaded) gives an empty table.
	/// </summary>
	public DataTable(string raw)
	{
		Data = new List<T>();
		if (raw != null)
		{
			List<List<string>> rows = CSV.Parse(raw);
			if (rows.Count > 0)
			{
				FieldInfo[] fields = new FieldInfo[rows[0].Count];
				for (int col = 0; col < fields.Length; ++col)
				{
					fields[col] = typeof(T).GetField(rows[0][col], BindingFlags.Public | BindingFlags.Instance);
				}
				for (int row = 1; row < rows.Count; ++row)
				{
					T item = new T();
					for (int col = 0; col < fields.Length && col < rows[row].Count; ++col)
					{
						if (fields[col] != null && rows[row][col] != string.Empty)
						{
							fields[col].SetValue(item, ReadCell(rows[row][col], fields[col].FieldType, row, rows[0][col]));
						}
					}
					Data.Add(item);
				}
			}
		}

		MethodInfo postProcess = typeof(T).GetMethod("PostProcess", BindingFlags.Public | BindingFlags.Static, null, new Type[] { typeof(DataTable<T>) }, null);
		if (postProcess != null)
		{
			postProcess.Invoke(null, new object[] { this });
		}
	}

	object ReadCell(string cell, Type type, int row, string column)
	{
		try
		{
			return Parse(cell, type);
		}
		catch (Exception e)
		{
			throw new FormatException(string.Format("DataTable<{0}>: row {1}, column {2}: cannot read \"{3}\" as {4}",
				typeof(T).Name, row, column, cell, type.Name), e);
		}
	}

	static object Parse(string cell, Type type)
	{
		type = Nullable.GetUnderlyingType(type) ?? type;
		if (type == typeof(string))
		{
			return cell;
		}
		if (type.IsArray)
		{
			string[] parts = cell.Split(';');
			Array array = Array.CreateInstance(type.GetElementType(), parts.Length);
			for (int i = 0; i < parts.Length; ++i)
			{
				array.SetValue(Parse(parts[i].Trim(), type.GetElementType()), i);
			}
			return array;
		}
		if (type.IsEnum)
		{
			object value = Enum.Parse(type, cell);
			if (!Enum.IsDefined(type, value))
			{
				throw new FormatException("undefined " + type.Name);
			}
			return value;
		}
		if (type == typeof(bool))
		{
			return cell == "1" || (cell != "0" && bool.Parse(cell));
		}
		if (type == typeof(Color))
		{
			float[] c = (float[])Parse(cell, typeof(float[]));
			if (c.Length != 3 && c.Length != 4)
			{
				throw new FormatException("a colour needs 3 or 4 channels");
			}
			return new Color(c[0], c[1], c[2], c.Length == 4 ? c[3] : 1f);
		}
		return Convert.ChangeType(cell, type, CultureInfo.InvariantCulture);
	}

	public IEnumerator<T> GetEnumerator()
	{
		return Data.GetEnumerator();
	}

	IEnumerator IEnumerable.GetEnumerator()
	{
		return Data.GetEnumerator();
	}
}
