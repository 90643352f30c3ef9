using UnityEngine;

/// <summary>
/// The mirror of punchStraightUp for the down gollum: moves one fist straight down on a key press,
/// sends it back after a hit or after reaching maxDistance, and swaps its sprite by element.
/// </summary>
public class punchStraightDown : MonoBehaviour
{
    public bool usingW = true; // The right fist's key, "n"
    public bool usingS = true; // The left fist's key, "m"
    public bool missedSoundPlay = true;

    //Audio
    public AudioSource audio;
    public AudioClip missed;

    public float punchSpeed; // How fast the player's fist punches
    public float returnSpeed; // How fast the player's fist returns
    public float currentDistance; // How far the punch is at the moment
    public float maxDistance; // How far the TOTAL punch goes
    public float punchPower; // How much hp the punch does
    public GameObject myGollum;
    public GameObject myHead;
    public GameObject hitGollum;

    //Element Sprites

    //Wind
    public GameObject windFistDownRightResting;
    public GameObject windFistDownRightShooting;
    public GameObject windFistDownLeftResting;
    public GameObject windFistDownLeftShooting;

    //Lightning
    public GameObject lightningFistDownRightResting;
    public GameObject lightningFistDownRightShooting;
    public GameObject lightningFistDownLeftResting;
    public GameObject lightningFistDownLeftShooting;

    //Shooting Sprites
    public Sprite shootingEarth;
    public Sprite shootingFire;
    public Sprite shootingWater;
    public Sprite shootingWind;
    public Sprite shootingLightning;

    //Resting Sprites
    public Sprite restingEarth;
    public Sprite restingFire;
    public Sprite restingWater;
    public Sprite restingWind;
    public Sprite restingLightning;

    private string currentElement;
    private float startY;
    private float time;
    private bool returning;
    private bool punchReady = true;

    // Use this for initialization
    void Start()
    {
        audio = GetComponent<AudioSource>();
        currentElement = myGollum.GetComponent<gollumPartConnector>().elementModifier; //Read after the gollum's own Start has converted its element.
        startY = transform.position.y; //Sets the start of the punch, really the stopping point after returning too.

        //Sets the resting sprites based on element (wind and lightning only).
        copyFist(windFistDownRightResting, windFistDownLeftResting, lightningFistDownRightResting, lightningFistDownLeftResting);
    }

    // Update is called once per frame
    void Update()
    {
        // Controls the right fist (n) and the left fist (m)
        if ((usingW && Input.GetKey("n") || usingS && Input.GetKey("m")) && punchReady == true)
        {
            punchReady = false;
            setSprite(shootingEarth, shootingFire, shootingWater);
            copyFist(windFistDownRightShooting, windFistDownLeftShooting, lightningFistDownRightShooting, lightningFistDownLeftShooting);
        }

        if (!punchReady && !returning) //Out*
        {
            time++; //Time passed, used to multiply by punchSpeed to get currentDistance.
            transform.position = new Vector3(transform.position.x, transform.position.y - punchSpeed, transform.position.z);
            currentDistance = punchSpeed * time; //The current distance of the punch.
        }

        if (currentDistance >= maxDistance)
        {
            if(missedSoundPlay == true)
            {
                audio.clip = missed;
                audio.Play();
                missedSoundPlay = false;
            }
            returning = true; //If you miss (reach maxDistance without hitting, time to return.
        }

        if (returning) //In*
        {
            setSprite(restingEarth, restingFire, restingWater);
            copyFist(windFistDownRightResting, windFistDownLeftResting, lightningFistDownRightResting, lightningFistDownLeftResting);
            time = 0;
            transform.position = new Vector3(transform.position.x, transform.position.y + returnSpeed, transform.position.z);
            if (transform.position.y >= startY)
            {
                returning = false; //Stops!
                punchReady = true; //Allows punching again... See you in the cycle!
                transform.position = new Vector3(transform.position.x, startY, transform.position.z);
                missedSoundPlay = true;
                audio.Stop();
            }
        }
    }

    //Earth, fire and water fists take their sprite straight from the fields.
    void setSprite(Sprite earth, Sprite fire, Sprite water)
    {
        if (currentElement == "earth")
        {
            GetComponent<SpriteRenderer>().sprite = earth;
        }
        if (currentElement == "fire")
        {
            GetComponent<SpriteRenderer>().sprite = fire;
        }
        if (currentElement == "water")
        {
            GetComponent<SpriteRenderer>().sprite = water;
        }
    }

    //Wind and lightning fists copy sprite and animation from the fist object for their side.
    void copyFist(GameObject windRight, GameObject windLeft, GameObject lightningRight, GameObject lightningLeft)
    {
        GameObject fist = null;
        if (currentElement == "wind")
        {
            if (gameObject.name == "rightArmDown") fist = windRight;
            else if (gameObject.name == "leftArmDown") fist = windLeft;
        }
        if (currentElement == "lightning")
        {
            if (gameObject.name == "rightArmDown") fist = lightningRight;
            else if (gameObject.name == "leftArmDown") fist = lightningLeft;
        }
        if (fist != null)
        {
            GetComponent<SpriteRenderer>().sprite = fist.GetComponent<SpriteRenderer>().sprite;
            GetComponent<Animator>().runtimeAnimatorController = fist.GetComponent<Animator>().runtimeAnimatorController;
        }
    }

    /// <summary>
    /// A hit starts the return at once, so the fist never reaches maxDistance and no miss sound
    /// plays for it.
    /// </summary>
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "gollumHeadUp") //Gollum Up
        {
            hitGollum = coll.gameObject;
            hitGollum.GetComponent<playerHP>().hitPoints = hitGollum.GetComponent<playerHP>().hitPoints - punchPower; //Removes hp from the gollum you hit.
            returning = true;
        }
    }
}
