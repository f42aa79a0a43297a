/*
 * Draws editor gizmo lines joining this object's child transforms in hierarchy order to show a
 * path.
 */
using UnityEngine;
public class PathShow : MonoBehaviour {
	public Transform[] AllPaths;
	public Color Cgizmoz;
void OnDrawGizmos(){

	AllPaths = transform.GetComponentsInChildren<Transform>();
	for (int i=0; i<AllPaths.Length; i++){
		// Starting at i = 2 makes the first segment run from entry 1 to entry 2.
		if (i>1 && AllPaths[i]!=transform){
			int j = i -1;
			Gizmos.DrawLine(AllPaths[j].position,AllPaths[i].position);
		}
	}
}
}
