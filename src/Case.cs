/*
 * Spins each frame and, when a collider tagged Player enters while Prop.Alive holds, adds one to
 * Prop.NumCase, plays PickUp and destroys itself 0.3 seconds later.
 */
using UnityEngine;

/// <summary>
/// Plain crate: counts itself for this run.
/// </summary>
public class Case : MonoBehaviour {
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
				Data.NumCase++;
				audio.PlayOneShot(PickUp,0.7f);
				Destroy(gameObject, 0.3f);
		 	}
		} 
	}
}
