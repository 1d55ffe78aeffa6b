// Stand-in for the safety controller: loads Zone's constants, cold-starts it, then runs one cycle
// per input line and prints the outputs.
using System;
using System.Linq;
using System.Reflection;

/// <summary>
/// Sets Zone's constant fields from their attributes and cold-starts one Zone. Then, for each input
/// line, it applies input=bool pairs, runs one cycle and prints the outputs.
/// </summary>
public static class Host
{
	public static Zone Start()
	{
		foreach (FieldInfo field in typeof(Zone).GetFields(BindingFlags.Public|BindingFlags.Static))
			if (field.GetCustomAttribute<__FieldAttribute>() is { Type: FieldType.Constant } attribute)
				field.SetValue(null, Convert.ChangeType(attribute.Value, field.FieldType));
		Zone zone=new Zone();
		zone.__coldstart();
		return zone;
	}
	static bool Is(FieldInfo field, FieldType type) { return field?.GetCustomAttribute<__FieldAttribute>()?.Type==type; }
	public static void Main()
	{
		Zone zone=Start();
		FieldInfo[] outputs=typeof(Zone).GetFields().Where(f => Is(f, FieldType.VarOutput)).ToArray();
		string line;
		while ((line=Console.ReadLine())!=null)
		{
			foreach (string pair in line.Split(' ', StringSplitOptions.RemoveEmptyEntries))
			{
				string[] parts=pair.Split('=');
				FieldInfo field=typeof(Zone).GetField(parts[0]);
				if (Is(field, FieldType.VarInput)&&parts.Length==2&&bool.TryParse(parts[1], out bool value)) field.SetValue(zone, value);
				else Console.Error.WriteLine("Not an input=true|false pair: "+pair);
			}
			zone.__Zone();
			Console.WriteLine(string.Join(" ", outputs.Select(f => f.Name+"="+(f.GetValue(zone) switch { UInt16 code => code.ToString("X4"), object value => value }))));
		}
	}
}
