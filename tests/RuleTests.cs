/*
 * Checks game rules on top of Launch, which clears prefs, seeds the random generator and rebuilds
 * the scene before each test. Tests drive the game with text commands, then read the static fields
 * of Player and Box directly.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The rules, branches and error paths that the jobs rest on.</summary>
public class RuleTests : Launch
{
	[Fact]
	public void BoxesDrawRareArrowsAtTheirOwnRates()
	{
		Do("click shop");
		foreach (var (box, gold, rate) in new[] { ("box-s", 100, 0.05), ("box-m", 200, 0.25), ("box-l", 500, 0.75) })
		{
			int rare = 0;
			for (int i = 0; i < 400; i++)
			{
				// A fresh array before each buy makes Owned().Single() the one arrow that buy
				// gave, and ids above 20 count as rare.
				Player.arrowid = new int[32];
				Buy(box, gold);
				rare += Owned().Single() > 20 ? 1 : 0;
			}
			// Over 400 draws a 0.06 margin lets box-m pass with 76 to 124 rare arrows.
			Assert.InRange(rare / 400.0, rate - 0.06, rate + 0.06);
		}
	}

	[Fact]
	public void SmallAndMediumBoxesMayGiveAnOwnedArrowTheLargeGivesNewOnes()
	{
		Do("click shop");
		// With all 30 arrows owned, the small and medium boxes must still take the gold and the
		// box.
		for (int i = 1; i <= 30; i++) Player.arrowid[i] = i;
		Buy("box-s", 100);
		Assert.True(Player.goldnum == 0 && Box.boxs == 0);
		Buy("box-m", 200);
		Assert.True(Player.goldnum == 0 && Box.boxm == 0);
		Player.arrowid = new int[32];
		// Buy restores boxl to 1 each time, so fifteen large buys should each add one unowned
		// arrow.
		for (int i = 1; i <= 15; i++)
		{
			Buy("box-l", 500);
			Assert.Equal(i, Owned().Length);
		}
	}

	[Fact]
	public void TooLittleGoldOrABoughtBoxChangesNothing()
	{
		Do("click shop");
		foreach (var (box, price) in new[] { ("box-s", 100), ("box-m", 200), ("box-l", 500) })
		{
			Player.goldnum = price - 1;
			Do("click " + box);
			Assert.Equal(price - 1, Player.goldnum);
		}
		// A zero boxl marks the large box as already bought, so even 1000 gold buys nothing.
		Box.boxl = 0;
		Player.goldnum = 1000;
		Do("click box-l");
		Assert.Equal(1000, Player.goldnum);
		Assert.Empty(Owned());
		Assert.Null(O("icem(Clone)"));
		Assert.True(O("label-l").activeSelf && !O("sum-l").activeSelf);
	}

	[Fact]
	public void SegmentsAndSkyFollowTheScoreBands()
	{
		int[] scores = { 150, 151, 320, 321, 510, 511, 720, 721, 1000, 1001 };
		for (int k = 0; k < scores.Length; k++)
		{
			// The band steps up just past each threshold: k=3 (score 321) gives band 2, so wallbg4
			// or wallbg5 and sky3.
			int band = (k + 1) / 2;
			Player.score = scores[k];
			O("player").SendMessage("OnTriggerEnter2D", C<Collider2D>("creat"));
			Do("wait 1");
			Assert.Matches($@"^wallbg({2 * band}|{2 * band + 1})\(Clone\)$", Tagged("bg").Last().name);
			Assert.Equal("sky" + (band + 1), C<SpriteRenderer>("sky").sprite.name);
		}
	}

	[Fact]
	public void EachLaunchDrawsThreeDistinctColoursOfTheFour()
	{
		Color[] four = { new Color(0.99f, 0.35f, 0.35f, 1f), new Color(0.45f, 0.45f, 0.99f, 1f), new Color(0.47f, 0.91f, 0.47f, 1f), new Color(0.95f, 0.95f, 0.43f, 1f) };
		for (int seed = 0; seed < 30; seed++)
		{
			UnityEngine.Random.InitState(seed);
			Scene.Build();
			Color[] drawn = { Player.rcone, Player.rctwo, Player.rcthree };
			Assert.Equal(3, drawn.Distinct().Count());
			Assert.Subset(four.ToHashSet(), drawn.ToHashSet());
		}
	}

	[Fact]
	public void ATieKeepsTheBestAndHidesNewRecord()
	{
		Do("click play");
		Until(() => Tagged("Wall").Any());
		// Saving the current score as the best makes the wall hit a tie.
		PlayerPrefs.SetInt("Score", Player.score);
		O("newrecord").SetActive(true);
		O("player").SendMessage("OnTriggerEnter2D", Tagged("Wall")[0].GetComponent<Collider2D>());
		Assert.False(O("newrecord").activeSelf);
		Assert.Equal("BEST:" + Player.score, C<UILabel>("best").text);
		Assert.Equal(Player.score, PlayerPrefs.GetInt("Score"));
	}
}
