using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The game keeps static state, so tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Each test starts as a first launch of the example's scene, with empty saved prefs.</summary>
public abstract class Launch
{
	static Launch() => Environment.SetEnvironmentVariable("PLAYERPREFS_FILE", Path.Combine(Path.GetTempPath(), $"arrowrunner-tests-{Environment.ProcessId}.json"));

	protected Launch()
	{
		PlayerPrefs.DeleteAll();
		UnityEngine.Random.InitState(7);
		Scene.Build();
	}

	protected static void Do(string command) => Scene.Do(command);
	protected static GameObject O(string name) => Scene.Find(name);
	protected static T C<T>(string name) where T : Component => O(name).GetComponent<T>();
	protected static GameObject[] Tagged(string tag) => Host.objects.Where(o => o.tag == tag).ToArray();
	protected static void At(float x, float y, GameObject go)
	{
		Assert.Equal(x, go.transform.position.x, 2);
		Assert.Equal(y, go.transform.position.y, 2);
	}

	protected static void Until(Func<bool> done, string command = "wait 1")
	{
		for (int i = 0; i < 3000 && !done(); i++) Do(command);
		Assert.True(done());
	}

	/// <summary>A run left alone: the runner descends into the first segment's floor.</summary>
	protected static void RunIntoWall()
	{
		Do("click play");
		Until(() => Game.game == 0);
	}

	protected static void Buy(string box, int gold)
	{
		Player.goldnum = gold;
		Box.boxs = Box.boxm = Box.boxl = 1;
		Do("click " + box);
	}

	protected static int[] Owned() => Enumerable.Range(1, 30).Where(i => Player.arrowid[i] == i).ToArray();
	protected static string Reveal(int id) => id <= 20 ? "p" + id : "p_r" + (id - 20);
}
