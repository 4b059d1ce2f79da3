/*
 * Rolls one float per character at Start, each in the inclusive range 1–10. The poster and trigger
 * scripts treat a value of 6 or less as present, which happens in about 5 runs out of 9.
 */
using UnityEngine;

public class CharacterSpawnChanceScript : MonoBehaviour {

    public float PlaytimeSpawnChance;
    public float BullySpawnChance;
    public float FirstPrizeSpawnChance;
    public float TwoHeadedBaldiSpawnChance;
    public float GifttanySpawnChance;
    public float SlenderBaldiSpawnChance;
    public float WilsonSpawnChance;
    public float ChalkfaceSpawnChance;
    public float PlandySpawnChance;

	// Use this for initialization
	void Start ()
    {
        // The float overload includes both ends; nothing here changes the values afterward, so
        // they hold for the scene.
        PlaytimeSpawnChance = Random.Range(1f, 10f);
        BullySpawnChance = Random.Range(1f, 10f);
        FirstPrizeSpawnChance = Random.Range(1f, 10f);
        TwoHeadedBaldiSpawnChance = Random.Range(1f, 10f);
        GifttanySpawnChance = Random.Range(1f, 10f);
        SlenderBaldiSpawnChance = Random.Range(1f, 10f);
        WilsonSpawnChance = Random.Range(1f, 10f);
        ChalkfaceSpawnChance = Random.Range(1f, 10f);
        PlandySpawnChance = Random.Range(1f, 10f);
    }
	
	// Update is called once per frame
	void Update ()
    {
		
	}
}
