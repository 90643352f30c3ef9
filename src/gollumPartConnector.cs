using UnityEngine;

/// <summary>
/// Builds a gollum from its name: the first four letters set element, health and speed, and right
/// and left fist stats, then it picks sprites and damage stages.
/// </summary>
public class gollumPartConnector : MonoBehaviour {
    public string elementModifier;
    public GameObject converter;

    public GameObject gollumHead;
    public GameObject gollumLeftArm;
    public GameObject gollumRightArm;

    public string gollumName;

    //Letters used to pass into "converter" (read script)
    private char letter1;
    private char letter2;
    private char letter3;
    private char letter4;

    //HP Stage Modifications
    private float dmg1Num;
    private float dmg2Num;

    //Modifiers
    public float healthModifier = 250;
    public float powerModifierRight = 26;
    public float punchSpeedModifierRight = 1;
    public float powerModifierLeft = 26;
    public float punchSpeedModifierLeft = 1;
    public float movementSpeedModifier = 0.25f;

    //Up Sprites (Yep, lots of lines, and I'm allow for for more modified stuff to be added/changed)
    //Earth Up Sprites
    public Sprite gollumEarthBodyUp;
    public Sprite gollumEarthFistLeftUp;
    public Sprite gollumEarthFistRightUp;

    //Earth Down Sprites
    public Sprite gollumEarthBodyDown;
    public Sprite gollumEarthFistLeftDown;
    public Sprite gollumEarthFistRightDown;

    //Earth Up Sprites (Damaged)
    public Sprite gollumEarthBodyUpDmg1;
    public Sprite gollumEarthBodyUpDmg2;
    public Sprite gollumEarthBodyUpDmg3;

    //Earth Down Sprites(Damaged)
    public Sprite gollumEarthBodyDownDmg1;
    public Sprite gollumEarthBodyDownDmg2;
    public Sprite gollumEarthBodyDownDmg3;

    //Fire Up Sprites
    public Sprite gollumFireBodyUp;
    public Sprite gollumFireFistLeftUp;
    public Sprite gollumFireFistRightUp;

    //Fire Down Sprites
    public Sprite gollumFireBodyDown;
    public Sprite gollumFireFistLeftDown;
    public Sprite gollumFireFistRightDown;

    //Fire Up Sprites (Damaged)
    public Sprite gollumFireBodyUpDmg1;
    public Sprite gollumFireBodyUpDmg2;
    public Sprite gollumFireBodyUpDmg3;

    //Fire Down Sprites(Damaged)
    public Sprite gollumFireBodyDownDmg1;
    public Sprite gollumFireBodyDownDmg2;
    public Sprite gollumFireBodyDownDmg3;

    //Water Up Sprites
    public Sprite gollumWaterBodyUp;
    public Sprite gollumWaterFistLeftUp;
    public Sprite gollumWaterFistRightUp;

    //Water Down Sprites
    public Sprite gollumWaterBodyDown;
    public Sprite gollumWaterFistLeftDown;
    public Sprite gollumWaterFistRightDown;

    //Water Up Sprites (Damaged)
    public Sprite gollumWaterBodyUpDmg1;
    public Sprite gollumWaterBodyUpDmg2;
    public Sprite gollumWaterBodyUpDmg3;

    //Water Down Sprites(Damaged)
    public Sprite gollumWaterBodyDownDmg1;
    public Sprite gollumWaterBodyDownDmg2;
    public Sprite gollumWaterBodyDownDmg3;

    //Wind Up Sprites
    public Sprite gollumWindBodyUp;
    public Sprite gollumWindFistLeftUp;
    public Sprite gollumWindFistRightUp;

    //Wind Down Sprites
    public Sprite gollumWindBodyDown;
    public Sprite gollumWindFistLeftDown;
    public Sprite gollumWindFistRightDown;

    //Wind Up Sprites (Damaged)
    public Sprite gollumWindBodyUpDmg1;
    public Sprite gollumWindBodyUpDmg2;
    public Sprite gollumWindBodyUpDmg3;

    //Wind Down Sprites(Damaged)
    public Sprite gollumWindBodyDownDmg1;
    public Sprite gollumWindBodyDownDmg2;
    public Sprite gollumWindBodyDownDmg3;

    //Lightning Up Sprites
    public Sprite gollumLightningBodyUp;
    public Sprite gollumLightningFistLeftUp;
    public Sprite gollumLightningFistRightUp;

    //Lightning Down Sprites
    public Sprite gollumLightningBodyDown;
    public Sprite gollumLightningFistLeftDown;
    public Sprite gollumLightningFistRightDown;

    //Lightning Up Sprites (Damaged)
    public Sprite gollumLightningBodyUpDmg1;
    public Sprite gollumLightningBodyUpDmg2;
    public Sprite gollumLightningBodyUpDmg3;

    //Lightning Down Sprites(Damaged)
    public Sprite gollumLightningBodyDownDmg1;
    public Sprite gollumLightningBodyDownDmg2;
    public Sprite gollumLightningBodyDownDmg3;

    // Use this for initialization
    void Start () {
        //Inititalizes letters
        letter1 = gollumName[0];
        letter2 = gollumName[1];
        letter3 = gollumName[2];
        letter4 = gollumName[3];

        //Element converter
        elementModifier = converter.GetComponent<letterNumberConversion>().ElementConverter(letter1, elementModifier); //Uses element converter function passing in letter 1 and the starting string (so a weird string can't cause the names to be weird).

        //Character changes
        healthModifier = converter.GetComponent<letterNumberConversion>().HealthConverter(letter2, healthModifier); //Uses converter with health function passing in letter 2 (which really stands for the read out of gollum name, look at the description for more details IF you want to read them...).
        movementSpeedModifier = converter.GetComponent<letterNumberConversion>().MovementSpeedConverter(letter2, movementSpeedModifier); //Uses converter with movement speed function passing in letter 2 (see above, this is a part of that).

        powerModifierRight = converter.GetComponent<letterNumberConversion>().PowerConverter(letter3, powerModifierRight); //Passes in power function for the Right...
        punchSpeedModifierRight = converter.GetComponent<letterNumberConversion>().PunchSpeedConverter(letter3, punchSpeedModifierRight); //And punch speed functions. Letter 3

        powerModifierLeft = converter.GetComponent<letterNumberConversion>().PowerConverter(letter4, powerModifierLeft); //Passes in power function for the Left...
        punchSpeedModifierLeft = converter.GetComponent<letterNumberConversion>().PunchSpeedConverter(letter4, punchSpeedModifierLeft); //And punch speed functions. Letter 4

        // Added, not set: with base hit points 250 and a bonus of 10 the gollum starts at 260.
        gollumHead.GetComponent<playerHP>().hitPoints = gollumHead.GetComponent<playerHP>().hitPoints + healthModifier; //Add's the player's health passed from the conversion function with the health allotment anyone would have recieved (making a 10 show as 260 before modified).

        //Gets dmg1 stage trigger at point number.
        dmg1Num = gollumHead.GetComponent<playerHP>().hitPoints * 0.66f; //Dmg1 should trigger at 66% of total health
        dmg2Num = gollumHead.GetComponent<playerHP>().hitPoints * 0.33f; //Dmg2 should trigger at 33% of total health

        // Stats are pushed only for the exact object names "gollumUp" and "gollumDown"; any other
        // name keeps the arms' inspector values.
        if (gameObject.name == "gollumUp")
        {
            GetComponent<movementGUp>().speed = GetComponent<movementGUp>().speed + movementSpeedModifier; //Same but with the character's speed
            // Adds to the arm's current values, so the arm's inspector numbers act as a base; this
            // must run only once.
            gollumRightArm.GetComponent<punchStraightUp>().punchPower = gollumRightArm.GetComponent<punchStraightUp>().punchPower + powerModifierRight; //Same but with the punch power for the right fist
            gollumRightArm.GetComponent<punchStraightUp>().punchSpeed = gollumRightArm.GetComponent<punchStraightUp>().punchSpeed + punchSpeedModifierRight; //Same but with the punch speed for the right fist
            gollumLeftArm.GetComponent<punchStraightUp>().punchPower = gollumLeftArm.GetComponent<punchStraightUp>().punchPower + powerModifierLeft; //Same but with the punch power for the left fist
            gollumLeftArm.GetComponent<punchStraightUp>().punchSpeed = gollumLeftArm.GetComponent<punchStraightUp>().punchSpeed + punchSpeedModifierLeft; //Same but with the punch speed for the left fist
        } else if (gameObject.name == "gollumDown")
        {
            GetComponent<movementGDown>().speed = GetComponent<movementGDown>().speed + movementSpeedModifier; //Same but with the character's speed
            gollumRightArm.GetComponent<punchStraightDown>().punchPower = gollumRightArm.GetComponent<punchStraightDown>().punchPower + powerModifierRight; //Same but with the punch power for the right fist
            gollumRightArm.GetComponent<punchStraightDown>().punchSpeed = gollumRightArm.GetComponent<punchStraightDown>().punchSpeed + punchSpeedModifierRight; //Same but with the punch speed for the right fist
            gollumLeftArm.GetComponent<punchStraightDown>().punchPower = gollumLeftArm.GetComponent<punchStraightDown>().punchPower + powerModifierLeft; //Same but with the punch power for the left fist
            gollumLeftArm.GetComponent<punchStraightDown>().punchSpeed = gollumLeftArm.GetComponent<punchStraightDown>().punchSpeed + punchSpeedModifierLeft; //Same but with the punch speed for the left fist
        }

        // An element string that matches none of the five keeps whatever sprites the scene already
        // has.
        if (elementModifier == "earth")
        {
            if (this.gameObject.name == "gollumUp")
            {
                gollumHead.GetComponent<SpriteRenderer>().sprite = gollumEarthBodyUp;
                gollumLeftArm.GetComponent<SpriteRenderer>().sprite = gollumEarthFistLeftUp;
                gollumRightArm.GetComponent<SpriteRenderer>().sprite = gollumEarthFistRightUp;
            }

            if (this.gameObject.name == "gollumDown")
            {
                gollumHead.GetComponent<SpriteRenderer>().sprite = gollumEarthBodyDown;
                gollumLeftArm.GetComponent<SpriteRenderer>().sprite = gollumEarthFistLeftDown;
                gollumRightArm.GetComponent<SpriteRenderer>().sprite = gollumEarthFistRightDown;
            }
        }
        else if (elementModifier == "fire")
        {
            if (this.gameObject.name == "gollumUp")
            {
                gollumHead.GetComponent<SpriteRenderer>().sprite = gollumFireBodyUp;
                gollumLeftArm.GetComponent<SpriteRenderer>().sprite = gollumFireFistLeftUp;
                gollumRightArm.GetComponent<SpriteRenderer>().sprite = gollumFireFistRightUp;
            }

            if (this.gameObject.name == "gollumDown")
            {
                gollumHead.GetComponent<SpriteRenderer>().sprite = gollumFireBodyDown;
                gollumLeftArm.GetComponent<SpriteRenderer>().sprite = gollumFireFistLeftDown;
                gollumRightArm.GetComponent<SpriteRenderer>().sprite = gollumFireFistRightDown;
            }
        }
        else if (elementModifier == "water")
        {
            if (this.gameObject.name == "gollumUp")
            {
                gollumHead.GetComponent<SpriteRenderer>().sprite = gollumWaterBodyUp;
                gollumLeftArm.GetComponent<SpriteRenderer>().sprite = gollumWaterFistLeftUp;
                gollumRightArm.GetComponent<SpriteRenderer>().sprite = gollumWaterFistRightUp;
            }

            if (this.gameObject.name == "gollumDown")
            {
                gollumHead.GetComponent<SpriteRenderer>().sprite = gollumWaterBodyDown;
                gollumLeftArm.GetComponent<SpriteRenderer>().sprite = gollumWaterFistLeftDown;
                gollumRightArm.GetComponent<SpriteRenderer>().sprite = gollumWaterFistRightDown;
            }
        }
        else if (elementModifier == "wind")
        {
            if (this.gameObject.name == "gollumUp")
            {
                gollumHead.GetComponent<SpriteRenderer>().sprite = gollumWindBodyUp;
                gollumLeftArm.GetComponent<SpriteRenderer>().sprite = gollumWindFistLeftUp;
                gollumRightArm.GetComponent<SpriteRenderer>().sprite = gollumWindFistRightUp;
            }

            if (this.gameObject.name == "gollumDown")
            {
                gollumHead.GetComponent<SpriteRenderer>().sprite = gollumWindBodyDown;
                gollumLeftArm.GetComponent<SpriteRenderer>().sprite = gollumWindFistLeftDown;
                gollumRightArm.GetComponent<SpriteRenderer>().sprite = gollumWindFistRightDown;
            }
        }
        else if (elementModifier == "lightning")
        {
            if (this.gameObject.name == "gollumUp")
            {
                gollumHead.GetComponent<SpriteRenderer>().sprite = gollumLightningBodyUp;
                gollumLeftArm.GetComponent<SpriteRenderer>().sprite = gollumLightningFistLeftUp;
                gollumRightArm.GetComponent<SpriteRenderer>().sprite = gollumLightningFistRightUp;
            }

            if (this.gameObject.name == "gollumDown")
            {
                gollumHead.GetComponent<SpriteRenderer>().sprite = gollumLightningBodyDown;
                gollumLeftArm.GetComponent<SpriteRenderer>().sprite = gollumLightningFistLeftDown;
                gollumRightArm.GetComponent<SpriteRenderer>().sprite = gollumLightningFistRightDown;
            }
        }
    }

    /// <summary>
    /// Stages are rechecked when an enemy fist touches this object, using hit points at that
    /// moment.
    /// </summary>
    void OnTriggerEnter2D(Collider2D coll)
    {
        if (gameObject.name == "gollumUp")
        {
            if (coll.gameObject.name == "leftArmDown" || coll.gameObject.name == "rightArmDown")
            {
                //Determines which stage of dmg to set the sprite (between dmg1Num and dmg2Num = Dmg1), (between dmg2Num and zero = Dmg2), (Zero or less? Remove moving scripts and set Dmg3)

                if (gollumHead.GetComponent<playerHP>().hitPoints < dmg1Num && gollumHead.GetComponent<playerHP>().hitPoints > dmg2Num)
                {
                    if (elementModifier == "earth")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumEarthBodyUpDmg1;
                    } else if (elementModifier == "fire")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumFireBodyUpDmg1;
                    } else if (elementModifier == "water")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumWaterBodyUpDmg1;
                    } else if (elementModifier == "wind")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumWindBodyUpDmg1;
                    } else if (elementModifier == "lightning")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumLightningBodyUpDmg1;
                    }
                }
                else if (gollumHead.GetComponent<playerHP>().hitPoints < dmg2Num && gollumHead.GetComponent<playerHP>().hitPoints > 0)
                {
                    if (elementModifier == "earth")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumEarthBodyUpDmg2;
                    } else if (elementModifier == "fire")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumFireBodyUpDmg2;
                    } else if (elementModifier == "water")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumWaterBodyUpDmg2;
                    } else if (elementModifier == "wind")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumWindBodyUpDmg2;
                    } else if (elementModifier == "lightning")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumLightningBodyUpDmg2;
                    }
                }
                else if (gollumHead.GetComponent<playerHP>().hitPoints <= 0)
                {
                    gollumLeftArm.GetComponent<punchStraightUp>().enabled = false;
                    gollumRightArm.GetComponent<punchStraightUp>().enabled = false;
                    GetComponent<movementGUp>().enabled = false; //Stops key inputs (game still pauses, check out help)

                    if (elementModifier == "earth")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumEarthBodyUpDmg3;
                    } else if (elementModifier == "fire")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumFireBodyUpDmg3;
                    } else if (elementModifier == "water")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumWaterBodyUpDmg3;
                    } else if (elementModifier == "wind")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumWindBodyUpDmg3;
                    } else if (elementModifier == "lightning")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumLightningBodyUpDmg3;
                    }
                }
            }
        }


        // Mirror of the block above for the other player, with the arm and movement script types
        // swapped.
        if (gameObject.name == "gollumDown")
        {
            if (coll.gameObject.name == "leftArmUp" || coll.gameObject.name == "rightArmUp")
            {

                //Determines which stage of dmg to set the sprite (between dmg1Num and dmg2Num = Dmg1), (between dmg2Num and zero = Dmg2), (Zero or less? Remove moving scripts and set Dmg3)

                if (gollumHead.GetComponent<playerHP>().hitPoints < dmg1Num && gollumHead.GetComponent<playerHP>().hitPoints > dmg2Num)
                {
                    if (elementModifier == "earth")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumEarthBodyDownDmg1;
                    }
                    else if (elementModifier == "fire")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumFireBodyDownDmg1;
                    }
                    else if (elementModifier == "water")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumWaterBodyDownDmg1;
                    }
                    else if (elementModifier == "wind")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumWindBodyDownDmg1;
                    }
                    else if (elementModifier == "lightning")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumLightningBodyDownDmg1;
                    }
                }
                else if (gollumHead.GetComponent<playerHP>().hitPoints < dmg2Num && gollumHead.GetComponent<playerHP>().hitPoints > 0)
                {
                    if (elementModifier == "earth")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumEarthBodyDownDmg2;
                    }
                    else if (elementModifier == "fire")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumFireBodyDownDmg2;
                    }
                    else if (elementModifier == "water")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumWaterBodyDownDmg2;
                    }
                    else if (elementModifier == "wind")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumWindBodyDownDmg2;
                    }
                    else if (elementModifier == "lightning")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumLightningBodyDownDmg2;
                    }
                }
                else if (gollumHead.GetComponent<playerHP>().hitPoints <= 0)
                {
                    gollumLeftArm.GetComponent<punchStraightDown>().enabled = false;
                    gollumRightArm.GetComponent<punchStraightDown>().enabled = false; //Stops key inputs (game still pauses, check out help)
                    GetComponent<movementGDown>().enabled = false;

                    if (elementModifier == "earth")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumEarthBodyDownDmg3;
                    }
                    else if (elementModifier == "fire")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumFireBodyDownDmg3;
                    }
                    else if (elementModifier == "water")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumWaterBodyDownDmg3;
                    }
                    else if (elementModifier == "wind")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumWindBodyDownDmg3;
                    }
                    else if (elementModifier == "lightning")
                    {
                        gollumHead.GetComponent<SpriteRenderer>().sprite = gollumLightningBodyDownDmg3;
                    }
                }
            }
        }
    }
}
