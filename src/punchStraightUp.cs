using UnityEngine;

/// <summary>
/// Moves one fist straight up on a key press, sends it back after a hit or after reaching
/// maxDistance, and swaps its sprite by element.
/// </summary>
public class punchStraightUp : MonoBehaviour
{
    public bool usingW = true;
    public bool usingS = true;
    public bool missedSoundPlay = true;

    //Audio
    public AudioSource audio;
    public AudioClip missed;

    public float punchSpeed; // How fast the player's fist punches (max haven't tested it yet) how rapidly your punch will appear to flash up the screen
    public float returnSpeed; // How fast the player's fist returns (max haven't tested it yet) how rapidly your punch will appear to flash down the screen
    public float currentDistance; // How far the punch is at the moment
    public float maxDistance; // How far the TOTAL punch goes
    public float punchPower; // How much hp the punch does (25 is normal-ish, should never reach 100, so punching always leaves gollum a little hp when they punch)
    public  GameObject myGollum;
    public GameObject myHead;
    public GameObject hitGollum;

    //Element Sprites

    //Earth
    //None yet

    //Fire
    //None yet

    //Water
    //None yet

    //Wind
    public GameObject windFistUpRightResting;
    public GameObject windFistUpRightShooting;
    public GameObject windFistUpLefttResting;
    public GameObject windFistUpLeftShooting;

    //Lightning
    public GameObject lightningFistUpRightResting;
    public GameObject lightningFistUpRightShooting;
    public GameObject lightningFistUpLefttResting;
    public GameObject lightningFistUpLeftShooting;

    //Shooting Sprites

    //Earth
    public Sprite shootingEarth;

    //Fire
    public Sprite shootingFire;

    //Water
    public Sprite shootingWater;

    //Wind
    public Sprite shootingWind;

    //Lightning
    public Sprite shootingLightning;

    //Resting Sprites

    //Earth
    public Sprite restingEarth;

    //Fire
    public Sprite restingFire;

    //Water
    public Sprite restingWater;

    //Wind
    public Sprite restingWind;

    //Lightning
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
        // Read once at start, so it must run after the gollum's own Start has converted its
        // element; if this Start runs first, the element is still the inspector value.
        currentElement = myGollum.GetComponent<gollumPartConnector>().elementModifier;
        // The fist returns to this Y and stops, so any change to the fist's start position after
        // Start shifts where it comes to rest.
        startY = transform.position.y; //Sets the start of the punch, really the stopping point after returning too.

        //Sets the resting sprites based on element.
        if (gameObject.name == "rightArmUp") {

            if (currentElement == "wind")
            {
                GetComponent<SpriteRenderer>().sprite = windFistUpRightResting.GetComponent<SpriteRenderer>().sprite;
                GetComponent<Animator>().runtimeAnimatorController = windFistUpRightResting.GetComponent<Animator>().runtimeAnimatorController;
            }

            if (currentElement == "lightning")
            {
                GetComponent<SpriteRenderer>().sprite = lightningFistUpRightResting.GetComponent<SpriteRenderer>().sprite;
                GetComponent<Animator>().runtimeAnimatorController = lightningFistUpRightResting.GetComponent<Animator>().runtimeAnimatorController;
            }
        } else if (gameObject.name == "leftArmUp") {

            if (currentElement == "wind")
            {
                GetComponent<SpriteRenderer>().sprite = windFistUpLefttResting.GetComponent<SpriteRenderer>().sprite;
                GetComponent<Animator>().runtimeAnimatorController = windFistUpLefttResting.GetComponent<Animator>().runtimeAnimatorController;
            }

            if (currentElement == "lightning")
            {
                GetComponent<SpriteRenderer>().sprite = lightningFistUpLefttResting.GetComponent<SpriteRenderer>().sprite;
                GetComponent<Animator>().runtimeAnimatorController = lightningFistUpLefttResting.GetComponent<Animator>().runtimeAnimatorController;
            }
        }
    }

    // Update is called once per frame
    void Update()
    {

        // Controls the right fist
        if (usingW && Input.GetKey("c") && punchReady == true)
        {
            // Cleared first so holding the key does not restart the punch each frame while the
            // fist is out.
            punchReady = false;

            if (currentElement == "earth")
            {
                GetComponent<SpriteRenderer>().sprite = shootingEarth;
            }

            if (currentElement == "fire")
            {
                GetComponent<SpriteRenderer>().sprite = shootingFire;
            }

            if (currentElement == "water")
            {
                GetComponent<SpriteRenderer>().sprite = shootingWater;
            }

            if (currentElement == "wind")
            {
                if (gameObject.name == "rightArmUp")
                {
                    GetComponent<SpriteRenderer>().sprite = windFistUpRightShooting.GetComponent<SpriteRenderer>().sprite;
                    GetComponent<Animator>().runtimeAnimatorController = windFistUpRightShooting.GetComponent<Animator>().runtimeAnimatorController;
                }
                else if (gameObject.name == "leftArmUp")
                {
                    GetComponent<SpriteRenderer>().sprite = windFistUpLeftShooting.GetComponent<SpriteRenderer>().sprite;
                    GetComponent<Animator>().runtimeAnimatorController = windFistUpLeftShooting.GetComponent<Animator>().runtimeAnimatorController;
                }
            }

            if (currentElement == "lightning")
            {
                if (gameObject.name == "rightArmUp")
                {
                    GetComponent<SpriteRenderer>().sprite = lightningFistUpRightShooting.GetComponent<SpriteRenderer>().sprite;
                    GetComponent<Animator>().runtimeAnimatorController = lightningFistUpRightShooting.GetComponent<Animator>().runtimeAnimatorController;
                }
                else if (gameObject.name == "leftArmUp")
                {
                    GetComponent<SpriteRenderer>().sprite = lightningFistUpLeftShooting.GetComponent<SpriteRenderer>().sprite;
                    GetComponent<Animator>().runtimeAnimatorController = lightningFistUpLeftShooting.GetComponent<Animator>().runtimeAnimatorController;
                }
            }
        }

        //Controls the left fist
        if (usingS && Input.GetKey("v") && punchReady == true)
        {
            punchReady = false;

            if (currentElement == "earth")
            {
                GetComponent<SpriteRenderer>().sprite = shootingEarth;
            }

            if (currentElement == "fire")
            {
                GetComponent<SpriteRenderer>().sprite = shootingFire;
            }

            if (currentElement == "water")
            {
                GetComponent<SpriteRenderer>().sprite = shootingWater;
            }

            if (currentElement == "wind")
            {
                if (gameObject.name == "rightArmUp")
                {
                    GetComponent<SpriteRenderer>().sprite = windFistUpRightShooting.GetComponent<SpriteRenderer>().sprite;
                    GetComponent<Animator>().runtimeAnimatorController = windFistUpRightShooting.GetComponent<Animator>().runtimeAnimatorController;
                }
                else if (gameObject.name == "leftArmUp")
                {
                    GetComponent<SpriteRenderer>().sprite = windFistUpLeftShooting.GetComponent<SpriteRenderer>().sprite;
                    GetComponent<Animator>().runtimeAnimatorController = windFistUpLeftShooting.GetComponent<Animator>().runtimeAnimatorController;
                }
            }

            if (currentElement == "lightning")
            {
                if (gameObject.name == "rightArmUp")
                {
                    GetComponent<SpriteRenderer>().sprite = lightningFistUpRightShooting.GetComponent<SpriteRenderer>().sprite;
                    GetComponent<Animator>().runtimeAnimatorController = lightningFistUpRightShooting.GetComponent<Animator>().runtimeAnimatorController;
                }
                else if (gameObject.name == "leftArmUp")
                {
                    GetComponent<SpriteRenderer>().sprite = lightningFistUpLeftShooting.GetComponent<SpriteRenderer>().sprite;
                    GetComponent<Animator>().runtimeAnimatorController = lightningFistUpLeftShooting.GetComponent<Animator>().runtimeAnimatorController;
                }
            }
        }

        // The outward step is per frame, not scaled by frame time, so the punch covers more ground
        // per second at higher frame rates.
        if (!punchReady && !returning) //Out*
        {
            time++; //Time passed, used to multiply by punchSpeed to get currentDistance.
            transform.position = new Vector3(transform.position.x, transform.position.y + punchSpeed, transform.position.z);
            // Recomputed from the frame count rather than summed; with punchSpeed 2 and
            // maxDistance 10 the fist turns back on the fifth frame out.
            currentDistance = punchSpeed * time; //The current distance of the punch.
        }

        // This is checked every frame, even while returning; currentDistance is never reset here,
        // so it stays at or above maxDistance for the whole return.
        if (currentDistance >= maxDistance)
        {
            // The flag keeps the miss sound from restarting each frame while currentDistance stays
            // past maxDistance.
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
            if (currentElement == "earth")
            {
                GetComponent<SpriteRenderer>().sprite = restingEarth;
            }
            if (currentElement == "fire")
            {
                GetComponent<SpriteRenderer>().sprite = restingFire;
            }
            if (currentElement == "water")
            {
                GetComponent<SpriteRenderer>().sprite = restingWater;
            }
            if (currentElement == "wind")
            {
                if (gameObject.name == "rightArmUp")
                {
                    GetComponent<SpriteRenderer>().sprite = windFistUpRightResting.GetComponent<SpriteRenderer>().sprite;
                    GetComponent<Animator>().runtimeAnimatorController = windFistUpRightResting.GetComponent<Animator>().runtimeAnimatorController;
                }
                else if (gameObject.name == "leftArmUp")
                {
                    GetComponent<SpriteRenderer>().sprite = windFistUpLefttResting.GetComponent<SpriteRenderer>().sprite;
                    GetComponent<Animator>().runtimeAnimatorController = windFistUpLefttResting.GetComponent<Animator>().runtimeAnimatorController;
                }
            }
            if (currentElement == "lightning")
            {
                if (gameObject.name == "rightArmUp")
                {
                    GetComponent<SpriteRenderer>().sprite = lightningFistUpRightResting.GetComponent<SpriteRenderer>().sprite;
                    GetComponent<Animator>().runtimeAnimatorController = lightningFistUpRightResting.GetComponent<Animator>().runtimeAnimatorController;
                }
                else if (gameObject.name == "leftArmUp")
                {
                    GetComponent<SpriteRenderer>().sprite = lightningFistUpLefttResting.GetComponent<SpriteRenderer>().sprite;
                    GetComponent<Animator>().runtimeAnimatorController = lightningFistUpLefttResting.GetComponent<Animator>().runtimeAnimatorController;
                }
            }
            // Resetting the count here keeps the next punch's distance from starting at the old
            // frame count.
            time = 0; //Need this here so it doesn't stay added to, and make the punch or return go insanely fast.
            transform.position = new Vector3(transform.position.x, transform.position.y - returnSpeed, transform.position.z);
            // The return overshoots by up to returnSpeed, so the position is snapped back to
            // startY below.
            if (transform.position.y <= startY)
            {
                returning = false; //Stops!
                punchReady = true; //Allows punching again... See you in the cycle!
                transform.position = new Vector3(transform.position.x, startY, transform.position.z); //Makes the arm position not ... waver off? Did that make sense?
                // Rearms the miss sound only once the fist is home, so each punch plays it at most
                // once.
                missedSoundPlay = true;
                audio.Stop();
            }
        }

    }

    /// <summary>
    /// A hit starts the return at once, so the fist never reaches maxDistance and no miss sound
    /// plays for it.
    /// </summary>
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (coll.gameObject.name == "gollumHeadDown") //Gollum Down
        {
            hitGollum = coll.gameObject;
            // No lower bound here; hit points can go below zero, and the gollum's own trigger
            // decides the defeated state.
            hitGollum.GetComponent<playerHP>().hitPoints = hitGollum.GetComponent<playerHP>().hitPoints - punchPower; //Removes hp from the gollum you hit.
            returning = true; //I use this differently than the others!
        }
    }
}
