/*
 * Keeps a list of zone transforms and, in the scene view, draws each one as a translucent red box.
 */
using UnityEngine;
using System.Collections.Generic;

public class RCCAIBrakeZonesContainer : MonoBehaviour {

	public List<Transform> brakeZones = new List<Transform>();

	void OnDrawGizmos(){
		for (int i = 0; i < brakeZones.Count; i++) {
			// Each listed transform needs a BoxCollider, whose size gives the cube drawn at its
			// local origin.
			Gizmos.matrix = brakeZones[i].transform.localToWorldMatrix;
			Gizmos.color = new Color (1, 0, 0, .25f);
			Vector3 calculatedSize = brakeZones [i].GetComponent <BoxCollider> ().size;
			Gizmos.DrawCube (Vector3.zero, calculatedSize);
		}
	}

}
