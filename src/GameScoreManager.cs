using UnityEngine;

/// <summary>
/// Scores held in static fields, so they outlive scene loads.
/// </summary>
public class GameScoreManager : MonoBehaviour {


	public static int round1score=0;
	public static int totalscore=0;
	public static int round2score=0;
	public static int round3score=0;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
