using UnityEngine;

public class Title_Screen : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void load_game_now()
	{
		// Loads scene index 1, the same scene the knockout restart loads.
		Application.LoadLevel (1);
	}
}
