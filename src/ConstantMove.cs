/*
 * Places an object on the x axis at speed times the seconds since ResetConstantMove, recomputed on
 * every Update.
 */
using UnityEngine;

public class ConstantMove : MonoBehaviour {
	public float speed;
	private float startTime;

	void Update () {
		transform.localPosition = new Vector3(speed * (Time.timeSinceLevelLoad - startTime), 0, 0);
	}
	
	public void ResetConstantMove(){
		startTime = Time.timeSinceLevelLoad;
	}
}
