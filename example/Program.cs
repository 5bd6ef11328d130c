// The start: does what the engine does when the game opens, and no more. It opens the first level
// (the persistent managers, the save seeding and the splash), runs frames until the splash has
// loaded the menu, which the menu level's builder makes, and prints the level and the saved Energy.
// The saves are kept in a file, so a second run finds those of the first.
using System;
using System.IO;
using UnityEngine;

static class Program
{
	static void Main(string[] args)
	{
		string prefs = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.json");
		Host.Reset(prefs);
		Console.WriteLine("Saves: " + prefs + (File.Exists(prefs) ? " (found)" : " (first run)"));
		Console.WriteLine("Saved Energy before the start: " + (PlayerPrefs.HasKey("Energy") ? PlayerPrefs.GetInt("Energy").ToString() : "none"));

		Host.OnLevel("FirstLevel", () =>
		{
			new GameObject("AdManager").AddComponent<AdManager>();
			new GameObject("EnergyCalculator").AddComponent<EnergyCalculator>();
			new GameObject("FreeGift").AddComponent<FreeGiftScript>().TimeToCallTheFreeGift = 60;
			new GameObject("PlayerPrefs").AddComponent<PlayerprefsScript>();
			new GameObject("Loading").AddComponent<LoadingNew>();
		});
		Host.OnLevel("MenuNew", () =>
		{
			GameObject camera = new GameObject("Main Camera");
			camera.tag = "MainCamera";
			camera.AddComponent<Camera>().orthographic = true;
			GameObject menu = new GameObject("Menu");
			menu.AddComponent<AudioSource>();
			menu.AddComponent<Menu>();
		});

		Host.Open("FirstLevel");
		for (int i = 0; i < 1000 && Application.loadedLevelName != "MenuNew"; i++) Host.Frame();
		Host.Run(0.5f);
		Host.Quit();

		Console.WriteLine("Level: " + Application.loadedLevelName);
		Console.WriteLine("Seeded: CurrentlyPlayingMode1 " + PlayerPrefs.GetInt("CurrentlyPlayingMode1") + ", ScoreForTheLevel " + PlayerPrefs.GetInt("ScoreForTheLevel")
			+ ", TextDisplayCount " + PlayerPrefs.GetInt("TextDisplayCount") + ", FromGunSel " + PlayerPrefs.GetString("FromGunSel"));
		Console.WriteLine("Energy: " + PlayerPrefs.GetInt("Energy"));
	}
}
