/*
 * Marks this fighter dead when a trigger contact finds hitPoints at or below zero. It then shows
 * the opponent's name as the winner and reloads scene 1 while Space is held after death.
 */
using UnityEngine;
using UnityEngine.UI;

public class playerHP : MonoBehaviour {

	public float hitPoints = 100;
	public bool gollumFacingUp;
	public bool gollumFacingDown = true;
	public bool isDead = false;
	public string gollumUpName;
	public string gollumDownName;

	public GameObject upGollum;
	public GameObject downGollum;

	public Text wincondition_txt;
	// Use this for initialization
	void Awake()
	{
		wincondition_txt.text = string.Empty;
	}
	void Start () {
		gollumUpName = upGollum.GetComponent<gollumPartConnector> ().gollumName;
		gollumDownName = downGollum.GetComponent<gollumPartConnector> ().gollumName;
	}

	void OnTriggerEnter2D (Collider2D coll){
		// hitPoints is checked only here, so death is noticed on a trigger contact, not at the
		// moment hitPoints changes. The facing flag decides whose name is shown as the winner.
		if (gollumFacingUp && hitPoints <= 0) {
			isDead = true;
			wincondition_txt.text = gollumDownName + " WINS!\nPRESS SPACEBAR TO RENAME";        }
		if (gollumFacingDown && hitPoints <= 0) {
			isDead = true;
			wincondition_txt.text = gollumUpName + " WINS!\nPRESS SPACEBAR TO RENAME";        }	
	}
	private void Update()
	{
		if (isDead && Input.GetKey(KeyCode.Space))
		{
			Application.LoadLevel(1);
		}
	}
}
