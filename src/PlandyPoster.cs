/*
 * Each frame, puts the poster material on Wall when PlandySpawnChance is 6 or less, and the plain
 * material otherwise.
 */
using UnityEngine;
public class PlandyPoster : MonoBehaviour
{
	private void Start()
	{
	}
	private void Update()
	{
		if (this.SpawnChance.PlandySpawnChance <= 6f)
		{
			this.Wall.material = this.Poster;
			return;
		}
		this.Wall.material = this.NoPoster;
	}
	public Material Poster;
	public Material NoPoster;
	public MeshRenderer Wall;
	public CharacterSpawnChanceScript SpawnChance;
}
