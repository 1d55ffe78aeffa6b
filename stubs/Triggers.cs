// Stand-in for the safety controller's standard edge triggers: Q is true for the one cycle in
// which CLK rose (R_TRIG) or fell (F_TRIG).
public struct R_TRIG
{
	public bool CLK, Q, M;
	public void __coldstart() { this=default; }
	public void __R_TRIG() { Q=CLK&!M; M=CLK; }
}

public struct F_TRIG
{
	public bool CLK, Q, M;
	public void __coldstart() { this=default; }
	public void __F_TRIG() { Q=!CLK&M; M=CLK; }
}
