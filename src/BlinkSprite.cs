using UnityEngine;

public class BlinkSprite : MonoBehaviour {
	private UI2DSprite mySprite;
	public float blinkInterval = 1f;
	// Use this for initialization
	void Start () {
		mySprite = gameObject.GetComponent<UI2DSprite>();
	}
	
	// Update is called once per frame
	void Update () {
		// Even intervals show, odd hide: with 0.5, t=1.2 gives loop 2, visible.
		int loop = (int)(Time.timeSinceLevelLoad / blinkInterval);
		if(loop % 2 == 0){
			SetBlinkState(true);
		}else{
			SetBlinkState(false);
		}
	}
	
	void SetBlinkState(bool state){
		// Skips when no UI2DSprite was found.
		if(mySprite && mySprite.enabled != state){
			mySprite.enabled = state;
		}
	}
}
