// Stand-in for the safety controller's standard external device monitoring block (PLCopen Safety
// 1.0 codes). S_EDM1/S_EDM2 true = that contactor is open; MonitoringTime is in ms.
using System;

public struct SF_EDM_V1_00
{
	public bool Activate, S_OutControl, S_EDM1, S_EDM2, S_StartReset, Reset;
	public int MonitoringTime;
	public bool Ready, S_EDM_Out, Error;
	public UInt16 DiagCode;
	R_TRIG ResetTrig;
	long Entered;
	public void __coldstart() { this=default; }
	public void __SF_EDM_V1_00()
	{
		ResetTrig.CLK=Reset;
		ResetTrig.__R_TRIG();
		int state=DiagCode;
		// Bit 1 = EDM1 shows its contactor closed, bit 2 = EDM2 does.
		int closed=(S_EDM1 ? 0 : 1)|(S_EDM2 ? 0 : 2);
		bool elapsed=Environment.TickCount64-Entered>MonitoringTime;
		if (!Activate) state=0x0000;
		else if (state==0x0000) state=0x8001;
		else if (state==0x8001) { if (S_StartReset|ResetTrig.Q) state=0x8010; }
		else if (state==0x8010) { if (S_OutControl) state=closed==0 ? 0x8000 : 0xC000+16*closed; else if (elapsed&closed!=0) state=0xC030+16*closed; }
		else if (state==0x8000) { if (!S_OutControl) state=0x8010; else if (elapsed&closed!=3) state=0xC060+16*(3^closed); }
		else if (ResetTrig.Q) state=0x8010;
		if (state!=DiagCode) Entered=Environment.TickCount64;
		DiagCode=(UInt16)state;
		Ready=state!=0x0000;
		S_EDM_Out=state==0x8000;
		Error=state>=0xC000;
	}
}
