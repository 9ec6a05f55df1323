/*
 * Checks survival mode, where a timed bar runs the waves and the ammo breaks between them, and the
 * short Intro, Splash and Credits scenes, whose lines are matched at set times. Alive filters the
 * scene's objects by name suffix and activeInHierarchy, so killed or hidden clones don't count.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// Survival mode; the intro, splash and credits scenes.
public class OtherScenesTests
{
	static GameObject[] Alive(string suffix) => Engine.SceneObjects.Where(o => o.name.EndsWith(suffix) && o.activeInHierarchy).ToArray();

	[Fact]
	public void SurvivalWaveBarEmptiesThenSpawnsOneKindAndBetweenWavesTheChosenAmmo()
	{
		// The weapon numbers 3 and 7 lead to shotgun and sniper ammo here, the same numbers and
		// weapons as in the level 27 test.
		string output = Play.Clean("pref help_done 1", "pref Primary_Weapon_2 3", "pref Secondary_Weapon_2 7", "load Zombie_Survival", "wait 70");
		Assert.True(Host.Find("Survival_Arena").activeSelf);
		Assert.Contains("Wave_Bar_Fill colour 1,0.92,0.02", output);
		Assert.DoesNotContain("sound Siren", output);
		// Between 70 and 138 s the bar turns red and the siren sounds; the wave must be 10 to 19
		// zombies, all walkers or all runners, with the bar refilled near 100, green, and no ammo
		// out yet.
		output = Play.Then("wait 68");
		Assert.Contains("Wave_Bar_Fill colour 1,0,0", output);
		Assert.Contains("sound Siren", output);
		GameObject[] wave = Alive("Zombie(Clone)");
		Assert.InRange(wave.Length, 10, 19);
		Assert.Single(wave.Select(z => z.name).Distinct());
		Assert.Contains(wave[0].name, new[] { "Walker_Zombie(Clone)", "Runner_Zombie(Clone)" });
		Assert.InRange(Play.Get<Slider>("Wave_Bar").value, 98f, 100f);
		Assert.Equal(Color.green, Play.Get<Image>("Wave_Bar_Fill").color);
		Assert.Empty(Alive("_Ammo(Clone)"));

		// Shooting every zombie must destroy each one and start the ammo break, which drops both
		// chosen ammo kinds at fixed spots; 135 s later the break has ended.
		output = Play.Then(wave.Select(zombie => "shoot " + zombie.name).Append("wait 1").ToArray());
		Assert.Equal(wave.Length, output.Split(wave[0].name + " destroyed").Length - 1);
		Assert.True(Play.Get<Spawn_WeaponType_Ammo>("Spawn_Weapon_Ammo").enabled);
		Assert.Contains("Shotgun_Ammo(Clone) appears at (-20.0, 0.0, 40.0)", output);
		Assert.Contains("Sniper_Ammo(Clone) appears at (-22.0, 0.0, 40.0)", output);
		Play.Then("wait 135");
		Assert.False(Play.Get<Spawn_WeaponType_Ammo>("Spawn_Weapon_Ammo").enabled);
		// the next break brings the ammo again
		output = Play.Then(Alive("Zombie(Clone)").Select(zombie => "shoot " + zombie.name).Append("wait 1").ToArray());
		Assert.Contains("Shotgun_Ammo(Clone) appears at (-20.0, 0.0, 40.0)", output);
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void HuntingModeSpawnsMoreKindsAndRandomAmmoEvery70Seconds()
	{
		Play.Clean("pref help_done 1", "pref huntingMode 1", "load Zombie_Survival", "wait 1");
		Assert.True(Play.Get<Spawn_Zombies_Endless>("Zombie_Spawner").huntingMode);
		// The ammo spawner is switched on by hand so its timing can be measured: six drops in the
		// first 8 s and six more over the next 70 s.
		Play.Get<Spawn_WeaponType_Ammo>("Spawn_Weapon_Ammo").enabled = true;
		string output = Play.Then("wait 8");
		Assert.Equal(6, output.Split("_Ammo(Clone) appears").Length - 1);
		Assert.Equal(6, Play.Then("wait 70").Split("_Ammo(Clone) appears").Length - 1);
		// Forty seeds are tried, and at least one must make the spawner pick 3 for
		// spawnZombies_ToSpawn.
		var kinds = Enumerable.Range(0, 40).Select(seed =>
		{
			Random.InitState(seed);
			var spawner = Play.Get<Spawn_Zombies_Endless>("Zombie_Spawner");
			spawner.spawnNow();
			return spawner.spawnZombies_ToSpawn;
		}).Distinct().ToArray();
		Assert.Contains(3, kinds);
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void Level27EmptiesTheTwoChosenWeapons()
	{
		// The saved weapons 3 and 7 are emptied on level 27, while the M4, which was not chosen,
		// keeps its 30 rounds.
		Play.Clean("pref Selected_level 27", "pref Primary_Weapon 3", "pref Secondary_Weapon 7", "load Level1", "wait 3");
		Assert.Equal(0, Play.Get<WeaponBehavior>("Shotgun").ammo);
		Assert.Equal(0, Play.Get<WeaponBehavior>("Sniper").bulletsLeft);
		Assert.Equal(30, Play.Get<WeaponBehavior>("M4").ammo);
	}

	[Fact]
	public void IntroPlaysItsVoicesAndExplosionThenLevel1()
	{
		// Once the scene line is removed nothing is left, so no sound plays before 1.9 s; the next
		// 0.2 s prints exactly one voice.
		Assert.Equal("", Play.Clean("load Intro", "wait 1.9").Replace("scene Intro\n", ""));
		Assert.Equal("sound Voice_MakeIt\n", Play.Then("wait 0.2"));
		string output = Play.Then("wait 3");
		Assert.Contains("sound Voice_Explosion\nExplosion_Effect shown\nsound Voice_Mayday\nFade_Effect animator fadeOut on", output);
		Assert.DoesNotContain("scene Level1", output);
		Assert.Contains("sound Explosion_Sound\nscene Level1", Play.Then("wait 2"));
		Assert.Equal(0, Engine.Errors);
	}

	[Fact]
	public void SplashPlaysTheMovieThenTheMenuAndCreditsGoBackToTheMenu()
	{
		Assert.Contains("movie Vital.mp4\nscene Main_Menu (empty: no scripts)", Play.Clean("load Splash", "wait 0.1"));
		Assert.EndsWith("scene Main_Menu (empty: no scripts)\n", Play.Clean("load Credits", "wait 1", "tap Credits_Back_Button Go_to_MainMenu", "wait 0.1"));
	}
}
