using UnityEngine;

/// <summary>
/// The scene's UI root. The engine calls Awake once and Update and LateUpdate every frame; from here
/// UIGame and its windows are created, initialised, opened and updated.
/// </summary>
public class UIRoot : MonoBehaviour
{
	public static UIRoot instance;

	public UIGame uiGame;

	public Canvas overlayCanvas;

	public void Awake()
	{
		UIRoot.instance = this;
		this.uiGame._Create();
		this.uiGame._Init();
		this.uiGame._Open();
	}

	public void Update()
	{
		this.uiGame._Update();
	}

	public void LateUpdate()
	{
		this.uiGame._LateUpdate();
	}
}
