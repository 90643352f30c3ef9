/*
 * Drives the game through Program's Begin and Command, as its standard input loop would, then
 * checks what the host printed (scene, sound, text and gollum status lines) and reads scene
 * objects straight from GameObject.Find. Play is the base: Fight uses it to reach the fight's
 * first frame, and Punch uses it to throw one full punch. The engine's lists, the held keys, the
 * heard sounds and Scenes' fields are all static and shared, so tests must not run in parallel.
 * Each test opens with "begin", whose Boot clears that state.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>The game played through the host, as typed lines, with the scenes it builds.</summary>
public class GameTests
{
    /// <summary>Types the lines ("begin" starts the game at the title) and returns what the host printed.</summary>
    static string Play(params string[] lines)
    {
        // Each Play sets a fresh writer, so its result holds only the lines printed by its own
        // commands, including any "error" lines from scripts.
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        foreach (string line in lines)
            if (line == "begin")
                Program.Begin();
            else
                Program.Command(line);
        return output.ToString();
    }

    /// <summary>From the title, through renaming, to the fight's first frame.</summary>
    static string Fight(string up, string down)
    {
        // The second click asks for level 2, which loads at the end of that click's frame; "frames
        // 1" then runs the Start and Update of the new scripts and prints both gollums' status
        // lines.
        return Play("begin", "click", "name up " + up, "name down " + down, "click", "frames 1");
    }

    static string Sounds(string output)
    {
        // string.Concat over the matches joins their values, so the result keeps only the sound
        // lines, in order, each with its newline.
        return string.Concat(Regex.Matches(output, "sound .*\n"));
    }

    static T Get<T>(string name)
    {
        // Find returns the first loaded object with that name, in order of creation; a missing
        // name throws here.
        return GameObject.Find(name).GetComponent<T>();
    }

    static void Punch(string key, int times)
    {
        // The key is held for one frame to start the punch, then 50 idle frames let the fist land
        // or miss and return home before the next punch.
        for (int punch = 0; punch < times; punch++)
            Play("frames 1 " + key, "frames 50");
    }

    [Fact]
    public void TitleClickLoadsRenamingWhoseNamesReachBothGollums()
    {
        Assert.Equal("scene 0\nscene 1\n", Play("begin", "click"));
        string output = Play("name up GBCA", "name down QZZA", "click", "frames 1");
        Assert.StartsWith("scene 2\n", output);
        // The win text, which the scene holds with some text, starts empty.
        Assert.DoesNotContain("\ntext ", output);
        Assert.Equal("", Get<Text>("wincondition_txt").text);
        // The fist y values follow Scenes' layout: the up gollum's fists at 0 + 2, the down
        // gollum's at 10 - 2.
        Assert.Contains("gollumUp GBCA fire hp 345 x 0 body gollumFireBodyUp fists 2 2\n", output);
        Assert.Contains("gollumDown QZZA wind hp 225 x 0 body gollumWindBodyDown fists 8 8\n", output);
    }

    [Fact]
    public void NameBuildsItsGollum()
    {
        Fight("GBCA", "QZZA");
        Assert.Equal(345, Get<playerHP>("gollumHeadUp").hitPoints);
        Assert.Equal(0.5f, Get<movementGUp>("gollumUp").speed);
        Assert.Equal(22, Get<punchStraightUp>("rightArmUp").punchPower);
        // The speed is a float sum, so it is compared to 5 decimal places.
        Assert.Equal(0.26, Get<punchStraightUp>("rightArmUp").punchSpeed, 5);
        Assert.Equal(23, Get<punchStraightUp>("leftArmUp").punchPower);
        Assert.Equal("gollumFireFistRightUp", Get<SpriteRenderer>("rightArmUp").sprite.name);
        Assert.Equal("gollumFireFistLeftUp", Get<SpriteRenderer>("leftArmUp").sprite.name);
        Assert.Equal("fire", Get<fistElement>("leftArmUp").myElement);

        Assert.Equal(6.5f, Get<movementGDown>("gollumDown").speed);
        Assert.Equal(10.5f, Get<punchStraightDown>("rightArmDown").punchPower);
        Assert.Equal(0.72, Get<punchStraightDown>("rightArmDown").punchSpeed, 5);
        Assert.Equal(23, Get<punchStraightDown>("leftArmDown").punchPower);
        // Wind fists take their look from the resting fist objects.
        Assert.Equal("windFistDownRightResting", Get<SpriteRenderer>("rightArmDown").sprite.name);
        Assert.Equal("windFistDownLeftResting", Get<Animator>("leftArmDown").runtimeAnimatorController.name);
        Assert.Equal("wind", Get<fistElement>("rightArmDown").myElement);
    }

    [Theory]
    [InlineData("c", "rightArmUp", "gollumHeadDown", "right")]
    [InlineData("n", "rightArmDown", "gollumHeadUp", "d")]
    public void PunchThatHitsTakesHitPointsAndComesHome_OneThatMissesSoundsOnce(string key, string fist, string head, string moveAway)
    {
        Fight("AAAA", "AAAA");
        float home = GameObject.Find(fist).transform.position.y;

        string output = Play("frames 1 " + key, "frames 60");
        Assert.Equal(350 - 23, Get<playerHP>(head).hitPoints);
        Assert.Equal(home, GameObject.Find(fist).transform.position.y);
        Assert.DoesNotContain("missed", output);

        // Twenty frames of sideways movement take the target out of the fist's line, so the next
        // punch runs to maxDistance and returns without hitting.
        output = Play("frames 20 " + moveAway, "frames 1 " + key, "frames 100");
        Assert.Equal(350 - 23, Get<playerHP>(head).hitPoints);
        Assert.Equal(home, GameObject.Find(fist).transform.position.y);
        // The missed sound should come once, because missedSoundPlay is reset only when the fist
        // is back home.
        Assert.Single(Regex.Matches(output, "sound " + fist + " missed\n"));
    }

    [Fact]
    public void HeldKeyMovesGollumBySpeed()
    {
        Fight("ABAA", "AZAA");
        Play("frames 4 a right", "frames 2 d left");
        // The up gollum moves 4 steps left and 2 right at speed 0.5, so it ends at -2 × 0.5 = -1,
        // and its right fist at -1 + 1.5.
        Assert.Equal(-1, GameObject.Find("gollumUp").transform.position.x);
        Assert.Equal(0.5f, GameObject.Find("rightArmUp").transform.position.x);
        // The down gollum moves 4 steps right and 2 left at 6.5, so it ends at 2 × 6.5 = 13.
        Assert.Equal(13, GameObject.Find("gollumDown").transform.position.x);
    }

    [Fact]
    public void DamageStagesSwitchBodySpritesAndZeroStopsTheGollum()
    {
        Fight("AAAA", "ZAZZ"); // The down gollum has 350 hit points; each punch takes 23.
        SpriteRenderer body = Get<SpriteRenderer>("gollumHeadDown");
        Punch("c", 5);
        // 350 - 5 × 23 = 235, still above 66% of 350 (231).
        Assert.Equal(235, Get<playerHP>("gollumHeadDown").hitPoints);
        Assert.Equal("gollumLightningBodyDown", body.sprite.name);
        Punch("c", 1); // 212, under 66% of the total
        Assert.Equal("gollumLightningBodyDownDmg1", body.sprite.name);
        Punch("c", 5); // 97, under 33%
        Assert.Equal("gollumLightningBodyDownDmg2", body.sprite.name);
        Assert.True(Get<punchStraightDown>("rightArmDown").enabled);
        // Five more punches take 97 down to -18, which should give the last stage and disable the
        // scripts.
        Punch("c", 5);
        Assert.Equal("gollumLightningBodyDownDmg3", body.sprite.name);
        Assert.False(Get<punchStraightDown>("rightArmDown").enabled);
        Assert.False(Get<punchStraightDown>("leftArmDown").enabled);
        Assert.False(Get<movementGDown>("gollumDown").enabled);
    }

    [Fact]
    public void HitSoundsByBandAndTheDeathSoundOnce()
    {
        Fight("AAAZ", "LAQA"); // Up fists 23 and 10.5, the down right fist 15.
        Assert.Equal("sound gollumHeadDown waterHitHeavy\n", Sounds(Play("frames 1 c", "frames 50")));
        Assert.Equal("sound gollumHeadDown waterHitLight\n", Sounds(Play("frames 1 v", "frames 50")));
        Assert.Equal("sound gollumHeadUp earthHitMedium\n", Sounds(Play("frames 1 n", "frames 50")));

        // Holding c for 900 frames punches again each time the fist returns; the death sound
        // should be heard once, with no sound after it.
        string output = Play("frames 900 c");
        Assert.Single(Regex.Matches(output, "sound gollumHeadDown gollumDeathWater"));
        Assert.DoesNotContain("sound", output.Split("gollumDeathWater")[1]);
    }

    [Fact]
    public void KnockoutNamesTheWinnerAndSpaceGoesBackToRenaming()
    {
        Fight("AAAA", "ZZZZ");
        // Program.Frame prints a newline in the text as a backslash and n.
        Assert.Contains("text AAAA WINS!\\nPRESS SPACEBAR TO RENAME\n", Play("frames 600 c"));
        Assert.Equal("AAAA WINS!\nPRESS SPACEBAR TO RENAME", Get<Text>("wincondition_txt").text);

        // Holding space for one frame should load scene 1, while namePasser survives the load and
        // still holds the last names.
        Assert.StartsWith("scene 1\n", Play("frames 1 space"));
        Assert.Equal("AAAA", Get<namePasser>("namePasser").gollumNameUp);

        Play("name up ZZZZ", "name down BAAA", "click", "frames 1");
        Assert.Contains("text BAAA WINS!", Play("frames 600 n"));
    }

    [Fact]
    public void ConvertersFollowTheLetterBands()
    {
        // The converter is used without a level, so its methods are called directly.
        letterNumberConversion converter = new GameObject("converter").AddComponent<letterNumberConversion>();
        Assert.Equal(13, converter.PowerConverter('A', 26));
        Assert.Equal(0.5f, converter.PowerConverter('Z', 26));
        Assert.Equal(0.02f, converter.PunchSpeedConverter('A', 1));
        Assert.Equal(0.52f, converter.PunchSpeedConverter('Z', 1));
        Assert.Equal(1.25f, converter.MovementSpeedConverter('E', 0.25f));
        Assert.Equal(145, converter.HealthConverter('Z', 270));
        // These characters sit on both sides of the uppercase range, and each converter is
        // expected to return its out-of-range value for them.
        foreach (char notUppercase in "a@[1")
        {
            Assert.Equal(-1, converter.PowerConverter(notUppercase, 26));
            Assert.Equal(-1, converter.PunchSpeedConverter(notUppercase, 1));
            Assert.Equal(-1, converter.MovementSpeedConverter(notUppercase, 0.25f));
            Assert.Equal(-1, converter.HealthConverter(notUppercase, 270));
            Assert.Equal("None", converter.ElementConverter(notUppercase, "earth"));
        }
        string[] bands = { "AF earth", "GK fire", "LP water", "QU wind", "VZ lightning" };
        foreach (string band in bands)
        {
            Assert.Equal(band.Substring(3), converter.ElementConverter(band[0], "None"));
            Assert.Equal(band.Substring(3), converter.ElementConverter(band[1], "None"));
        }
    }
}
