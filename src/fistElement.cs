using UnityEngine;

/// <summary>
/// Copies the gollum's element onto the fist; reads the value at start, so it depends on the
/// gollum's Start running first.
/// </summary>
public class fistElement : MonoBehaviour {

    public GameObject myGollum; //Grab gollum
    public string myElement; //Get the gollums elment.

	// Use this for initialization
	void Start () {
        myElement = myGollum.GetComponent<gollumPartConnector>().elementModifier; //Set element.
	}
}
