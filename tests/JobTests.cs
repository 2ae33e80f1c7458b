using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>One test a job of shared/JOBS.md, through the example's scene and its typed commands.</summary>
public class JobTests : Launch
{
	[Fact]
	public void StartRun()
	{
		Do("click play");
		Assert.Equal(1, Game.game);
		Assert.False(C<AudioSource>("menumusic").isPlaying);
		Assert.False(O("volui").activeSelf || O("infoUi").activeSelf || O("twoscore").activeSelf);
		Assert.True(O("score").activeSelf && O("pause").activeSelf && C<AudioSource>("runmusic").isPlaying);
		Do("wait 60");
		// Sixty waits plus the frame the click runs make 61 frames, each adding 0.007 to the start
		// speed of 6.
		Assert.Equal(6 + 61 * 0.007f, C<Player>("player").speed, 3);
		// The score gives two points for each whole unit past the start at x 5.
		Assert.Equal(2 * ((int)O("player").transform.position.x - 5), Player.score);
		int score = Player.score;
		// The label set in the next frame still carries the score from before it.
		Do("wait 1");
		Assert.Equal("SCORE:" + score, C<UILabel>("score").text);
	}

	[Fact]
	public void Steer()
	{
		Do("click play");
		Transform t = O("player").transform;
		Vector3 before = t.position;
		Do("hold");
		// Holding turns the player to 45 degrees, so it moves as far up as forward.
		Assert.Equal(45f, t.localRotation.eulerAngles.z);
		Assert.Equal(t.position.x - before.x, t.position.y - before.y, 4);
		Do("wait 30");
		Vector3 beat = Assert.Single(Tagged("beat")).transform.position;
		Assert.InRange(beat.x - before.x, 0, 9);
		Assert.InRange(beat.y - before.y, -4, 3);
		Do("wait 1");
		Assert.Empty(Tagged("beat"));
		float y = t.position.y;
		Do("release");
		// 315 is -45 degrees kept in 0..360, so releasing turns the player downwards.
		Assert.Equal(315f, t.localRotation.eulerAngles.z);
		Assert.True(t.position.y < y);
		Do("hold");
		Assert.Single(Tagged("beat"));
	}

	[Fact]
	public void Segments()
	{
		Do("wait 80");
		// Before play, the menu already makes a background, wallbg0 or wallbg1, at x 56.4 and
		// depth 0.2, and wallzero at 38.4.
		Assert.Matches(@"^wallbg[01]\(Clone\)$", Assert.Single(Tagged("bg")).name);
		At(56.4f, 0, Tagged("bg")[0]);
		Assert.Equal(0.2f, Tagged("bg")[0].transform.position.z);
		At(38.4f, 0, O("wallzero(Clone)"));
		Do("click play");
		Until(() => Tagged("Wall").Any());
		GameObject segment = Tagged("Wall")[0].transform.parent.gameObject;
		Assert.Matches(@"^wall(one|two|\d+)\(Clone\)$", segment.name);
		At(64f, 0, segment);
	}

	[Fact]
	public void Coins()
	{
		Do("click play");
		for (int i = 0; i < 300 && Player.goldnum == 0; i++)
		{
			Do("hold");
			Do("wait 2");
			Do("release");
			Do("wait 2");
		}
		Assert.Equal(1, Player.goldnum);
		Assert.True(C<AudioSource>("goldsound").isPlaying);
		Assert.Equal("x1", C<UILabel>("gold").text);
		Assert.DoesNotContain(Tagged("Gold"), g => g.transform.position.x < O("player").transform.position.x);
	}

	[Fact]
	public void Death()
	{
		Do("click play");
		// The gold set here must be what death saves under Goldnum.
		Player.goldnum = 7;
		Until(() => Game.game == 0);
		int score = Player.score;
		Assert.True(score > 0 && C<AudioSource>("deadsound").isPlaying);
		Assert.Equal(0f, C<AudioSource>("runmusic").volume);
		Assert.True(O("twoui").activeSelf && O("twoscore").activeSelf && O("newrecord").activeSelf);
		Assert.False(O("score").activeSelf || O("pause").activeSelf);
		Assert.Equal(7, PlayerPrefs.GetInt("Goldnum"));
		Assert.Equal(score, PlayerPrefs.GetInt("Score"));
		Assert.Equal("BEST:" + score, C<UILabel>("best").text);
		Assert.Equal("LAST:" + score, C<UILabel>("last").text);
		// Death resets the player to x 5, no turn and speed 6 in the same frame, then clears the
		// walls a frame later while the trail is off for that one frame.
		At(5, 0, O("player"));
		Assert.Equal(0f, O("player").transform.localRotation.eulerAngles.z);
		Assert.Equal(6f, C<Player>("player").speed);
		Assert.NotEmpty(Tagged("Wall"));
		Do("wait 1");
		Assert.False(C<TrailRenderer>("guiji").enabled);
		Assert.Empty(Tagged("Wall"));
		Do("wait 1");
		Assert.True(C<TrailRenderer>("guiji").enabled);
		Do("wait 30");
		At(-300, 150, O("again"));
		At(-300, -150, O("home"));
		// Back in the menu, segments start again from 38.4 and those made in the menu stay.
		Do("wait 80");
		At(38.4f, 0, O("wallzero(Clone)"));
		Do("wait 200");
		Assert.NotNull(O("wallzero(Clone)"));
	}

	[Fact]
	public void PlayAgain()
	{
		RunIntoWall();
		Do("click again");
		Assert.True(C<AudioSource>("clicksound").isPlaying);
		Do("wait 28");
		Assert.Equal(0, Game.game);
		Do("wait 1");
		Assert.Equal(1, Game.game);
		At(-300, 500, O("again"));
		At(-300, -500, O("home"));
		Do("wait 1");
		Assert.InRange(Player.score, 0, 2);
	}

	[Fact]
	public void Palette()
	{
		Do("wait 80");

		Assert.Equal(Player.rctwo, Tagged("bg")[0].GetComponent<SpriteRenderer>().color);
		Assert.Equal(Player.rcthree, C<UISprite>("goldicon").color);
		Do("click play");
		Color one = Player.rcone, two = Player.rctwo, three = Player.rcthree;
		Do("wait 50");
		// Fifty waits plus the click frame make 51 steps of 0.007.
		Assert.Equal(51 * 0.007f, Player.colorc, 3);
		Assert.Equal(Color.Lerp(two, three, Player.colorc), C<SpriteRenderer>("sky").color);
		Until(() => Player.colorc < 0.1f);
		// When colorc wraps, the palette shifts down by one and a third colour is drawn that
		// differs from the two kept.
		Assert.Equal(two, Player.rcone);
		Assert.Equal(three, Player.rctwo);
		Assert.True(Player.rcthree != two && Player.rcthree != three);
		Until(() => Tagged("Wall").Any());
		Do("wait 1");
		Assert.Equal(Color.Lerp(Player.rcone, Player.rctwo, Player.colorc), Tagged("Wall")[0].GetComponent<SpriteRenderer>().color);
		Assert.Equal(Player.rcthree, Tagged("Gold")[0].GetComponent<SpriteRenderer>().color);
	}

	[Fact]
	public void Sky()
	{
		// 400 lies in the band from 321 to 510, which shows sky3.
		Player.score = 400;
		Do("wait 1");
		Assert.Equal("sky3", C<SpriteRenderer>("sky").sprite.name);
	}

	[Fact]
	public void OpenShop()
	{
		Do("click shop");
		Assert.True(C<AudioSource>("clicksound").isPlaying);
		Assert.True(Box.boxs == 1 && Box.boxm == 1 && Box.boxl == 1);
		Assert.True(O("shopui").activeSelf && !O("mainui").activeSelf);
		Assert.All(new[] { "s", "m", "l" }, s => Assert.True(O("label-" + s).activeSelf && !O("sum-" + s).activeSelf));
		Do("wait 30");
		At(342, 100, O("box-l"));
		At(-373, 60, O("box-m"));
		At(-11, -149, O("box-s"));
		At(385.5f, -174.5f, O("shophome"));
	}

	[Fact]
	public void BuyBox()
	{
		Do("click shop");
		Buy("box-m", 250);
		Assert.Equal(50, Player.goldnum);
		Assert.Equal(0, Box.boxm);
		Assert.NotNull(O("icem(Clone)"));
		Assert.True(C<AudioSource>("boxsound").isPlaying);
		Assert.True(O("sum-m").activeSelf && !O("label-m").activeSelf);
		int id = Assert.Single(Owned());
		Assert.Equal(new[] { Reveal(id) }, Enumerable.Range(1, 30).Select(Reveal).Where(n => O(n).activeSelf));
		// A bought box stays spent, so with boxm at 0 a second click takes no gold.
		Player.goldnum = 250;
		Do("click box-m");
		Assert.Equal(250, Player.goldnum);
		Assert.Single(Owned());
	}

	[Fact]
	public void CloseShop()
	{
		Do("click shop");
		Do("click back");
		Assert.False(O("shopui").activeSelf || O("normalreveal").activeSelf || O("rarereveal").activeSelf || O("back").activeSelf);
		Assert.True(O("shophome").activeSelf && O("mainui").activeSelf);
		Assert.Equal(1, Player.arrowid[1]);
		Assert.Equal(1, PlayerPrefsX.GetIntArray("arrowid")[1]);
	}

	[Fact]
	public void OpenArrows()
	{
		Do("click arrow");
		Assert.True(C<AudioSource>("clicksound").isPlaying);
		Assert.True(O("arrowui").activeSelf && !O("mainui").activeSelf);
		Do("wait 30");
		At(0, 0, O("normal"));
		At(0, 0, O("rare"));
		At(528, -269, O("arrowhome"));
	}

	[Fact]
	public void PickArrow()
	{
		Do("click arrow");
		Assert.Equal("player0", C<UIButton>("skin0").normalSprite);
		Assert.Equal("what", C<UIButton>("skin1").normalSprite);
		Assert.Equal("what2", C<UIButton>("skin30").normalSprite);
		int nowid = Change.nowid;
		Do("click skin2");
		Assert.Equal("player0", C<SpriteRenderer>("player").sprite.name);
		Assert.Equal(nowid, Change.nowid);
		Player.arrowid[30] = 30;
		Do("wait 1");
		Assert.Equal("player_r10a", C<UIButton>("skin30").normalSprite);
		Do("click skin30");
		Assert.Equal("player_r10a", C<SpriteRenderer>("player").sprite.name);
		Assert.Equal("trail30", C<TrailRenderer>("guiji").material.name);
		Assert.Equal(30, PlayerPrefs.GetInt("Nowid"));
	}

	[Fact]
	public void About()
	{
		Do("click about");
		Assert.True(C<AudioSource>("clicksound").isPlaying);
		Assert.True(O("aboutui").activeSelf && !O("mainui").activeSelf);
		Assert.InRange(O("aboutpanel").transform.position.x, -1000, -990);
		Do("wait 30");
		At(-422, -5, O("aboutpanel"));
	}

	[Fact]
	public void Sound()
	{
		string[] sources = { "menumusic", "clicksound", "deadsound", "boxsound", "runmusic", "goldsound" };
		Do("click volume");
		Assert.All(sources, s => Assert.Equal(0f, C<AudioSource>(s).volume));
		Assert.Equal("v2", C<UISprite>("volumebg").spriteName);
		Assert.Equal("v2", C<UIButton>("volume").normalSprite);
		Do("click volume");
		Assert.All(sources.Take(5), s => Assert.Equal(1f, C<AudioSource>(s).volume));
		Assert.Equal(0.35f, C<AudioSource>("goldsound").volume);
		Assert.Equal("v", C<UISprite>("volumebg").spriteName);
		Do("click volume");
		C<AudioSource>("runmusic").volume = 1;
		Do("click play");
		Assert.Equal(0f, C<AudioSource>("runmusic").volume);
	}

	[Fact]
	public void Lifetimes()
	{
		Until(() => Tagged("bg").Any());
		GameObject bg = Tagged("bg")[0];
		// A background is gone 901 frames after it is first seen; an icem clone goes after 600, or
		// one frame after the run dies.
		Do("wait 900");
		Assert.Contains(bg, Host.objects);
		Do("wait 1");
		Assert.DoesNotContain(bg, Host.objects);
		Do("click shop");
		Buy("box-s", 100);
		Do("wait 599");
		Assert.NotNull(O("icem(Clone)"));
		Do("wait 1");
		Assert.Null(O("icem(Clone)"));
		Buy("box-s", 100);
		Do("click back");
		RunIntoWall();
		Do("wait 1");
		Assert.Null(O("icem(Clone)"));
	}

	[Fact]
	public void Spinner()
	{
		Do("wait 3");
		Assert.Equal(2f * Host.frame, O("spinner").transform.localRotation.eulerAngles.z);
	}

	[Fact]
	public void ViewportCamera()
	{
		// Five world units between the corners give a width of 0.28125, so moving topLeft 2.5
		// further left adds 0.140625 to the width and takes the same off x.
		Assert.Equal(new Rect(0.359375f, 0.25f, 0.28125f, 0.5f), C<Camera>("viewport").rect);
		Assert.Equal(0.5f, C<Camera>("viewport").orthographicSize);
		O("topLeft").transform.position = new Vector2(-5, 2.5f);
		Do("wait 1");
		Assert.Equal(new Rect(0.21875f, 0.25f, 0.421875f, 0.5f), C<Camera>("viewport").rect);
	}

	[Fact]
	public void SavedGame()
	{
		// A first launch writes the Frist key and an all-zero arrowid of 32 slots.
		Assert.True(PlayerPrefs.HasKey("Frist"));
		Assert.Equal(new int[32], PlayerPrefsX.GetIntArray("arrowid"));
		Do("click shop");
		Buy("box-s", 150);
		int id = Assert.Single(Owned());
		// Building again acts as a relaunch, and gold and owned arrows come back from the saved
		// prefs.
		Scene.Build();
		Do("click arrow");
		Assert.Equal(50, Player.goldnum);
		Assert.Equal(new[] { id }, Owned());
		Assert.DoesNotContain("what", C<UIButton>("skin" + id).normalSprite);
	}

	[Fact]
	public void ArraysInPrefs()
	{
		Assert.True(PlayerPrefsX.SetVector3("v", new Vector3(1.5f, -2, 3)));
		Assert.Equal(new Vector3(1.5f, -2, 3), PlayerPrefsX.GetVector3("v"));
		Assert.True(PlayerPrefsX.SetBoolArray("b", true, false));
		// A stored array is returned as it is; the default and the length apply only when the key
		// is absent.
		Assert.Equal(new[] { true, false }, PlayerPrefsX.GetBoolArray("b", true, 5));
		Assert.True(PlayerPrefsX.SetFloatArray("f", 0.25f, 7));
		Assert.Equal(new[] { 0.25f, 7 }, PlayerPrefsX.GetFloatArray("f"));
		Assert.True(PlayerPrefsX.SetStringArray("s", "a b", "c"));
		Assert.Equal(new[] { "a b", "c" }, PlayerPrefsX.GetStringArray("s"));
		Assert.True(PlayerPrefsX.SetIntArray("i", 3, 4));
		Assert.Equal(new[] { 3, 4 }, PlayerPrefsX.GetIntArray("i", 0, 9));
		// Absent keys give the defaults; an empty array is refused and not written.
		Assert.Equal(Vector3.zero, PlayerPrefsX.GetVector3("none"));
		Assert.Equal(new[] { 9, 9 }, PlayerPrefsX.GetIntArray("none", 9, 2));
		Assert.Equal(new[] { "x" }, PlayerPrefsX.GetStringArray("none", "x", 1));
		Assert.Empty(PlayerPrefsX.GetFloatArray("none"));
		Assert.False(PlayerPrefsX.SetIntArray("empty"));
		Assert.False(PlayerPrefs.HasKey("empty"));
	}
}
