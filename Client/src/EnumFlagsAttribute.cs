/*
 * Memberless Unity property attribute, applied to ItemSlot's slot-category enum field.
 */
using UnityEngine;

public class EnumFlagsAttribute : PropertyAttribute
{
}
