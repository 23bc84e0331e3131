/*
 * A spinning pickup that, when the player enters it while alive, counts a multiplier case, raises
 * Prop.MultiGlobal up to a cap of 100, plays a sound and removes itself.
 */
using UnityEngine;

public class MultyCase : MonoBehaviour {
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
				Data.NumMiltiCase++;
				if(Data.MultiGlobal<100)
				{
					Data.MultiGlobal++;
				}
				
				audio.PlayOneShot(PickUp,0.7f);
				Destroy(gameObject, 0.3f);
		 	}
		} 
	}
}
