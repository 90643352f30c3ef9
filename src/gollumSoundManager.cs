/*
 * Plays hit and death sounds for one fighter when a named arm collider enters its trigger. Each
 * contact reads the fighter's element from the gollumPartConnector on myGollum. It reads the punch
 * power from the arm's punchStraightUp or punchStraightDown component, then picks a light, medium
 * or heavy clip for that element. After the hit sound it reads isDead from the playerHP on the
 * same GameObject. The first time that is true, it plays the element's death clip and latches
 * hasBeenKilled, which silences all later hits. Every sound goes through the single AudioSource
 * fetched in Awake, so a new clip cuts off whatever was playing.
 */
using UnityEngine;

/// <summary>
/// Expects an AudioSource and a playerHP on the same GameObject, and a gollumPartConnector on
/// myGollum. OnTriggerEnter2D uses each of them directly.
/// </summary>
public class gollumSoundManager : MonoBehaviour {

	/// <summary>
	/// Death clips, one per element, chosen by the exact element string once playerHP reports
	/// death.
	/// </summary>
	public AudioClip gollumDeathEarth;
	public AudioClip gollumDeathFire;
	public AudioClip gollumDeathWater;
	public AudioClip gollumDeathWind;
	public AudioClip gollumDeathLightning;
	/// <summary>
	/// Hit clips for each element in three strengths: heavy is chosen for the highest force band
	/// and light for the lowest.
	/// </summary>
	public AudioClip earthHitHeavy;
	public AudioClip fireHitHeavy;
	public AudioClip waterHitHeavy;
	public AudioClip windHitHeavy;
	public AudioClip lightningHitHeavy;
	public AudioClip earthHitMedium;
	public AudioClip fireHitMedium;
	public AudioClip waterHitMedium;
	public AudioClip windHitMedium;
	public AudioClip lightningHitMedium;
	public AudioClip earthHitLight;
	public AudioClip fireHitLight;
	public AudioClip waterHitLight;
	public AudioClip windHitLight;
	public AudioClip lightningHitLight;
	/// <summary>
	/// Refreshed from myGollum on every trigger contact, so a change of element takes effect on the
	/// next hit. Matching is case-sensitive against the five lowercase names.
	/// </summary>
	public string myElement;
	/// <summary>
	/// Last punch power read from an arm. It is set to 0 after a hit clip plays, while a power
	/// outside every band stays stored until the next arm contact overwrites it.
	/// </summary>
	public float collidingForce;
	/// <summary>
	/// Copy of playerHP.isDead, read after the hit sound on each arm contact.
	/// </summary>
	public bool isDead;
	/// <summary>
	/// Latch set only when a death clip plays; once true, no hit or death sound plays again from
	/// this component. An element outside the five names never sets it.
	/// </summary>
	public bool hasBeenKilled;
	/// <summary>
	/// Must hold the gollumPartConnector whose elementModifier decides which clip set is used.
	/// </summary>
	public GameObject myGollum;
	public GameObject leftFist;
	public GameObject rightFist;

	/// <summary>
	/// Shared by all clips. Assigning a clip and calling Play restarts playback, replacing the
	/// previous sound.
	/// </summary>
	public AudioSource audio;
	// Use this for initialization
	void Awake () {
		// Fetched in Awake so it is set before any trigger callback runs.
		audio = GetComponent<AudioSource>();
	}

	void Start () {

	}

	/// <summary>
	/// Four arm names are tested, and other colliders play nothing; a collider has one name, so at
	/// most one arm block runs per call. Up arms read punchStraightUp and down arms read
	/// punchStraightDown, then each block runs the same hit-then-death sequence.
	/// </summary>
	void OnTriggerEnter2D(Collider2D coll) {
		// Runs before the name checks, so the element is read on every trigger contact, including
		// ones from non-arm colliders.
		myElement = myGollum.GetComponent<gollumPartConnector>().elementModifier;
		if (coll.gameObject.name == "rightArmUp")//requires upwards
		{
			collidingForce = coll.gameObject.GetComponent<punchStraightUp>().punchPower;

			// Hit sounds are skipped once the death clip has played.
			if(!hasBeenKilled){
				// The five element checks are separate ifs, but a string equals at most one name,
				// so at most one clip plays. An unknown element plays nothing.
				if(myElement == "earth"){
					// Bands are half-open: 10.5 up to but not including 15 is light. A power of 12
					// plays earthHitLight, and anything below 10.5 plays nothing.
					if(collidingForce >= 10.5f && collidingForce < 15f){
						audio.clip = earthHitLight;
						audio.Play ();
						// Clears the stored power after a clip plays; the next arm contact
						// overwrites it in any case.
						collidingForce = 0;
					}
					else if(collidingForce >= 15f && collidingForce < 19.5f){
						audio.clip = earthHitMedium;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 19.5f && collidingForce < 24f){
						audio.clip = earthHitHeavy;
						audio.Play ();
						collidingForce = 0;
					}
				}
				if(myElement == "fire"){
					if(collidingForce >= 10.5f && collidingForce < 15f){
						audio.clip = fireHitLight;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 15f && collidingForce < 19.5f){
						audio.clip = fireHitMedium;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 19.5f && collidingForce < 24f){
						audio.clip = fireHitHeavy;
						audio.Play ();
						collidingForce = 0;
					}
				}
				if(myElement == "water"){
					if(collidingForce >= 10.5f && collidingForce < 15f){
						audio.clip = waterHitLight;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 15f && collidingForce < 19.5f){
						audio.clip = waterHitMedium;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 19.5f && collidingForce < 24f){
						audio.clip = waterHitHeavy;
						audio.Play ();
						collidingForce = 0;
					}
				}
				if(myElement == "wind"){
					if(collidingForce >= 10.5f && collidingForce < 15f){
						audio.clip = windHitLight;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 15f && collidingForce < 19.5f){
						audio.clip = windHitMedium;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 19.5f && collidingForce < 24f){
						audio.clip = windHitHeavy;
						audio.Play ();
						collidingForce = 0;
					}
				}
				// Lightning uses the same bands as the other elements; for example, 20.3 plays
				// lightningHitHeavy.
				if(myElement == "lightning"){
					if(collidingForce >= 10.5f && collidingForce < 15f){
						audio.clip = lightningHitLight;
						audio.Play ();
						collidingForce = 0;
					}
					else if (collidingForce >= 15f && collidingForce < 19.5f){
						audio.clip = lightningHitMedium;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 19.5f && collidingForce < 24f){
						audio.clip = lightningHitHeavy;
						audio.Play ();
						collidingForce = 0;
					}
				}
			}
			// Read after the hit clip. If isDead is already true here, the death clip replaces the
			// hit clip that was just started.
			isDead = GetComponent<playerHP> ().isDead;
			// Only the first contact that sees isDead plays a death clip. The else-if chain
			// matches at most one element.
			if (!hasBeenKilled && isDead) {
				if(myElement == "earth"){
					// hasBeenKilled is set inside each element branch, so an unrecognised element
					// leaves it false and the death check repeats on later contacts.
					hasBeenKilled = true;
					audio.clip = gollumDeathEarth;
					audio.Play ();
				}
				else if(myElement == "fire"){
					hasBeenKilled = true;
					audio.clip = gollumDeathFire;
					audio.Play ();
				}
				else if(myElement == "water"){
					hasBeenKilled = true;
					audio.clip = gollumDeathWater;
					audio.Play ();
				}
				else if(myElement == "wind"){
					hasBeenKilled = true;
					audio.clip = gollumDeathWind;
					audio.Play ();
				}
				else if(myElement == "lightning"){
					hasBeenKilled = true;
					audio.clip = gollumDeathLightning;
					audio.Play ();
				}
			}
			
		}

		// Same sequence as the right up arm, with the same component and bands.
		if (coll.gameObject.name == "leftArmUp")//requires upwards
		{
			collidingForce = coll.gameObject.GetComponent<punchStraightUp>().punchPower;
			
			if(!hasBeenKilled){
				if(myElement == "earth"){
					if(collidingForce >= 10.5f && collidingForce < 15f){
						audio.clip = earthHitLight;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 15f && collidingForce < 19.5f){
						audio.clip = earthHitMedium;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 19.5f && collidingForce < 24f){
						audio.clip = earthHitHeavy;
						audio.Play ();
						collidingForce = 0;
					}
				}
				if(myElement == "fire"){
					if(collidingForce >= 10.5f && collidingForce < 15f){
						audio.clip = fireHitLight;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 15f && collidingForce < 19.5f){
						audio.clip = fireHitMedium;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 19.5f && collidingForce < 24f){
						audio.clip = fireHitHeavy;
						audio.Play ();
						collidingForce = 0;
					}
				}
				if(myElement == "water"){
					if(collidingForce >= 10.5f && collidingForce < 15f){
						audio.clip = waterHitLight;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 15f && collidingForce < 19.5f){
						audio.clip = waterHitMedium;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 19.5f && collidingForce < 24f){
						audio.clip = waterHitHeavy;
						audio.Play ();
						collidingForce = 0;
					}
				}
				if(myElement == "wind"){
					if(collidingForce >= 10.5f && collidingForce < 15f){
						audio.clip = windHitLight;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 15f && collidingForce < 19.5f){
						audio.clip = windHitMedium;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 19.5f && collidingForce < 24f){
						audio.clip = windHitHeavy;
						audio.Play ();
						collidingForce = 0;
					}
				}
				if(myElement == "lightning"){
					if(collidingForce >= 10.5f && collidingForce < 15f){
						audio.clip = lightningHitLight;
						audio.Play ();
						collidingForce = 0;
					}
					else if (collidingForce >= 15f && collidingForce < 19.5f){
						audio.clip = lightningHitMedium;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 19.5f && collidingForce < 24f){
						audio.clip = lightningHitHeavy;
						audio.Play ();
						collidingForce = 0;
					}
				}
			}
			isDead = GetComponent<playerHP> ().isDead;
			if (!hasBeenKilled && isDead) {
				if(myElement == "earth"){
					hasBeenKilled = true;
					audio.clip = gollumDeathEarth;
					audio.Play ();
				}
				else if(myElement == "fire"){
					hasBeenKilled = true;
					audio.clip = gollumDeathFire;
					audio.Play ();
				}
				else if(myElement == "water"){
					hasBeenKilled = true;
					audio.clip = gollumDeathWater;
					audio.Play ();
				}
				else if(myElement == "wind"){
					hasBeenKilled = true;
					audio.clip = gollumDeathWind;
					audio.Play ();
				}
				else if(myElement == "lightning"){
					hasBeenKilled = true;
					audio.clip = gollumDeathLightning;
					audio.Play ();
				}
			}
			
		}
		
		// Down arms read punchPower from punchStraightDown; the bands and clips match those of the
		// up arms.
		if (coll.gameObject.name == "rightArmDown")//requires downwards
		{
			collidingForce = coll.gameObject.GetComponent<punchStraightDown>().punchPower;
			
			if(!hasBeenKilled){
				if(myElement == "earth"){
					if(collidingForce >= 10.5f && collidingForce < 15f){
						audio.clip = earthHitLight;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 15f && collidingForce < 19.5f){
						audio.clip = earthHitMedium;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 19.5f && collidingForce < 24f){
						audio.clip = earthHitHeavy;
						audio.Play ();
						collidingForce = 0;
					}
				}
				if(myElement == "fire"){
					if(collidingForce >= 10.5f && collidingForce < 15f){
						audio.clip = fireHitLight;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 15f && collidingForce < 19.5f){
						audio.clip = fireHitMedium;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 19.5f && collidingForce < 24f){
						audio.clip = fireHitHeavy;
						audio.Play ();
						collidingForce = 0;
					}
				}
				if(myElement == "water"){
					if(collidingForce >= 10.5f && collidingForce < 15f){
						audio.clip = waterHitLight;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 15f && collidingForce < 19.5f){
						audio.clip = waterHitMedium;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 19.5f && collidingForce < 24f){
						audio.clip = waterHitHeavy;
						audio.Play ();
						collidingForce = 0;
					}
				}
				if(myElement == "wind"){
					if(collidingForce >= 10.5f && collidingForce < 15f){
						audio.clip = windHitLight;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 15f && collidingForce < 19.5f){
						audio.clip = windHitMedium;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 19.5f && collidingForce < 24f){
						audio.clip = windHitHeavy;
						audio.Play ();
						collidingForce = 0;
					}
				}
				if(myElement == "lightning"){
					if(collidingForce >= 10.5f && collidingForce < 15f){
						audio.clip = lightningHitLight;
						audio.Play ();
						collidingForce = 0;
					}
					else if (collidingForce >= 15f && collidingForce < 19.5f){
						audio.clip = lightningHitMedium;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 19.5f && collidingForce < 24f){
						audio.clip = lightningHitHeavy;
						audio.Play ();
						collidingForce = 0;
					}
				}
			}
			isDead = GetComponent<playerHP> ().isDead;
			if (!hasBeenKilled && isDead) {
				if(myElement == "earth"){
					hasBeenKilled = true;
					audio.clip = gollumDeathEarth;
					audio.Play ();
				}
				else if(myElement == "fire"){
					hasBeenKilled = true;
					audio.clip = gollumDeathFire;
					audio.Play ();
				}
				else if(myElement == "water"){
					hasBeenKilled = true;
					audio.clip = gollumDeathWater;
					audio.Play ();
				}
				else if(myElement == "wind"){
					hasBeenKilled = true;
					audio.clip = gollumDeathWind;
					audio.Play ();
				}
				else if(myElement == "lightning"){
					hasBeenKilled = true;
					audio.clip = gollumDeathLightning;
					audio.Play ();
				}
			}
			
		}
		
		// Same as the right down arm.
		if (coll.gameObject.name == "leftArmDown")//requires downwards
		{
			collidingForce = coll.gameObject.GetComponent<punchStraightDown>().punchPower;
			
			if(!hasBeenKilled){
				if(myElement == "earth"){
					if(collidingForce >= 10.5f && collidingForce < 15f){
						audio.clip = earthHitLight;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 15f && collidingForce < 19.5f){
						audio.clip = earthHitMedium;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 19.5f && collidingForce < 24f){
						audio.clip = earthHitHeavy;
						audio.Play ();
						collidingForce = 0;
					}
				}
				if(myElement == "fire"){
					if(collidingForce >= 10.5f && collidingForce < 15f){
						audio.clip = fireHitLight;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 15f && collidingForce < 19.5f){
						audio.clip = fireHitMedium;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 19.5f && collidingForce < 24f){
						audio.clip = fireHitHeavy;
						audio.Play ();
						collidingForce = 0;
					}
				}
				if(myElement == "water"){
					if(collidingForce >= 10.5f && collidingForce < 15f){
						audio.clip = waterHitLight;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 15f && collidingForce < 19.5f){
						audio.clip = waterHitMedium;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 19.5f && collidingForce < 24f){
						audio.clip = waterHitHeavy;
						audio.Play ();
						collidingForce = 0;
					}
				}
				if(myElement == "wind"){
					if(collidingForce >= 10.5f && collidingForce < 15f){
						audio.clip = windHitLight;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 15f && collidingForce < 19.5f){
						audio.clip = windHitMedium;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 19.5f && collidingForce < 24f){
						audio.clip = windHitHeavy;
						audio.Play ();
						collidingForce = 0;
					}
				}
				if(myElement == "lightning"){
					if(collidingForce >= 10.5f && collidingForce < 15f){
						audio.clip = lightningHitLight;
						audio.Play ();
						collidingForce = 0;
					}
					else if (collidingForce >= 15f && collidingForce < 19.5f){
						audio.clip = lightningHitMedium;
						audio.Play ();
						collidingForce = 0;
					}
					else if(collidingForce >= 19.5f && collidingForce < 24f){
						audio.clip = lightningHitHeavy;
						audio.Play ();
						collidingForce = 0;
					}
				}
			}
			isDead = GetComponent<playerHP> ().isDead;
			if (!hasBeenKilled && isDead) {
				if(myElement == "earth"){
					hasBeenKilled = true;
					audio.clip = gollumDeathEarth;
					audio.Play ();
				}
				else if(myElement == "fire"){
					hasBeenKilled = true;
					audio.clip = gollumDeathFire;
					audio.Play ();
				}
				else if(myElement == "water"){
					hasBeenKilled = true;
					audio.clip = gollumDeathWater;
					audio.Play ();
				}
				else if(myElement == "wind"){
					hasBeenKilled = true;
					audio.clip = gollumDeathWind;
					audio.Play ();
				}
				else if(myElement == "lightning"){
					hasBeenKilled = true;
					audio.clip = gollumDeathLightning;
					audio.Play ();
				}
			}
			
		}
	}
}
