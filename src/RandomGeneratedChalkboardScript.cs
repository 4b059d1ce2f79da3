/*
 * Picks a random chalkboard material for each of eleven walls once at Start, then reapplies those
 * picks in every Update.
 */
using System;
using UnityEngine;
public class RandomGeneratedChalkboardScript : MonoBehaviour
{
	private void Start()
	{
		// Rounding a float in the range 0 to 25 gives an index from 0 through 25, which fits the
		// 26-slot array. The values 0 and 25 each come up about half as often as the values
		// between them. The picks are independent, so walls can share a material.
		this.id = Mathf.RoundToInt(UnityEngine.Random.Range(0f, 25f));
		this.id2 = Mathf.RoundToInt(UnityEngine.Random.Range(0f, 25f));
		this.id3 = Mathf.RoundToInt(UnityEngine.Random.Range(0f, 25f));
		this.id4 = Mathf.RoundToInt(UnityEngine.Random.Range(0f, 25f));
		this.id5 = Mathf.RoundToInt(UnityEngine.Random.Range(0f, 25f));
		this.id6 = Mathf.RoundToInt(UnityEngine.Random.Range(0f, 25f));
		this.id7 = Mathf.RoundToInt(UnityEngine.Random.Range(0f, 25f));
		this.id8 = Mathf.RoundToInt(UnityEngine.Random.Range(0f, 25f));
		this.id9 = Mathf.RoundToInt(UnityEngine.Random.Range(0f, 25f));
		this.id10 = Mathf.RoundToInt(UnityEngine.Random.Range(0f, 25f));
		this.id11 = Mathf.RoundToInt(UnityEngine.Random.Range(0f, 25f));
	}
	private void Update()
	{
		// Every slot an id can reach must be filled in the inspector, and each wall keeps the same
		// material for as long as this object exists.
		this.Wall.material = this.Chalkboard[this.id];
		this.Wall2.material = this.Chalkboard[this.id2];
		this.Wall3.material = this.Chalkboard[this.id3];
		this.Wall4.material = this.Chalkboard[this.id4];
		this.Wall5.material = this.Chalkboard[this.id5];
		this.Wall6.material = this.Chalkboard[this.id6];
		this.Wall7.material = this.Chalkboard[this.id7];
		this.Wall8.material = this.Chalkboard[this.id8];
		this.Wall9.material = this.Chalkboard[this.id9];
		this.Wall10.material = this.Chalkboard[this.id10];
		this.Wall11.material = this.Chalkboard[this.id11];
	}
	private int id;
	private int id2;
	private int id3;
	private int id4;
	private int id5;
	private int id6;
	private int id7;
	private int id8;
	private int id9;
	private int id10;
	private int id11;
	public Material[] Chalkboard = new Material[26];
	public MeshRenderer Wall;
	public MeshRenderer Wall2;
	public MeshRenderer Wall3;
	public MeshRenderer Wall4;
	public MeshRenderer Wall5;
	public MeshRenderer Wall6;
	public MeshRenderer Wall7;
	public MeshRenderer Wall8;
	public MeshRenderer Wall9;
	public MeshRenderer Wall10;
	public MeshRenderer Wall11;
}
