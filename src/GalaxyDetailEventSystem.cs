/// <summary>The event queue of the galaxy detail window.</summary>
public class GalaxyDetailEventSystem : UIWindowEventSystem
{
}
