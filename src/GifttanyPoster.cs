/*
 * Each frame, sets the wall to the poster material when GifttanySpawnChance is 6 or less, and to
 * the plain material otherwise.
 */
using UnityEngine;

public class GifttanyPoster : MonoBehaviour
{
    public Material Poster;
    public Material NoPoster;
    public MeshRenderer Wall;
    public CharacterSpawnChanceScript SpawnChance;
    void Start()
    {

    }
    void Update()
    {
        if(SpawnChance.GifttanySpawnChance <= 6f){
            Wall.material = Poster;
        }
        else
        {
            Wall.material = NoPoster;
        }
    }
}
