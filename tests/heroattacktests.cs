/*
 * Drives heroattack through a scripted level. Each test builds a fresh level for a robot number
 * and sends text commands such as "punch", "kick", "goto x z" and "wait seconds". It then checks
 * button and view visibility, audio clips, animation states, darkened enemy parts, and
 * heroattack's static kill flags and count. The attack helper presses and then waits, so each hit
 * finishes before the next press. The tests rely on a new level resetting those statics, which is
 * why they run one at a time.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// heroattack keeps its state in statics, so no two tests may run at once.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// What heroattack does, played through the example's level and commands.
/// </summary>
public class heroattacktests {

    /// <summary>
    /// Presses the button and lets the attack play out.
    /// </summary>
    static void attack(level game, string button, int times = 1)
    {
        // Every press is followed by a 2 s wait, so the buttons are back by the next press and no
        // two attacks overlap.
        for (int i = 0; i < times; i++)
        {
            game.command(button);
            game.command("wait 2");
        }
    }

    static bool shown(level game, string name)
    {
        // Single throws unless exactly one object has the name, so a misspelled name fails the
        // test instead of reading as hidden; the joystick is appended so it can be checked like a
        // button.
        return game.buttons.Append(game.Joystick).Concat(game.views).Single(g => g.name == name).activeSelf;
    }

    [Fact]
    public void punch_hides_the_buttons_hits_the_targets_and_gives_them_back()
    {
        level game = new level(1);
        game.command("punch");
        // Both buttons hide at the moment of the press, before any time passes.
        Assert.False(shown(game, "punchBtn") || shown(game, "kickbtn"));
        Assert.Equal("hitsound", game.player.GetComponent<AudioSource>().clip.name);
        // At 0.1 s the player is in attack2 and Enemy1 in hit; by 0.55 s Enemy1 is back in idle2
        // with one part darkened.
        game.command("wait 0.1");
        Assert.Equal("attack2", level.playing(game.player.gameObject));
        Assert.Equal("hit", level.playing(game.enemies[0]));
        game.command("wait 0.45");
        // Enemy1 took its hit, then the player turned to Enemy2, the right ray's target.
        Assert.Equal("idle2", level.playing(game.enemies[0]));
        Assert.Equal(1, game.darkened(game.enemies[0]));
        Assert.Equal("hitsound3", game.player.GetComponent<AudioSource>().clip.name);
        // Comparing the strings rounds to one decimal, so float error in the turned forward vector
        // doesn't fail the check.
        Assert.Equal(Vector3.right.ToString(), game.player.transform.forward.ToString());
        game.command("wait 1.5");
        Assert.True(shown(game, "punchBtn") && shown(game, "kickbtn"));
        // About 2.05 s after the punch, Enemy2 has one darkened part as well, while Enemy3 has
        // none.
        Assert.Equal(1, game.darkened(game.enemies[1]));
        Assert.Equal(0, game.darkened(game.enemies[2]));
    }

    [Fact]
    public void kick_plays_attack3_and_hits_like_the_punch()
    {
        level game = new level(1);
        game.command("kick");
        Assert.Equal("hitsound2", game.player.GetComponent<AudioSource>().clip.name);
        // A second kick while the button is hidden is refused, and the returned text says why.
        Assert.Contains("kickbtn is hidden", game.command("kick"));
        game.command("wait 0.1");
        Assert.Equal("attack3", level.playing(game.player.gameObject));
        game.command("wait 2");
        Assert.Equal(1, game.darkened(game.enemies[0]));
        Assert.True(shown(game, "kickbtn"));
    }

    [Fact]
    public void targeting_takes_the_enemies_ahead_and_beside_and_clears_when_none()
    {
        level game = new level(1);
        Assert.Same(game.enemies[0], game.player.Enemy);
        Assert.Same(game.enemies[1], game.player.Enemy_2);
        Assert.Same(game.enemies[2], game.player.Enemy_3);
        game.command("goto 0 -3");
        game.command("wait 0.05");
        // A Unity object converts to false when null or destroyed, so this checks that all three
        // target slots were cleared.
        Assert.False(game.player.Enemy || game.player.Enemy_2 || game.player.Enemy_3);
    }

    [Fact]
    public void something_not_tagged_enemy_in_front_blocks_the_forward_ray()
    {
        level game = new level(1);
        GameObject crate = new GameObject("crate");
        // The crate stands 0.9 ahead of the player, in front of Enemy1, so the forward ray stops
        // at it and Enemy stays unset.
        crate.transform.position = new Vector3(0f, 0f, 0.9f);
        crate.AddComponent<BoxCollider>();
        game.command("wait 0.05");
        Assert.False(game.player.Enemy);
        attack(game, "punch");
        Assert.Equal(0, game.darkened(game.enemies[0]));
    }

    [Fact]
    public void three_hits_darken_the_parts_in_turn_then_kill_and_remove_after_2_s()
    {
        level game = new level(1);
        GameObject enemy2 = game.enemies[1];
        // Hit n darkens child n-1 with theNewMaterial, so the parts darken in order.
        for (int hits = 1; hits <= 2; hits++)
        {
            attack(game, "punch");
            Assert.Equal(hits, game.darkened(enemy2));
            Assert.Same(game.player.theNewMaterial, enemy2.transform.GetChild(hits - 1).GetComponent<Renderer>().material);
        }
        // The third punch is sent without the helper, so the state 0.45 s into the kill can be
        // checked.
        game.command("punch");
        game.command("wait 0.45");
        Assert.Equal(3, game.darkened(enemy2));
        Assert.False(enemy2.GetComponent<BoxCollider>().enabled || enemy2.GetComponent<CharterScript>().enabled
            || enemy2.GetComponent<CharacterController>().enabled || enemy2.GetComponent<attacking2>().enabled);
        Assert.Equal("death", level.playing(enemy2));
        Assert.True(heroattack.enemykilled2);
        Assert.Equal(1, heroattack.EnemyCount);
        // 1.85 s after the check the enemy still exists, and 0.2 s later it is gone, which
        // brackets the removal delay.
        game.command("wait 1.85");
        Assert.True(enemy2);
        game.command("wait 0.2");
        Assert.False(enemy2);
    }

    [Fact]
    public void a_dead_enemy_takes_no_further_hit_and_is_counted_once()
    {
        level game = new level(1);
        // Three punches kill Enemy2; the fourth press must neither replay hit nor count it again.
        attack(game, "punch", 3);
        game.command("punch");
        game.command("wait 0.2");
        Assert.Equal("death", level.playing(game.enemies[1]));
        game.command("wait 2");
        Assert.Equal(1, heroattack.EnemyCount);
    }

    [Fact]
    public void slots_4_to_10_are_removed_5_s_after_the_kill()
    {
        level game = new level(1);
        // At z 2.5 the player reaches slot 4 (enemies[3]), whose kill sets enemykilled4.
        game.command("goto 0 2.5");
        attack(game, "punch", 2);
        game.command("punch");
        game.command("wait 0.45");
        Assert.True(heroattack.enemykilled4);
        game.command("wait 4.8");
        Assert.True(game.enemies[3]);
        game.command("wait 0.2");
        Assert.False(game.enemies[3]);
    }

    [Fact]
    public void the_kill_count_is_printed_every_frame()
    {
        level game = new level(1);
        TextWriter console = Console.Out;
        StringWriter printed = new StringWriter();
        Console.SetOut(printed);
        try
        {
            attack(game, "punch", 3);
        }
        finally
        {
            Console.SetOut(console);
        }
        // 120 lines over three 2 s attacks means one line for every twentieth of a simulated
        // second.
        string[] counts = printed.ToString().Split('\n').Where(l => l.StartsWith("Enemy Count ")).ToArray();
        Assert.Equal(120, counts.Length);
        // The count goes from 0 to 1 because Enemy2 dies on the third punch.
        Assert.Equal("Enemy Count 0", counts[0].Trim());
        Assert.Equal("Enemy Count 1", counts[^1].Trim());
    }

    [Fact]
    public void level_start_clears_the_last_play()
    {
        // A finished level leaves the statics set, with one kill counted.
        attack(new level(1), "punch", 3);
        Assert.Equal(1, heroattack.EnemyCount);
        level game = new level(1);
        Assert.Equal(0, heroattack.EnemyCount);
        Assert.False(heroattack.enemykilled2 || heroattack.b_death2);
        // Enemy2's counter starts again from nothing: one hit darkens one part and kills nothing.
        attack(game, "punch");
        Assert.Equal(1, game.darkened(game.enemies[1]));
        Assert.Equal(0, heroattack.EnemyCount);
    }

    [Fact]
    public void the_robot_picked_decides_which_buttons_hide_and_any_other_value_hides_none()
    {
        // Robot 2 hides its own robo2 buttons and shows robo2cam2; level(0) hides nothing and
        // shows no view, yet the hit still lands.
        level game = new level(2);
        game.command("punch");
        Assert.False(shown(game, "punchBtnrobo2") || shown(game, "kickbtnrobo2"));
        game.command("wait 0.1");
        Assert.True(shown(game, "robo2cam2"));
        game = new level(0);
        game.command("punch");
        game.command("wait 0.5");
        Assert.True(game.buttons.All(b => b.activeSelf));
        Assert.DoesNotContain(game.views, v => v.activeSelf);
        Assert.Equal(1, game.darkened(game.enemies[0]));
    }

    [Theory]
    [InlineData(1)]
    [InlineData(3)]
    public void the_robots_attack_view_shows_while_a_hit_lands_and_its_default_view_after(int robot)
    {
        level game = new level(robot);
        game.command("punch");
        game.command("wait 0.1");
        Assert.True(shown(game, "robo" + robot + "cam2"));
        Assert.False(shown(game, "robo" + robot + "cam1"));
        // 2.2 s later the default cam1 view is back and cam2 is hidden.
        game.command("wait 2.2");
        Assert.True(shown(game, "robo" + robot + "cam1"));
        Assert.False(shown(game, "robo" + robot + "cam2"));
    }

    [Fact]
    public void the_tenth_kill_completes_the_level()
    {
        // Three punches, kicks and punches at the start take the first three slots.
        level game = new level(1);
        attack(game, "punch", 3);
        game.command("goto -0.1 0");
        attack(game, "kick", 3);
        game.command("goto -0.1 0.1");
        attack(game, "punch", 2);
        for (int n = 4; n <= 10; n++)
        {
            // Slots 4 to 10 are 3 apart along z; for example, n = 10 gives z = 2.5 + 18 = 20.5.
            game.command("goto 0 " + (2.5f + 3f * (n - 4)));
            // Slot 10 gets only two punches, so the tenth kill falls on the single press below.
            attack(game, "punch", n < 10 ? 3 : 2);
        }
        Assert.Equal(9, heroattack.EnemyCount);
        Assert.False(shown(game, "cam4"));
        game.command("punch");
        game.command("wait 0.45");
        Assert.Equal(10, heroattack.EnemyCount);
        // The tenth kill shows cam4, hides the joystick and both buttons, and leaves the player
        // idling.
        Assert.True(shown(game, "cam4"));
        Assert.False(shown(game, "Joystick") || shown(game, "punchBtn") || shown(game, "kickbtn"));
        Assert.Equal("idle2", level.playing(game.player.gameObject));
        // Movement is refused once the joystick is hidden.
        Assert.Contains("Joystick is hidden", game.command("goto 0 0"));
        game.command("wait 2");
        // Unlike after an ordinary attack, the default robo1cam1 view doesn't come back.
        Assert.False(shown(game, "robo1cam1"));
    }
}
