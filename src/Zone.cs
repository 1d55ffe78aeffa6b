/*
 * Declares the zone's interface. Fields tagged VarInput are set by the caller before each __Zone
 * call, and fields tagged VarOutput are written by __Zone for the caller to read. Four block
 * instances hold the state carried from scan to scan.
 */
using System;

public partial class Zone
{
	/// <summary>
	/// Zone_Reset reaches the emergency-stop block's Reset only through F_TRIG_1.
	/// </summary>
	[__FieldAttribute(FieldType.VarInput, 0, 0, 0, false)]
	public bool Zone_Reset;
	/// <summary>
	/// SafeSystemOk activates both safety blocks.
	/// </summary>
	[__FieldAttribute(FieldType.VarInput, 0, 0, 0, false)]
	public bool SafeSystemOk;
	[__FieldAttribute(FieldType.VarOutput, 0, 0, 0, false)]
	public bool Zone_Release;
	[__FieldAttribute(FieldType.VarOutput, 0, 0, 0, false)]
	public bool Zone_Ready;
	[__FieldAttribute(FieldType.VarOutput, 0, 0, 0, false)]
	public bool Zone_Error;
	[__FieldAttribute(FieldType.VarOutput, 0, 0, 0, false)]
	public UInt16 Zone_Diag_Code;
	[__FieldAttribute(FieldType.VarInput, 0, 0, 0, false)]
	public bool Zone_Dependancys;
	[__FieldAttribute(FieldType.VarOutput, 0, 0, 0, false)]
	public bool EDM_Ready;
	[__FieldAttribute(FieldType.VarOutput, 0, 0, 0, false)]
	public bool EDM_Error;
	[__FieldAttribute(FieldType.VarOutput, 0, 0, 0, false)]
	public UInt16 EDM_Diag_Code;
	/// <summary>
	/// This one input feeds both S_EDM1 and S_EDM2 of the EDM block.
	/// </summary>
	[__FieldAttribute(FieldType.VarInput, 0, 0, 0, false)]
	public bool Zone_EDM_Input;
	[__FieldAttribute(FieldType.VarInput, 0, 0, 0, false)]
	public bool Zone_EDM_Disbale;
	/// <summary>
	/// Zone_Input is passed to S_EStopIn and also gates Zone_Ready.
	/// </summary>
	[__FieldAttribute(FieldType.VarInput, 0, 0, 0, false)]
	public bool Zone_Input;
	[__FieldAttribute(FieldType.VarInput, 0, 0, 0, false)]
	public bool Auto_Reset;
	public F_TRIG F_TRIG_1;
	public R_TRIG R_TRIG_S_1;
	public SF_EDM_V1_00 SF_EDM_V1_00_1;
	public SF_EmergencyStop_V1_00 SF_EmergencyStop_V1_00_1;
}
