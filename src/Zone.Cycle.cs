/*
 * Runs one scan of a safety zone. __coldstart clears every interface field and cold-starts the
 * four block instances. __Zone snapshots the inputs, evaluates the emergency-stop block, feeds its
 * output into the EDM block, and combines both results into the release and ready outputs. The
 * block instances keep their state between calls, so each call of __Zone builds on the previous
 * scan.
 */
using System;

public partial class Zone
{
	/// <summary>
	/// Constants are static fields, so every Zone instance shares them; the attribute's second
	/// argument records each value.
	/// </summary>
	[__FieldAttribute(FieldType.Constant, 0, 0, 0, false)]
	public static bool __CONST_BOOL_0;
	[__FieldAttribute(FieldType.Constant, 0, 0, 0, false)]
	public static bool __CONST_SAFEBOOL_0;
	[__FieldAttribute(FieldType.Constant, 1, 0, 0, false)]
	public static bool __CONST_SAFEBOOL_1;
	[__FieldAttribute(FieldType.Constant, 1000, 0, 0, false)]
	public static int __CONST_TIME_1000;
	[__FieldAttribute(FieldType.Constant, 0, 0, 0, false)]
	public static UInt16 __CONST_WORD_0;
	public void __coldstart()
	{
		Auto_Reset=__CONST_SAFEBOOL_0;
		EDM_Diag_Code=__CONST_WORD_0;
		EDM_Error=__CONST_BOOL_0;
		EDM_Ready=__CONST_BOOL_0;
		SafeSystemOk=__CONST_SAFEBOOL_0;
		Zone_Dependancys=__CONST_SAFEBOOL_0;
		Zone_Diag_Code=__CONST_WORD_0;
		Zone_EDM_Disbale=__CONST_SAFEBOOL_0;
		Zone_EDM_Input=__CONST_BOOL_0;
		Zone_Error=__CONST_BOOL_0;
		Zone_Input=__CONST_SAFEBOOL_0;
		Zone_Ready=__CONST_BOOL_0;
		Zone_Release=__CONST_SAFEBOOL_0;
		Zone_Reset=__CONST_BOOL_0;
		// The owned block instances are cold-started too, so their internal state starts along
		// with the cleared fields.
		F_TRIG_1.__coldstart();
		R_TRIG_S_1.__coldstart();
		SF_EDM_V1_00_1.__coldstart();
		SF_EmergencyStop_V1_00_1.__coldstart();
	}
	public void __Zone()
	{
		bool EStopOut;
		bool ReadyEDM;
		bool EStopIn;
		// Inputs are copied into locals first, so every block in this scan sees the same values.
		bool Dependancys=Zone_Dependancys;
		bool SystemOk=SafeSystemOk;
		bool EDMInput=Zone_EDM_Input;
		EStopIn=Zone_Input;
		bool AutoReset=Auto_Reset;
		
		SF_EmergencyStop_V1_00_1.Activate=SystemOk;
		SF_EmergencyStop_V1_00_1.S_EStopIn=EStopIn;
		SF_EmergencyStop_V1_00_1.S_StartReset=AutoReset;
		SF_EmergencyStop_V1_00_1.S_AutoReset=AutoReset;
		// The reset trigger runs before the emergency-stop block, so the Q it passes on reflects
		// this scan's Zone_Reset.
		F_TRIG_1.CLK=Zone_Reset;
		F_TRIG_1.__F_TRIG();
		SF_EmergencyStop_V1_00_1.Reset=F_TRIG_1.Q;
		SF_EmergencyStop_V1_00_1.__SF_EmergencyStop_V1_00();
		Zone_Error=SF_EmergencyStop_V1_00_1.Error;
		Zone_Diag_Code=SF_EmergencyStop_V1_00_1.DiagCode;
		EStopOut=SF_EmergencyStop_V1_00_1.S_EStopOut;
		SF_EDM_V1_00_1.Activate=SystemOk;
		// The EDM block gets an output request only when dependencies are met and the
		// emergency-stop output is on.
		SF_EDM_V1_00_1.S_OutControl=Dependancys&EStopOut;
		SF_EDM_V1_00_1.S_EDM1=EDMInput;
		SF_EDM_V1_00_1.S_EDM2=EDMInput;
		SF_EDM_V1_00_1.MonitoringTime=__CONST_TIME_1000;
		SF_EDM_V1_00_1.S_StartReset=__CONST_SAFEBOOL_1;
		// R_TRIG_S_1 is clocked by this scan's EStopOut, and its Q drives the EDM block's Reset.
		R_TRIG_S_1.CLK=EStopOut;
		R_TRIG_S_1.__R_TRIG();
		SF_EDM_V1_00_1.Reset=R_TRIG_S_1.Q;
		SF_EDM_V1_00_1.__SF_EDM_V1_00();
		EDM_Error=SF_EDM_V1_00_1.Error;
		EDM_Diag_Code=SF_EDM_V1_00_1.DiagCode;
		// Disabling EDM bypasses only the EDM feedback; e.g. Dependancys, EStopOut and
		// Zone_EDM_Disbale all true give release true even when S_EDM_Out is false.
		Zone_Release=Dependancys&EStopOut&(Zone_EDM_Disbale|SF_EDM_V1_00_1.S_EDM_Out);
		ReadyEDM=SF_EDM_V1_00_1.Ready;
		EDM_Ready=ReadyEDM;
		// Zone_Ready is true only while the input is on but the emergency-stop output is still
		// off; once EStopOut turns on, it drops.
		Zone_Ready=ReadyEDM&(EStopIn&!EStopOut);
	}
}
