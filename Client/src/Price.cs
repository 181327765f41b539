using UnityEngine;

// just a structure containing a price type and amount

public class Price
{
	public Ocean.Data.ResourceType.Type Type;
	public int Value;

	/// <summary>
	/// A resource type and an amount.
	/// </summary>
	public Price(Ocean.Data.ResourceType.Type type, int value)
	{
		Type = type;
		Value = value;
	}

	public Price(Ocean.Data.ResourceType.Type type, uint value)
	{
		Type = type;
		// Amounts above int.MaxValue wrap to negative, e.g. 2147483648 becomes -2147483648.
		Value = (int)value;
	}
}
