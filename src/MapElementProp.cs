/*
 * Holds two per-segment values that other components can read.
 */
using UnityEngine;

public class MapElementProp : MonoBehaviour
{
	public float MapPrimSize;

	public int NumElement;
}
