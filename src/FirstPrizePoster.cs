/*
 * Each frame, sets the wall to the poster material when FirstPrizeSpawnChance is 6 or less, and to
 * the plain material otherwise.
 */
using UnityEngine;

public class FirstPrizePoster : MonoBehaviour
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
        if(SpawnChance.FirstPrizeSpawnChance <= 6f){
            Wall.material = Poster;
        }
        else
        {
            Wall.material = NoPoster;
        }
    }
}
