using UnityEngine;
using System.Collections.Generic;

/* Name:        FishManager.cs
 * Description: Call SpawnPoints to create differnet in fish/different colors
 */ 

public class FishManager : MonoBehaviour {
    /// <summary>
    /// Number of spawn points taken from the scene and shared with FishGui's ten slots.
    /// </summary>
    const int TOTAL_AMOUNT_OF_FISHES = 10;
	public List<GameObject>SpawnPoint = new List<GameObject>(); //list of spawnPoints
	private GameObject[] spawnArr; 							    //array of spawnPoints

	private int amountOfFishes = 3;                             //number of fishes that are spawned

    //get all spawn points in scene
	void _getAllSpawnPoints(){ 
		// FindGameObjectsWithTag does not promise an order, so which object becomes SpawnPoint[i]
		// depends on the scene. Fewer than ten tagged objects makes the loop index past the array
		// end.
		spawnArr = GameObject.FindGameObjectsWithTag("spawn");
		for(int i = 0; i < TOTAL_AMOUNT_OF_FISHES; i ++) {
			SpawnPoint.Add(spawnArr[i]); }
	}

    // OnClick event handler (In ORIGAMI LWP style to spawn fishes <<<<<<<<<<<<<<<<<<<<<<<<<<<<
	public void SpawnAmountOfFishes(string _amount) {
		switch(_amount) {
		case "three": amountOfFishes         = 3; break;
		case "four": amountOfFishes          = 4; break;
		case "five": amountOfFishes          = 5; break;
		case "six": amountOfFishes           = 6; break;
		case "seven": amountOfFishes         = 7; break;
		case "eight": amountOfFishes         = 8; break;
		case "nine": amountOfFishes          = 9; break;
		case "ten": amountOfFishes           = TOTAL_AMOUNT_OF_FISHES;         break;
		case "eleven": amountOfFishes        = 11; break;
		case "twelve": amountOfFishes        = 12; break;
		default: amountOfFishes = 3; break; }
		// The fish of the first amountOfFishes spawn points show, the rest hide.
		for(int i = 0; i < SpawnPoint.Count; i ++) {
			SpawnPoint[i].GetComponent<spawn_script>().enableFishBody(i < amountOfFishes); }
	}

	/// <summary>
	/// Runs in Awake so the list is filled before FishGui reads it in its own Awake.
	/// </summary>
	void Awake() {
		_getAllSpawnPoints();
	}

    // Use this for initialization
    void Start () {}

	// Update is called once per frame
	void Update () {}
}
