/// <summary>The sandbox tools panel.</summary>
public class UISandboxTools
{
	public static bool activeSandboxToolsOn;
}
