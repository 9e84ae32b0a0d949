using UnityEngine;

/// <summary>The game's camera: yaw and pitch in radians, and its pose on the local planet.</summary>
public class GameCamera : MonoBehaviour
{
	public static GameCamera instance;

	public float yaw;

	public float pitch;

	public VectorLF3 localPlanetPose;

	public Quaternion localPlanetRot;

	public void Awake()
	{
		GameCamera.instance = this;
	}
}
