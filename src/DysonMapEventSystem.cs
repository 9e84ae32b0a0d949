/// <summary>The event queue of the Dyson sphere map.</summary>
public class DysonMapEventSystem : UIWindowEventSystem
{
}
