using UnityEngine;

public class namePasser : MonoBehaviour {

	public string gollumNameUp;
	public string gollumNameDown;
	private GameObject gollumUp;
	private GameObject gollumDown;
	/// <summary>
	/// Default names used until the rename scene overwrites these fields.
	/// </summary>
	void Awake()
	{
		gollumNameUp = "AAAA";
		gollumNameDown = "ZZZZ";
		//prevents namePasser from getting destroyed during level(scene) switch
		DontDestroyOnLoad(this.transform.gameObject);
	}

	//looks for (default) gollum names from name passer and replaces with custom names
	void OnLevelWasLoaded(int level)
	{
		// Scene index 2 must contain objects named exactly "gollumUp" and "gollumDown" with
		// gollumPartConnector, or Find returns null and the assignments throw.
		if (level == 2) {
			gollumUp = GameObject.Find ("gollumUp");
			gollumDown = GameObject.Find ("gollumDown");
			gollumUp.GetComponent<gollumPartConnector> ().gollumName = gollumNameUp;
			gollumDown.GetComponent<gollumPartConnector> ().gollumName = gollumNameDown;
		}
	}
}
