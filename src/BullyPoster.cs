/*
 * Shows Poster on Wall when BullySpawnChance is 6 or less, otherwise NoPoster, re-checked every
 * frame.
 */
using UnityEngine;

public class BullyPoster : MonoBehaviour {

    public Material Poster;
    public Material NoPoster;
    public MeshRenderer Wall;
    public CharacterSpawnChanceScript SpawnChance;

    // Use this for initialization
    void Start()
    {
    }

    void Update()
    {
        if (SpawnChance.BullySpawnChance <= 6f)
        {
            Wall.material = Poster;
        }
        else
        {
            Wall.material = NoPoster;
        }
    }
}
