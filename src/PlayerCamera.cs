/*
 * Keeps the camera trailing the player: 1.5 units behind while alive, and 1.5 units in front and
 * turned toward the player after death.
 */
using UnityEngine;

public class PlayerCamera : MonoBehaviour {
    
	public Transform Player;  //для мира 3D
	
	private Prop Data;
	
	void Start ()
	{
		Data = GameObject.Find("Prop").GetComponent<Prop>();
	}
	
	void Update () 
	{
		if(Data.Alive == true)
		{
		     // Lerp by 5*deltaTime closes a share of the x and y gap each frame, about 8% at 60
		     // fps, while z is set directly.
		     transform.position = new Vector3(Mathf.Lerp(transform.position.x,Player.position.x,5*Time.deltaTime),
		     Mathf.Lerp(transform.position.y,Player.position.y+2f,5*Time.deltaTime),
			Player.position.z - 1.5f);
		}
		else
		{
			transform.position = new Vector3(Mathf.Lerp(transform.position.x,Player.position.x,5*Time.deltaTime),
		     Mathf.Lerp(transform.position.y,Player.position.y+2.5f,5*Time.deltaTime),
			Player.position.z + 1.5f);
			    transform.LookAt(Player);
		}
        
	}
}
