using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using UnityEngine;
using Xunit;
using static Play;

public class GameTests
{
	[Fact]
	public void LoadingScreenGoesOnAtTheSignInToTheSavedBackground ()
	{
		// BackGroundSet 1 is expected to lead to Global2, as BackGroundSet 2 leads to Global3 in
		// the shop tests.
		Boot(("BackGroundSet", 1));
		Host.Load(Scenes.First);
		// XMLVERSOIN is disabled so that the version check plays no part in this run.
		Host.Find<XMLVERSOIN>().enabled = false;
		Host.Run(2.8f);
		Assert.True(Shown("signed in"));
		Assert.Equal("Global2", Application.loadedLevelName);
	}

	[Theory]
	[InlineData(Scenes.Version, 0)]
	[InlineData("2.0", 1)]
	public void VersionCheckShowsTheUpdateMessageWhenTheServerHasAnother (string served, int update)
	{
		// The version file is written the way UpdateServer serves it: the bytes FF FE, then the
		// text in UTF-16 little-endian.
		string file = Path.GetTempFileName();
		File.WriteAllBytes(file, new byte[] { 0xFF, 0xFE }.Concat(System.Text.Encoding.Unicode.GetBytes(served)).ToArray());
		// Port 0 lets the server take a free port, which is read back from its endpoint; the
		// default proxy then sends the game's HTTP requests to it.
		HttpClient.DefaultProxy = new WebProxy("http://127.0.0.1:" + ((IPEndPoint) UpdateServer.Start(0, file).LocalEndpoint).Port);
		Boot();
		Host.Load(Scenes.First);
		Host.Run(3);
		Assert.Equal(update, PlayerPrefs.GetInt("UPDATE"));
		Assert.Equal(update == 1, Shown("show UpdateMessage"));
		// When there is no update, the expected false holds if the click finds no OPENURL method
		// or if the store link is not printed.
		Assert.Equal(update == 1, Host.Click("OPENURL") && Shown("open https://play.google.com/store/apps/details?id=YOUR_APP_PACKAGE_ID"));
	}

	[Fact]
	public void MenuShowsTheSavedStateAndNewWhenAnItemComesWithinReach ()
	{
		Start("Global", ("HIGHTSCORE", 5), ("MONEY", 4), ("OBJECTSETSKIN", 3), ("SOUND", 1));
		Host.Run(1);
		Assert.True(Shown("text Best: 5") && Shown("text Crystals: 4") && Shown("image Sound: mute") && Shown("image Shop: shop NEW"));
		Assert.Equal("Skin3", Host.Find<MeshFilter>().mesh.name);
		Assert.Equal(6.28f, Host.Find<Server>().cameraPos.position.y, 3);

		// Start boots again and clears Screen, so this check sees only the second boot, where
		// SHOWSHOPMON0 is set.
		Start("Global", ("MONEY", 4), ("SHOWSHOPMON0", 1));
		Assert.False(Shown("image Shop: shop NEW"));
	}

	[Fact]
	public void RightJumpsScoreAndAWrongJumpKills ()
	{
		Start("Global");
		// Taps before TAPTOPLAY and just after it are expected to leave Server.moved false.
		Click("UPSMALL");
		Click("TAPTOPLAY");
		Host.Run(0.1f);
		Click("UPSMALL");
		Assert.False(Server.moved);
		Jumps(1, 3);
		Host.Run(0.5f);
		Assert.True(Shown("text Score: 3") && Shown("anim CubeModel: CubeDown") && Shown("anim Tile3: FloorDown"));
		Assert.True(Server.speed > 3.5f);
		// A wrong fourth jump ends the run, so the score never prints 4 and the death screen keeps
		// 3.
		Jumps(4, 4, false);
		Host.Run(2);
		Assert.False(Shown("text Score: 4"));
		Assert.True(Shown("text DeadScore: 3"));
	}

	[Fact]
	public void RidingTooFarKills ()
	{
		Start("Global");
		Click("TAPTOPLAY");
		Host.Run(3);
		Assert.True(Host.Find<Server>().deadUpd);
		Assert.True(Shown("text DeadScore: 0") && Shown("anim Canvas: DeadIn"));
	}

	[Fact]
	public void CrystalWithinReachIsCountedAndFloatsAway ()
	{
		Start("Global");
		MoneyServer crystal = Host.Find<MoneyServer>();
		Click("TAPTOPLAY");
		Jumps(1, 2);
		Host.Run(0.5f);
		Assert.Equal(1, Server.money);
		Assert.False(crystal.money);
		// Just after the pickup the crystal object still tests true; 2.5 seconds later it tests
		// false.
		Assert.True(crystal);
		Host.Run(2.5f);
		Assert.False(crystal);
	}

	[Fact]
	public void TheAxeAtTheEndOfTheRowFlashesAndKills ()
	{
		Start("Global");
		Click("TAPTOPLAY");
		Jumps(1, Scenes.Row.Length);
		Host.Run(3);
		Axe axe = Host.Find<Axe>();
		Assert.True(axe.deadUpd);
		Assert.Same(axe.GlowMaterial, axe.AxeRenderer.material);
		Assert.Equal(1, Time.timeScale);
		Assert.True(Shown("anim Canvas: DeadIn"));
		Assert.DoesNotContain(GameObject.FindGameObjectsWithTag("Floor"), f => f.name == "Tile1");
		Assert.True(Host.Find<SkyScroller>().SkyTransform.position.z > -60);
	}

	[Fact]
	public void DeathBanksCrystalsSavesTheBestAndReportsIt ()
	{
		Start("Global", ("MONEY", 1));
		// Run(3) makes three right jumps and then one wrong one, and MONEY goes from 1 to 3.
		Run(3);
		Assert.Equal(3, PlayerPrefs.GetInt("MONEY"));
		Assert.Equal(3, PlayerPrefs.GetInt("HIGHTSCORE"));
		Assert.True(Shown("show NewBest") && Shown("text DeadBest: 3"));
		Click("HIGHTSCORESNOW");
		Assert.True(Shown("leaderboard best_score: 3"));

		// A saved best of 10 beats a run of 2, so the best stays at 10 and NewBest is not shown.
		Start("Global", ("HIGHTSCORE", 10));
		Run(2);
		Assert.Equal(10, PlayerPrefs.GetInt("HIGHTSCORE"));
		Assert.False(Shown("show NewBest"));
	}

	[Fact]
	public void RetryPlaysAtOnceAndMenuGoesBackToTheMenu ()
	{
		Start("Global");
		Click("TAPTOPLAY");
		Host.Run(3);
		// Screen is cleared here so the checks below see only what RETRY and later MENU print.
		Screen.Clear();
		Click("RETRY");
		Host.Run(1.5f);
		Assert.True(Shown("scene Global") && Server.tapToStart && Server.speed > 0);
		Assert.False(Shown("anim Canvas: MenuIn"));
		Assert.Equal(0, PlayerPrefs.GetInt("RETRY"));
		Host.Run(3);
		Screen.Clear();
		Click("MENU");
		Host.Run(1);
		Assert.True(Shown("scene Global") && Shown("anim Canvas: MenuIn"));
		Assert.False(Server.tapToStart);
	}

	[Fact]
	public void PauseStopsTheRunAndResumesIt ()
	{
		Start("Global");
		Click("PAUSE");
		// PAUSE pressed before the run starts leaves the time scale at 1.
		Assert.Equal(1, Time.timeScale);
		Click("TAPTOPLAY");
		Host.Run(1.2f);
		Click("PAUSE");
		float z = Host.Find<Server>().cube.position.z;
		Host.Run(1);
		Assert.Equal(z, Host.Find<Server>().cube.position.z);
		Assert.True(Shown("show PauseScreen"));
		Click("PAUSE");
		Assert.Equal(1, Time.timeScale);
		Assert.True(Shown("hide PauseScreen"));
	}

	[Fact]
	public void MuteHoldsOverAReload ()
	{
		Start("Global");
		Click("MUTE");
		Assert.True(Shown("image Sound: mute") && Shown("sound muted"));
		// Loading the scene again keeps the mute, which the SOUND pref holds.
		Host.Load("Global");
		Assert.True(Host.Find<AudioSource>().mute);
		Click("MUTE");
		Assert.Equal(0, PlayerPrefs.GetInt("SOUND"));
		Assert.True(Shown("sound on"));
	}

	[Fact]
	public void TopListKeepsTheBestRunsInOrder ()
	{
		Start("Global");
		Run(5);
		Run(9);
		Run(7);
		Screen.Clear();
		Click("OPENBOARD");
		Host.Run(2);
		// Lines are taken from the first scene line on: the three best of the runs 5, 9 and 7 in
		// falling order, then a colour change for the unused fourth place.
		Assert.Equal(new[] { "scene LEADERBOARD", "text Place1: 1. 9", "text Place2: 2. 7", "text Place3: 3. 5", "color Place4: 1 1 1 0" },
			Screen.SkipWhile(l => !l.StartsWith("scene")).Take(5));
		Click("OPENGAME");
		Host.Run(1);
		Assert.Equal("Global", Application.loadedLevelName);
	}

	[Fact]
	public void ShareStoreAndQuitButtonsOpenTheirLinks ()
	{
		Start("Global", ("HIGHTSCORE", 42));
		Click("SHAREVK");
		Click("SHARETWITTER");
		Click("SHAREFACEBOOK");
		// Each of the three share links must carry both the escaped score message and the store
		// package id.
		Assert.Equal(3, Screen.Count(l => l.StartsWith("open http") && l.Contains(Uri.EscapeDataString("Мой рекорд 42, сможешь побить ?")) && l.Contains(Uri.EscapeDataString("details?id=YOUR_APP_PACKAGE_ID"))));
		Click("SHOPDANIL");
		Assert.True(Shown("open https://play.google.com/store/apps/dev?id=YOUR_DEVELOPER_ID"));
		Click("QUIT");
		Assert.True(Host.quit && Shown("quit"));
	}

	[Fact]
	public void ColourFollowersCopyTheirColour ()
	{
		Start("Global");
		Assert.Equal(Host.Find<UIimageColor>().color, Host.Find<UIimageColor>().textUI.color);
		Assert.Equal(Host.Find<UItextColor>().color, Host.Find<UItextColor>().textUI.color);
	}
}
