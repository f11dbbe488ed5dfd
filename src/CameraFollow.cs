using UnityEngine;

/// <summary>
/// Keeps the camera a fixed distance behind and above the car that GameController spawns, facing it.
/// GameController points target at each new car.
/// </summary>
public class CameraFollow : MonoBehaviour {

	public static Transform target;
	public float distance = 6f;
	public float height = 2.5f;

	void LateUpdate () {
		transform.position = target.position - target.forward * distance + Vector3.up * height;
		transform.rotation = Quaternion.LookRotation (target.position - transform.position);
	}
}
