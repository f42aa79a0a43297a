using UnityEngine;

/// <summary>
/// Walks its object along path's children in order, facing the way it goes, and round again
/// after the last. Other scripts switch it off to stop the walk.
/// </summary>
public class CharterScript : MonoBehaviour {
	public Transform path;
	public float speed = 5;
	int point;

	void Update () {
		Vector3 target = path.GetChild(point).position;
		if (target != transform.position) {
			transform.forward = target - transform.position;
		}
		transform.position = Vector3.MoveTowards(transform.position, target, speed*Time.deltaTime);
		if (transform.position == target) {
			point = (point + 1) % path.childCount;
		}
	}
}
