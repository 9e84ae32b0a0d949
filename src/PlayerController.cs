using System.Runtime.CompilerServices;
using UnityEngine;

/// <summary>The player's controller: its camera and collider, and the cursor and input state it keeps.</summary>
public class PlayerController : MonoBehaviour
{
	public GameCamera gameCamera;

	public CapsuleCollider capsuleCollider;

	public VFCursor cursor;

	public Player.EInputState inputState;

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetCursorAndInput(VFCursor _cursor, Player.EInputState _inputState)
	{
		this.cursor = _cursor;
		this.inputState = _inputState;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void SetInputState(Player.EInputState _inputState)
	{
		this.inputState = _inputState;
	}
}
