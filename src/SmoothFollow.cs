/*
 * Each LateUpdate moves the object deltaTime × 3 (0.05 at 1/60) of the way to a point height above
 * and distance behind its target along z; with no target it stays put.
 */
using UnityEngine;

public class SmoothFollow : MonoBehaviour {
	public Transform target;
	public float distance = 10f;
	public float height = 5f;

	public void SetTarget (Transform newTarget) {
		target = newTarget;
	}

	void LateUpdate () {
		if (target == null)
			return;
		Vector3 from = transform.position;
		Vector3 to = target.position;
		float t = Time.deltaTime * 3f;
		transform.position = new Vector3 (Mathf.Lerp (from.x, to.x, t), Mathf.Lerp (from.y, to.y + height, t), Mathf.Lerp (from.z, to.z - distance, t));
	}
}
