/*
 * Drives the game through Example the way a player would. NewGame points PlayerPrefs at a fresh
 * temporary file, builds the scene and runs its first second. Each test then sets peremennnae's
 * statics directly, plays "wait 0.02" so one frame lets the scripts' Update redraw texts and
 * buttons, and presses handlers with Example.Play. Play returns null when a press is played and a
 * reason when its button is hidden, so Assert.NotNull checks that a press is refused.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// The scripts keep sticks, stones, energy, hunger and click power in statics.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Plays the game as the example joins it, each test on a new, empty PlayerPrefs file.
/// </summary>
public class GameTests
{
	static string NewGame()
	{
		// A new GUID name means the file does not exist yet, so Open starts with no values and
		// every GetFloat returns its default, as in a new game.
		string prefs = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");
		Example.Load(prefs);
		return prefs;
	}
	static T Script<T>() where T : Component
	{
		// Build names each script's object after its type, so the type name finds the script.
		return Example.objects[typeof(T).Name].GetComponent<T>();
	}
	static bool Shown(string name)
	{
		return Example.objects[name].activeSelf;
	}
	static float Rate()
	{
		// The exchange's q text is the rate that the trading handlers use.
		return float.Parse(Script<borja_now>().q.text);
	}

	[Fact]
	public void ClicksGiveSticksForEnergy()
	{
		NewGame();
		Assert.Null(Example.Play("clikcscript.Cliccbatton"));
		Assert.Null(Example.Play("clikcscript.Cliccbatton"));
		Assert.Equal("2", Script<clikcscript>().palk.text);
		Assert.Equal("98", Script<clikcscript>().energo.text);

		// At 0.5 energy, the test expects one frame to hide the click button, so the third press
		// is refused and the sticks stay at 2.
		peremennnae.energia = 0.5f;
		Example.Play("wait 0.02");
		Assert.NotNull(Example.Play("clikcscript.Cliccbatton"));
		Assert.Equal(2, peremennnae.palki);
	}

	[Fact]
	public void UpgradeRaisesClickPower()
	{
		NewGame();
		peremennnae.palki = 50;
		// 0.02 / 0.02 rounds to exactly one frame, enough for Update to see the 50 sticks.
		Example.Play("wait 0.02");
		Assert.Null(Example.Play("procachka.procahf"));
		Assert.Equal(0, peremennnae.palki);
		Assert.Equal(2, clikcscript.plispalk);
		Assert.Equal(2, procachka.LVLtpo);
		Assert.Equal("200", Script<procachka>().wtyf.text);

		Example.Play("clikcscript.Cliccbatton");
		Assert.Equal(2, peremennnae.palki);
		Assert.NotNull(Example.Play("procachka.procahf"));
	}

	[Fact]
	public void ExchangeTradesAtTheShownRate()
	{
		NewGame();
		peremennnae.palki = 10;
		Example.Play("wait 0.02");
		Assert.True(Shown("birja.ABttonP1") && Shown("birja.ABttonP2"));
		Assert.False(Shown("birja.ABttonP3") || Shown("birja.ABttonP4"));

		float rate = Rate();
		Assert.Null(Example.Play("borja_now.Bat_Lk_10"));
		Assert.Equal(0, peremennnae.palki);
		// A new game has 100 stones, so selling 10 sticks should leave 100 + 10 × rate.
		Assert.Equal(100 + 10 * rate, peremennnae.camni, 3);

		rate = Rate();
		Assert.Null(Example.Play("borja_now.Bat_Kk_1"));
		// Buying one stone with no sticks should leave 1 / rate rounded to two places; at a rate
		// of 1.5 that is 0.67.
		Assert.Equal(Math.Round(1 / rate, 2, MidpointRounding.AwayFromZero), peremennnae.palki, 4);
	}

	[Fact]
	public void LotsShowFromTheirSize()
	{
		NewGame();
		// Each lot button shows only once the stock reaches its size. 999.99 sticks keeps the 1000
		// lot hidden, and 9999.99 stones shows the 1000-stone lot but not the 10000 one.
		peremennnae.palki = 999.99f;
		peremennnae.camni = 9999.99f;
		Example.Play("wait 0.02");
		Assert.False(Shown("birja.ABttonP3") || Shown("birja.ABttonC4"));
		Assert.True(Shown("birja.ABttonC3"));

		peremennnae.palki = 1000;
		peremennnae.camni = 10000;
		Example.Play("wait 0.02");
		Assert.True(Shown("birja.ABttonP3") && Shown("birja.ABttonC4"));
		Assert.False(Shown("birja.ABttonP4"));
	}

	[Fact]
	public void StockIsRoundedToTwoDecimals()
	{
		NewGame();
		peremennnae.palki = 1.23456f;
		peremennnae.camni = 7.899f;
		Example.Play("wait 0.02");
		Assert.Equal(1.23f, peremennnae.palki);
		Assert.Equal(7.9f, peremennnae.camni);
	}

	[Fact]
	public void RateDriftsWithinItsLimits()
	{
		NewGame();
		borja_now exchange = Script<borja_now>();
		Assert.InRange(Rate(), 1.1f, 1.8f);

		// Held falling, then rising: a step past a limit sets the rate to 0.5 or 25.6.
		exchange.f = float.MaxValue;
		// Mode 0 holds the rate falling and mode 2 holds it rising. Each mode takes 2000
		// one-second steps.
		foreach (float mode in new float[] { 0, 2 })
		{
			exchange.i = mode;
			float last = Rate();
			bool held = false;
			for (int n = 0; n < 2000; n++)
			{
				Example.Play("wait 1");
				float rate = Rate();
				Assert.InRange(rate, 0.01f, 49.99f);
				Assert.Equal(rate, exchange.dox);
				// A step against the held direction is allowed only as the jump to the limit's
				// value.
				if (mode == 0 ? rate > last : rate < last)
				{
					Assert.Equal(mode == 0 ? 0.5f : 25.6f, rate);
					held = true;
				}
				last = rate;
			}
			Assert.True(held);
		}
	}

	[Theory]
	[InlineData("cartascript", "r")]
	[InlineData("palccart", "ew")]
	public void IncomeCardPaysEachMinute(string card, string income)
	{
		NewGame();
		peremennnae.palki = 100; // a new game has 100 stones
		Example.Play("wait 0.02");
		// The card is bought and paid in the same currency, so that currency drops to 0 and then
		// gains the income of 50.
		Func<float> held = card == "cartascript" ? () => peremennnae.camni : () => peremennnae.palki;
		Assert.Null(Example.Play(card + ".carcpoc"));
		Assert.Equal(0, held());
		Assert.Equal("50", Example.objects[card + "." + income].GetComponent<Text>().text);
		Assert.Equal("150", Example.objects[card + ".e1"].GetComponent<Text>().text);
		Assert.False(Shown(card + ".Batton"));

		Example.Play("wait 60");
		Assert.Equal(50, held());
		Assert.NotNull(Example.Play(card + ".carcpoc"));
	}

	[Fact]
	public void EnergyRefillsRisesAndComesFromFood()
	{
		NewGame();
		// One click takes energy below 100, so the refill button is shown. After a refill the
		// button stays hidden for 1200 seconds.
		Example.Play("clikcscript.Cliccbatton");
		Assert.Null(Example.Play("energibaf.BFRFRFR"));
		Assert.Equal(100, peremennnae.energia);
		Assert.NotNull(Example.Play("energibaf.BFRFRFR"));
		Example.Play("wait 1199");
		Assert.False(Shown("energibaf.batton"));
		Example.Play("wait 1");
		Assert.True(Shown("energibaf.batton"));

		peremennnae.palki = 600;
		Example.Play("wait 0.02");
		Assert.Null(Example.Play("energibaf.prokaxrf"));
		Assert.Equal(100, peremennnae.palki);
		Assert.Null(Example.Play("energibaf.BFRFRFR"));
		Assert.Equal(200, peremennnae.energia);

		// Eating should cost 100 sticks, add 50 energy and fill hunger almost to full.
		Assert.Null(Example.Play("energibaf.iat"));
		Assert.Equal(0, peremennnae.palki);
		Assert.Equal(250, peremennnae.energia);
		Assert.InRange(peremennnae.golod, 0.98f, 1);
		Assert.NotNull(Example.Play("energibaf.iat"));
	}

	[Fact]
	public void HungerFallsToTheLossScreen()
	{
		NewGame();
		Image bar = Example.objects["golod"].GetComponent<Image>();
		// The loss screen is hidden at first, so its restart is refused. Hunger has already
		// dropped to 0.99 during the first second.
		Assert.NotNull(Example.Play("golod.wewr"));
		Assert.Equal(0.99f, peremennnae.golod, 4);
		Example.Play("wait 6");
		Assert.Equal(0.98f, peremennnae.golod, 4);
		Assert.Equal(peremennnae.golod, bar.fillAmount);

		peremennnae.palki = 7;
		peremennnae.golod = 0.005f;
		Example.Play("wait 6");
		Assert.True(Shown("golod.delite"));
		// The restart should fill hunger again and keep the 7 sticks.
		Assert.Null(Example.Play("golod.wewr"));
		Assert.InRange(peremennnae.golod, 0.99f, 1);
		Assert.False(Shown("golod.delite"));
		Assert.Equal(7, peremennnae.palki);
	}

	[Fact]
	public void SavedGameIsLoadedAgain()
	{
		string prefs = NewGame();
		Assert.Equal(100, peremennnae.camni);
		Assert.Equal(100, peremennnae.energia);
		Assert.Equal(1, clikcscript.plispalk);

		// 700 − 50 (upgrade) − 500 (energy cap) − 100 (card) leaves 50 sticks, and a click at
		// power 2 makes 52. The stone card takes all 100 stones.
		peremennnae.palki = 700;
		Example.Play("wait 0.02");
		Example.Play("procachka.procahf");
		Example.Play("energibaf.prokaxrf");
		Example.Play("palccart.carcpoc");
		Example.Play("cartascript.carcpoc");
		Example.Play("clikcscript.Cliccbatton");
		PlayerPrefs.Save();

		// The cards' income is paid again on the first frame.
		Example.Load(prefs);
		Assert.Equal(52 + 50, peremennnae.palki);
		Assert.Equal(50, peremennnae.camni);
		Assert.Equal(150, Script<palccart>().cena);
		Assert.Equal(150, Script<cartascript>().cena);
		Assert.Equal(99, peremennnae.energia);
		Assert.Equal(2, clikcscript.plispalk);
		Assert.Equal(2, procachka.LVLtpo);
		Assert.Equal(200, Script<procachka>().minpalc);
		Assert.Equal(200, energibaf.maxenerg);
	}
}
