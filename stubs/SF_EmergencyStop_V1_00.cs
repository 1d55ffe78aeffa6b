// Stand-in for the safety controller's standard emergency-stop block (PLCopen Safety 1.0 codes).
using System;

/// <summary>
/// Steps the emergency-stop states on each call; unlike the PLCopen block, it has no static-reset
/// errors, so Error stays false.
/// </summary>
public struct SF_EmergencyStop_V1_00
{
	public bool Activate, S_EStopIn, S_StartReset, S_AutoReset, Reset;
	public bool Ready, S_EStopOut, Error;
	public UInt16 DiagCode;
	R_TRIG ResetTrig;
	public void __coldstart() { this=default; }
	public void __SF_EmergencyStop_V1_00()
	{
		ResetTrig.CLK=Reset;
		ResetTrig.__R_TRIG();
		bool reset=ResetTrig.Q;
		if (!Activate) DiagCode=0x0000;
		else switch (DiagCode)
		{
			case 0x0000: DiagCode=0x8001; break;
			case 0x8001: DiagCode=(UInt16)(!S_StartReset ? 0x8002 : !S_EStopIn ? 0x8004 : 0x8000); break;
			case 0x8002: if (S_EStopIn) DiagCode=0x8003; break;
			case 0x8003: if (!S_EStopIn) DiagCode=0x8002; else if (reset) DiagCode=0x8000; break;
			case 0x8004: if (S_EStopIn) DiagCode=(UInt16)(S_AutoReset ? 0x8000 : 0x8005); break;
			case 0x8005: if (!S_EStopIn) DiagCode=0x8004; else if (reset|S_AutoReset) DiagCode=0x8000; break;
			case 0x8000: if (!S_EStopIn) DiagCode=0x8004; break;
		}
		Ready=DiagCode!=0x0000;
		S_EStopOut=DiagCode==0x8000;
		Error=DiagCode>=0xC000;
	}
}
