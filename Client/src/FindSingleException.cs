using System;

/// <summary>
/// Thrown by Extensions.Single when no element or more than one element matches.
/// </summary>
public class FindSingleException : Exception
{
	public FindSingleException(string message) : base(message) {}
}
