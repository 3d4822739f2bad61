/*
 * Runs RPGParser on a fixed sample string at start and prints the parsed content.
 */
using UnityEngine;
using EldeniaGames;

public class TileMap : MonoBehaviour {



    // Use this for initialization
    void Start () {
        RPGParser r = new RPGParser("test [a|b]");
        print ("parser testing: " + r.parsed_content);
	}
}
