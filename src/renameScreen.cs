using UnityEngine;
using UnityEngine.UI;

public class renameScreen : MonoBehaviour {

	public Text gollumNameUpText;
	public Text gollumNameDownText;

	public void rename_now()
	{
		// Hands the typed names to namePasser, which gives them to the gollums when scene 2 loads.
		namePasser passer = GameObject.Find ("namePasser").GetComponent<namePasser> ();
		passer.gollumNameUp = gollumNameUpText.text;
		passer.gollumNameDown = gollumNameDownText.text;
		Application.LoadLevel (2);
	}
}
