/*
 * Checks a Zone by setting its public inputs, running __Zone cycles and asserting its release,
 * ready, error and diagnostic outputs, with each test starting from Host.Start. Run supplies
 * SafeSystemOk and Zone_Dependancys, Press gives Zone_Reset one true cycle and then one false
 * cycle, and Released builds a zone pressed with its e-stop and feedback inputs true.
 */
using System;
using System.IO;
using System.Threading;
using Xunit;

public class ZoneTests
{
	// Runs cycles with the safe system ok and the zone's dependencies met.
	static Zone Run(Zone z=null, bool autoReset=false, int cycles=3)
	{
		z??=Host.Start();
		z.SafeSystemOk=z.Zone_Dependancys=true;
		z.Auto_Reset=autoReset;
		for (int i=0; i<cycles; i++) z.__Zone();
		return z;
	}
	static void Press(Zone z)
	{
		z.Zone_Reset=true; z.__Zone();
		z.Zone_Reset=false; z.__Zone();
	}
	static Zone Released() { Zone z=Host.Start(); z.Zone_Input=z.Zone_EDM_Input=true; Run(z); Press(z); return z; }

	[Fact]
	public void StartReleasesOnResetPressAndRelease()
	{
		StringWriter output=new StringWriter(), errors=new StringWriter();
		// The empty second line still runs a cycle. Zone_Inpt names no field, so Host reports it
		// on standard error, while Zone_Reset=false on the same line still applies.
		Console.SetIn(new StringReader("SafeSystemOk=true Zone_Input=true Zone_EDM_Input=true Zone_Dependancys=true\n\nZone_Reset=true\nZone_Inpt=true Zone_Reset=false\n"));
		Console.SetOut(output); Console.SetError(errors);
		Host.Main();
		string[] lines=output.ToString().Split('\n');
		// lines[2] is the cycle with Zone_Reset held true, and the zone still waits at 0x8003;
		// release only shows on lines[3], when Zone_Reset falls.
		Assert.Contains("Zone_Release=False Zone_Ready=True Zone_Error=False Zone_Diag_Code=8003", lines[2]);
		Assert.Contains("Zone_Release=True Zone_Ready=False", lines[3]);
		Assert.Contains("Zone_Inpt=true", errors.ToString());
	}

	[Fact]
	public void EStopDropsReleaseAndWaitsForReset()
	{
		Zone z=Run();
		Press(z);
		z.Zone_Input=z.Zone_EDM_Input=true; z.__Zone();
		Assert.Equal(0x8003, z.Zone_Diag_Code);
		Press(z);
		z.Zone_Input=false; z.__Zone();
		Assert.Equal(0x8004, z.Zone_Diag_Code);
		Assert.False(z.Zone_Release);
		// Restoring the e-stop after a release gives 0x8005, which still waits for a press because
		// Auto_Reset is false here.
		z.Zone_Input=true; z.__Zone();
		Assert.Equal(0x8005, z.Zone_Diag_Code);
		Assert.True(z.Zone_Ready);
	}

	[Fact]
	public void AutoResetReleasesWithoutPress()
	{
		Zone z=Host.Start();
		z.Zone_Input=z.Zone_EDM_Input=true;
		Assert.True(Run(z, true).Zone_Release);
		z.Zone_Input=false; z.__Zone();
		// Passing autoReset again for one cycle returns to release with no Press.
		z.Zone_Input=true; Run(z, true, 1);
		Assert.True(z.Zone_Release);
	}

	[Fact]
	public void GatingHoldsRelease()
	{
		Zone z=Released();
		z.Zone_Dependancys=false; z.__Zone();
		Assert.False(z.Zone_Release);
		Assert.Equal(0x8010, z.EDM_Diag_Code);
		z=Released();
		z.SafeSystemOk=false; z.__Zone();
		Assert.False(z.Zone_Release || z.EDM_Ready);
		// Both codes are unsigned, so a sum of 0 means each is 0.
		Assert.Equal(0, z.Zone_Diag_Code + z.EDM_Diag_Code);
	}

	[Fact]
	public void ContactorFeedbackMustFollowWithinMonitoringTime()
	{
		Zone follows=Released(), stuckOpen=Released(), stuckClosed=Run();
		follows.Zone_EDM_Input=false;
		// Sleeping 1100 ms lets the EDM timers run past the zone's monitoring time before the next
		// cycle.
		Thread.Sleep(1100);
		Run(follows, cycles: 1); Run(stuckOpen, cycles: 1); Run(stuckClosed, cycles: 1);
		Assert.True(follows.Zone_Release);
		Assert.False(follows.EDM_Error);
		Assert.False(stuckOpen.Zone_Release);
		// Feedback reads open on both channels while the output is on, so closed=0 and
		// 0xC060+16*(3^0)=0xC090.
		Assert.Equal(0xC090, stuckOpen.EDM_Diag_Code);
		// The output stays off while both channels read closed, so closed=3 and
		// 0xC030+16*3=0xC060.
		Assert.Equal(0xC060, stuckClosed.EDM_Diag_Code);
	}

	[Fact]
	public void WeldedContactorLatchesUntilNextEStopRelease()
	{
		Zone z=Host.Start();
		z.Zone_Input=true;
		Run(z); Press(z);
		Assert.False(z.Zone_Release);
		// Feedback reads closed when the output switches on, so 0xC000+16*3=0xC030.
		Assert.Equal(0xC030, z.EDM_Diag_Code);
		z.Zone_EDM_Input=true; z.Zone_Input=false; z.__Zone();
		// With the feedback now open, an e-stop cycle and a new press take the EDM block back to
		// 0x8010; release then needs one more cycle.
		z.Zone_Input=true; Run(z); Press(z);
		Assert.Equal(0x8010, z.EDM_Diag_Code);
		z.__Zone();
		Assert.True(z.Zone_Release);
	}

	[Fact]
	public void BypassReleasesDespiteEdmError()
	{
		Zone z=Host.Start();
		z.Zone_Input=z.Zone_EDM_Disbale=true;
		Run(z); Press(z);
		Assert.True(z.Zone_Release);
		Assert.True(z.EDM_Error);
		Assert.Equal(0xC030, z.EDM_Diag_Code);
	}
}
