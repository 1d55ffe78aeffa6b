// Stand-in for the safety controller's field attribute: it marks a field as input, output or constant.
using System;

public enum FieldType { VarInput, VarOutput, Constant }

[AttributeUsage(AttributeTargets.Field)]
public class __FieldAttribute : Attribute
{
	public FieldType Type;
	public int Value;
	public __FieldAttribute(FieldType type, int value, int a, int b, bool c)
	{
		Type=type;
		Value=value;
	}
}
