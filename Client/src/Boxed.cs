/*
 * Wraps a value in a class; ToString prints "null" when it is unset.
 */
using UnityEngine;

public class Boxed<T> {
	public T Value;

	public override string ToString() {
		return Value != null ? Value.ToString() : "null";
	}
}
