using UnityEngine;

public class AutoDoor : MonoBehaviour
{
    public GameObject Player;

    void Start()
    {
        // Doors are instantiated from a prefab, which can't hold the scene's player.
        Player = GameObject.Find("Player");
    }

    void OnTriggerEnter(Collider other)
    {
        if(other.gameObject==Player)
        {
            // CrossFade blends from the current pose, so reversing mid-swing stays smooth.
            animation.CrossFade("AutoDoor");
        }
    }
    void OnTriggerExit(Collider other)
    {
        if(other.gameObject==Player)
        {
            animation.CrossFade("AutoDoorClose");
        }
    }
}
