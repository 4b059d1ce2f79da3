/*
 * Shows the chalkboard material on Wall when gc.spoopMode is on and ChalkfaceSpawnChance is 6 or
 * less, otherwise NoChalkboard. The check runs every frame, so the material flips when spoopMode
 * changes.
 */
using UnityEngine;

public class BlankChalkboardScript : MonoBehaviour
{
    public Material Chalkboard;
    public Material NoChalkboard;
    public MeshRenderer Wall;
    public CharacterSpawnChanceScript SpawnChance;
    public GameControllerScript gc;

    void Start ()
    {
	}

    void Update()
    {
        if (SpawnChance.ChalkfaceSpawnChance <= 6f & gc.spoopMode == true)
        {
            Wall.material = Chalkboard;
        }
        else
        {
            Wall.material = NoChalkboard;
        }
    }
}
