using UnityEngine;

public class Loading : MonoBehaviour {
	AdMobPlugin Plugin;
	// Use this for initialization
	void Start () 
	{
		Plugin = GameObject.Find("AdMobPlugin").GetComponent<AdMobPlugin>();
	}
	
	// Update is called once per frame
	void Update () 
	{
		// Stretches the splash across the screen width at a 16:10 height; integer division makes
		// 1280 wide give 800 high.
		gameObject.GetComponent<GUITexture>().pixelInset = new Rect(0-Screen.width/2,0-Screen.height/2,Screen.width,Screen.width/16*10);
		// Destroy is requested every frame, but the first request fixes the 4-second delay, after
		// which OnDestroy releases the game.
		Destroy(gameObject,4);
	}
	
	void OnDestroy()
	{
		// Hides the ad banner and clears Load so GamePlayGUI starts drawing.
		Plugin.Hide();
		GameObject.Find("Player").GetComponent<WASD>().Load = false;
	}
}
