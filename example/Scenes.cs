// The host's part for the scenes, which are not written: builds each level's objects as its scene
// would hold them, with their inspector values, and a blank placeholder for each missing piece of art.
using System;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Scenes
{
    public static Action button; // What the loaded level's button calls
    public static Text gollumNameUpText; // The rename level's name fields
    public static Text gollumNameDownText;

    public static void Register()
    {
        Action[] scenes = { Title, Rename, Fight };
        for (int index = 0; index < scenes.Length; index++)
        {
            int level = index;
            Application.levels[level] = () =>
            {
                Console.WriteLine("scene " + level);
                scenes[level]();
            };
        }
    }

    /// <summary>Level 0; namePasser is made here, once, and keeps itself through level loads.</summary>
    static void Title()
    {
        button = new GameObject("Title_Screen").AddComponent<Title_Screen>().load_game_now;
        new GameObject("namePasser").AddComponent<namePasser>();
    }

    static void Rename()
    {
        renameScreen rename = new GameObject("renameScreen").AddComponent<renameScreen>();
        rename.gollumNameUpText = gollumNameUpText = new GameObject("gollumNameUpText").AddComponent<Text>();
        rename.gollumNameDownText = gollumNameDownText = new GameObject("gollumNameDownText").AddComponent<Text>();
        button = rename.rename_now;
    }

    /// <summary>
    /// Level 2. The up gollum stands at y 0 and punches up, the down one at y 10 and punches down.
    /// Each gollum is made before its parts, so that its Start converts the name before they read
    /// it; the fists are made before the heads, so that a punch's trigger reaches the fist, which
    /// takes the hit points, before the head and the gollum that check them.
    /// </summary>
    static void Fight()
    {
        button = null;
        GameObject converter = new GameObject("converter");
        GameObject up = new GameObject("gollumUp");
        GameObject down = new GameObject("gollumDown");
        down.transform.position = new Vector3(0, 10, 0);
        GameObject[] upFists = { Part("rightArmUp", up, 1.5f, 2, 1, 1), Part("leftArmUp", up, -1.5f, 2, 1, 1) };
        GameObject[] downFists = { Part("rightArmDown", down, -1.5f, -2, 1, 1), Part("leftArmDown", down, 1.5f, -2, 1, 1) };
        GameObject upHead = Part("gollumHeadUp", up, 0, 0, 4, 2);
        GameObject downHead = Part("gollumHeadDown", down, 0, 0, 4, 2);
        Text win = new GameObject("wincondition_txt").AddComponent<Text>();
        win.text = "New Text";

        converter.AddComponent<letterNumberConversion>();
        Gollum(up, converter, upHead, upFists).AddComponent<movementGUp>();
        Gollum(down, converter, downHead, downFists).AddComponent<movementGDown>();
        Fist<punchStraightUp>(upFists, up, upHead);
        Fist<punchStraightDown>(downFists, down, downHead);
        Head(upHead, up, upFists, up, down, win);
        Head(downHead, down, downFists, up, down, win);
    }

    /// <summary>A child of the gollum, placed from the gollum's position, with its collider box.</summary>
    static GameObject Part(string name, GameObject gollum, float x, float y, float width, float height)
    {
        GameObject part = new GameObject(name);
        part.transform.position = gollum.transform.position + new Vector3(x, y, 0);
        part.transform.parent = gollum.transform;
        part.AddComponent<Collider2D>().size = new Vector3(width, height, 0);
        return part;
    }

    static GameObject Gollum(GameObject gollum, GameObject converter, GameObject head, GameObject[] fists)
    {
        gollumPartConnector parts = gollum.AddComponent<gollumPartConnector>();
        parts.converter = converter;
        parts.gollumHead = head;
        parts.gollumRightArm = fists[0];
        parts.gollumLeftArm = fists[1];
        Blank(parts);
        return gollum;
    }

    /// <summary>
    /// The right fist on the first key, the left on the second. The name adds 10.5 to 23 to the
    /// power and 0.02 to 0.52 to the speed, so an aligned punch reaches the other head (a travel
    /// of 6.5) in 10 to 30 frames, and a punch that misses turns back at 8.
    /// </summary>
    static void Fist<T>(GameObject[] fists, GameObject gollum, GameObject head) where T : MonoBehaviour, new()
    {
        foreach (GameObject fist in fists)
        {
            dynamic punch = fist.AddComponent<T>();
            punch.usingW = fist == fists[0];
            punch.usingS = fist == fists[1];
            punch.punchPower = 10f;
            punch.punchSpeed = 0.2f;
            punch.returnSpeed = 0.5f;
            punch.maxDistance = 8f;
            punch.myGollum = gollum;
            punch.myHead = head;
            fist.AddComponent<fistElement>().myGollum = gollum;
            fist.AddComponent<SpriteRenderer>();
            fist.AddComponent<Animator>();
            fist.AddComponent<AudioSource>();
            Blank(punch);
        }
    }

    static void Head(GameObject head, GameObject gollum, GameObject[] fists, GameObject up, GameObject down, Text win)
    {
        playerHP hp = head.AddComponent<playerHP>();
        hp.gollumFacingUp = gollum == up;
        hp.gollumFacingDown = gollum == down;
        hp.upGollum = up;
        hp.downGollum = down;
        hp.wincondition_txt = win;
        gollumSoundManager sound = head.AddComponent<gollumSoundManager>();
        sound.myGollum = gollum;
        sound.rightFist = fists[0];
        sound.leftFist = fists[1];
        Blank(sound);
        head.AddComponent<SpriteRenderer>();
        head.AddComponent<AudioSource>();
    }

    /// <summary>
    /// The art is missing: each empty Sprite, AudioClip and fist prefab field gets a blank one
    /// named after the field.
    /// </summary>
    static void Blank(Component script)
    {
        foreach (FieldInfo field in script.GetType().GetFields())
        {
            if (field.GetValue(script) != null)
                continue;
            if (field.FieldType == typeof(Sprite))
                field.SetValue(script, new Sprite { name = field.Name });
            else if (field.FieldType == typeof(AudioClip))
                field.SetValue(script, new AudioClip { name = field.Name });
            else if (field.FieldType == typeof(GameObject) && (field.Name.EndsWith("Resting") || field.Name.EndsWith("Shooting")))
            {
                GameObject prefab = new GameObject(field.Name);
                prefab.AddComponent<SpriteRenderer>().sprite = new Sprite { name = field.Name };
                prefab.AddComponent<Animator>().runtimeAnimatorController = new RuntimeAnimatorController { name = field.Name };
                field.SetValue(script, prefab);
            }
        }
    }
}
