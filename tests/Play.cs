using System;
using System.IO;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts from a clean state and plays through the example's scenes and commands.
public abstract class Play {
	protected readonly StringWriter printed = new StringWriter();

	protected Play() {
		Console.SetOut(printed);
		PlayerPrefs.DeleteAll();
		GameManager.gMode = GameManager.score = Powers.pMode = 0;
		GameManager.blueBallHit = GameManager.redBallHit = GameManager.hardHighScore = GameManager.easyHighScore = false;
		timeKeeper.gameTime = 0;
		Program.Begin();
	}

	protected static void Do(params string[] lines) {
		foreach (string line in lines) {
			Assert.StartsWith("level ", Program.Command(line).Split('\n')[^1]);
		}
	}

	protected static GameObject Find(string name) => GameObject.Find(name);

	protected static float Offset(string name) => Find(name).renderer.material.GetTextureOffset("_MainTex").x;

	// A pulse of the red balls' prefab at (10, 0, 300), with the named objects beside it.
	protected static void PulseAmong(params string[] names) {
		foreach (string name in names) {
			Do($"move {name} 10 5 300");
		}
		Object.Instantiate(Find("red1").GetComponent<redCollide>().myPulseForce, new Vector3(10, 0, 300), Quaternion.identity);
		Do("wait 0");
	}

	// Another clone of the named one's prefab, under the same name, where PulseAmong's pulse reaches it.
	protected static GameObject SecondClone(string name) {
		GameObject copy = (GameObject)Object.Instantiate(Find(name), new Vector3(10, 5, 300), Quaternion.identity);
		copy.name = name;
		return copy;
	}
}
