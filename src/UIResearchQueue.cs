using System;

/// <summary>The research queue; onUnlocked is raised when a tech is unlocked.</summary>
public class UIResearchQueue : ManualBehaviour
{
	public event Action<int, int, bool> onUnlocked;
}
