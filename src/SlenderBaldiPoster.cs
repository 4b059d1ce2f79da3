using UnityEngine;

public class SlenderBaldiPoster : MonoBehaviour
{
    public Material Poster;
    public Material NoPoster;
    public MeshRenderer Wall;
    public CharacterSpawnChanceScript SpawnChance;
    // Start is called before the first frame update
    void Start()
    {
        
    }

    // Update is called once per frame
    void Update()
    {
        // Uses the poster when the spawn chance is 6 or lower. It is rechecked every frame, so
        // later changes to the chance show up.
        if(SpawnChance.SlenderBaldiSpawnChance <= 6)
        {
            Wall.material = Poster;
        }
        else
        {
            Wall.material = NoPoster;
        }
    }
}
