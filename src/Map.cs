/*
 * Builds the level as a straight run of 10-unit segments along z. Segments are picked from the
 * Element prefabs and a Door is placed after the last one. Other code sets IsCreateEnabled; the
 * next Update then builds one batch and clears the flag. Each build shifts the previous batch's
 * segments and cases into LastLocation and OldCases, so DestroyOldMap can remove exactly that
 * earlier batch. LastLocPosition keeps counting across builds, so each batch continues where the
 * last ended.
 */
using System.Collections;
using UnityEngine;

public class Map : MonoBehaviour
{
	public int SizeMap = 2;

	public int a;

	public Transform[] Element;

	public Transform Door;

	public Transform Case;

	public Transform MultiCase;

	public Transform SpeedCase;

	public int ElementSize;

	/// <summary>
	/// Count of segments placed so far; a segment's z is this value times 10.
	/// </summary>
	public int LastLocPosition;

	public Transform Player;

	private Transform[] LastLocation;

	private Transform[] NewLocation;

	private Transform[] NewCases;

	private Transform[] OldCases;

	public bool IsCreateEnabled;

	private void Start()
	{
		this.ElementSize = this.Element.Length;
	}

	private IEnumerator Example()
	{
		yield return new WaitForSeconds(5f);
		yield break;
	}

	private void Update()
	{
		if (this.IsCreateEnabled)
		{
			this.CreateMapElement(this.SizeMap);
		}
	}

	/// <summary>
	/// Removes the batch that the latest CreateMapElement shifted into LastLocation and OldCases.
	/// Case slots can be null because the first and last segment of a batch get no case.
	/// </summary>
	public void DestroyOldMap()
	{
		for (int i = 0; i < this.LastLocation.Length; i++)
		{
			Destroy(this.LastLocation[i].gameObject);
		}
		for (int j = 0; j < this.OldCases.Length; j++)
		{
			if (this.OldCases[j] != null)
			{
				Destroy(this.OldCases[j].gameObject);
			}
		}
	}

	/// <summary>
	/// Places Size segments, then a Door, so NewLocation holds Size + 1 entries. The first and last
	/// are always Element[0]; the middle ones are random. With Size 2, both segments are Element[0]
	/// and no cases spawn.
	/// </summary>
	private void CreateMapElement(int Size)
	{
		this.LastLocation = this.NewLocation;
		this.OldCases = this.NewCases;
		this.NewLocation = new Transform[Size + 1];
		this.NewCases = new Transform[Size];
		for (int i = 0; i < Size; i++)
		{
			if (i == 0 || i == Size - 1)
			{
				this.NewLocation[i] = (Transform)Instantiate(this.Element[0], new Vector3(0f, 0f, this.LastLocPosition * 10), this.Element[0].rotation);
			}
			else
			{
				// Unity's integer Random.Range excludes the upper bound, so any Element index can
				// come out.
				int elementIndex = Random.Range(0, this.ElementSize);
				this.NewLocation[i] = (Transform)Instantiate(this.Element[elementIndex], new Vector3(0f, 0f, this.LastLocPosition * 10), this.Element[elementIndex].rotation);
				Transform casePrefab;
				// Out of 40 equal outcomes, one gives a speed-case, one a multi-case and the other
				// 38 a normal case.
				switch (Random.Range(0, 40))
				{
				case 0:
					casePrefab = this.SpeedCase;
					break;
				case 1:
					casePrefab = this.MultiCase;
					break;
				default:
					casePrefab = this.Case;
					break;
				}
				// 0 or 1 picks the left (x = -0.8) or right (x = 0.8) side, so exactly one case
				// spawns per middle segment.
				int side = Random.Range(0, 2);
				if (side == 0)
				{
					this.NewCases[i] = (Transform)Instantiate(casePrefab, new Vector3(-0.8f, 1f, this.LastLocPosition * 10 + 3), this.Case.rotation);
				}
				if (side == 1)
				{
					this.NewCases[i] = (Transform)Instantiate(casePrefab, new Vector3(0.8f, 1f, this.LastLocPosition * 10 + 3), this.Case.rotation);
				}
			}
			this.LastLocPosition++;
		}
		// Uses the advanced LastLocPosition, so the door sits just past the last segment.
		this.NewLocation[Size] = (Transform)Instantiate(this.Door, new Vector3(0f, -0.01f, this.LastLocPosition * 10), this.Door.rotation);
		this.IsCreateEnabled = false;
	}
}
