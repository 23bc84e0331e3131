/*
 * A spinning pickup that, when the player enters it while alive, counts a speed case, lowers
 * Prop.Speed by 0.25 with a floor of 2, plays a sound and removes itself.
 */
using UnityEngine;

public class SpeedCase : MonoBehaviour {
	private Prop Data;
	public AudioClip PickUp;
	
	
	void Update () 
	{
		Data = GameObject.Find("Prop").GetComponent<Prop>();
		transform.Rotate(new Vector3(0, Time.deltaTime*150, 0));
	}
	
	void OnTriggerEnter(Collider Col)
	{		
		if(Col.tag == "Player")
		{
			if(Data.Alive == true)
		 	{
				Data.NumSpeedCase++;
				if(Data.Speed-0.25f>2)
				{
					Data.Speed-=0.25f;
				}
				else
				{
					Data.Speed=2;
				}
				audio.PlayOneShot(PickUp,0.7f);
				Destroy(gameObject, 0.3f);
		 	}
		} 
	}
}
