/*
 * Moves its object up or down 0.05 units per frame according to flag 0.
 */
using UnityEngine;

public class SampleMoveObject : MonoBehaviour {
	float y;

	void Update () {
		if (FlagManager.Instance.flags [0]) {
			y = y + 0.05f;
		} else {
			y = y - 0.05f;
		}

		transform.position = new Vector3(0,y,0);

	}
}
