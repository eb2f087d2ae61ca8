/*
 * Drives the shop scenes through the Play helpers and checks prices, labels, saved prefs, arrow
 * alpha and camera position. Each test begins with Start, so the prefs listed with it are the
 * whole saved state.
 */
using System;
using UnityEngine;
using Xunit;
using static Play;

public class ShopTests
{
	[Fact]
	public void ShopEntranceLeadsToBothShopsAndBack ()
	{
		// With BackGroundSet 2, EXIT is expected to land on Global3.
		Start("Global", ("MONEY", 7), ("BackGroundSet", 2));
		Click("OPENSHOP");
		Host.Run(0.1f);
		Assert.True(Shown("scene SHOP_Selection") && Shown("text Crystals: 7"));
		Click("SKINS_OPEN");
		Host.Run(0.1f);
		Click("OFFSETGAMEOPEN");
		Host.Run(0.1f);
		Click("BACKGROUND_OPEN");
		Host.Run(0.1f);
		Assert.Equal("SHOP_BACKGROUND", Application.loadedLevelName);
		Click("OFFSETGAMEOPEN");
		Host.Run(0.1f);
		Click("EXIT");
		Host.Run(0.1f);
		Assert.Equal("Global3", Application.loadedLevelName);
	}

	[Fact]
	public void BuyingASkinTakesTheCrystalsAndPutsItOnTheCube ()
	{
		Start("SHOP_SKINS", ("MONEY", 5));
		Click("BOX2");
		Host.Run(0.1f);
		Assert.True(Shown("text Price: 2 CRYSTALS") && Shown("text BuyLabel: BUY"));
		// Buying BOX2 for 2 crystals leaves 3 of the 5 and puts Skin1 on the cube, one below the
		// box number.
		Click("BUY");
		Host.Run(0.1f);
		Assert.Equal(3, PlayerPrefs.GetInt("MONEY"));
		Assert.Equal("Global", Application.loadedLevelName);
		Assert.Equal("Skin1", Host.Find<MeshFilter>().mesh.name);
	}

	[Fact]
	public void PriceTextsFollowTheTupeAndState ()
	{
		Start("SHOP_SKINS", ("MONEY", 5), ("HIGHTSCORE", 4), ("OBJECTBUY2", 1), ("OBJECTBUY3", 1), ("OBJECTSET3", 1));
		Click("BOX3");
		Host.Run(0.1f);
		Assert.True(Shown("text Price: OPENED") && Shown("text BuyLabel: APPLY"));
		Click("BOX4");
		Host.Run(0.1f);
		Assert.True(Shown("text BuyLabel: SET"));
		Click("BOX5");
		Host.Run(0.1f);
		Assert.True(Shown("text Price: 50 CRYSTALS") && Shown("text BuyLabel: NOT ENOUGH CRYSTALS"));
		// With 5 crystals against a price of 50 the purchase is refused, so MONEY and the scene
		// stay as they were.
		Click("BUY");
		Host.Run(0.1f);
		Assert.Equal(5, PlayerPrefs.GetInt("MONEY"));
		Assert.Equal("SHOP_SKINS", Application.loadedLevelName);
		Click("BOX7");
		Host.Run(0.1f);
		Assert.True(Shown("text Price: 10 SCORE") && Shown("text BuyLabel: YOUR SCORE 4"));

		// A best of 12 reaches the 10-score price of box 7, so it opens, and applying it sets skin
		// 6.
		Start("SHOP_SKINS", ("HIGHTSCORE", 12));
		Click("BOX7");
		Host.Run(0.1f);
		Assert.True(Shown("text Price: OPENED") && Shown("text BuyLabel: APPLY"));
		Click("BUY");
		Host.Run(0.1f);
		Assert.Equal(6, PlayerPrefs.GetInt("OBJECTSETSKIN"));
	}

	[Fact]
	public void ArrowsStopAndDimAtTheEnds ()
	{
		Start("SHOP_SKINS");
		SHOP shop = Host.Find<SHOP>();
		Click("LEFT");
		Assert.Equal(0, shop.arrPos);
		// Thirteen RIGHT clicks are one more than the arrows allow, so the position stops at 12
		// and the right arrow dims to half alpha.
		for (int i = 0; i < 13; i++)
			Click("RIGHT");
		Assert.Equal(12, shop.arrPos);
		Assert.Equal(0.5f, shop.rightButtSpr.color.a);
		Assert.Equal(1, shop.leftButtSpr.color.a);
		Click("LEFT");
		Assert.Equal(1, shop.rightButtSpr.color.a);
		Click("BOX1");
		Assert.Equal(0.5f, shop.leftButtSpr.color.a);
	}

	[Fact]
	public void TapAndSwipeBrowseTheSkins ()
	{
		Start("SHOP_SKINS");
		SHOP shop = Host.Find<SHOP>();
		Host.Run(2);
		// A press and release at one point act as a tap and move the position to 1.
		Host.Mouse(100, 1000, true);
		Host.Mouse(100, 1000, false);
		Assert.Equal(1, shop.arrPos);
		// A drag from x 300 to 500 then moves one more step, to position 2.
		Host.Mouse(300, 1000, true);
		Host.Mouse(400, 1000, true);
		Host.Mouse(500, 1000, true);
		Host.Mouse(500, 1000, false);
		Host.Run(2);
		Assert.Equal(2, shop.arrPos);
		Assert.True(Shown("text Price: 10 CRYSTALS"));
		// The camera's z at position 2 (-9.35) and at position 12 (-59.35) differ by 50, which is
		// 5 per position.
		Assert.Equal(-9.35f, shop.camPos.position.z, 0.01f);
		Click("BOX12");
		Host.Run(2);
		Host.Mouse(100, 1000, true);
		Host.Mouse(320, 1000, true);
		Host.Mouse(320, 1000, false);
		Host.Run(2);
		Assert.Equal(12, shop.arrPos);
		Assert.Equal(-59.35f, shop.camPos.position.z, 0.01f);
	}

	[Theory]
	[InlineData(1, 7, 1, 8)]
	[InlineData(2, 7, 0, 1)]
	public void DayStreakSkinUnlocksOnlyOverDaysInARow (int daysBack, int count, int bought, int countAfter)
	{
		// LASTDAY is stored as a day of the year. A visit one day later raises DAYDOG from 7 to 8
		// and unlocks box 12, while a gap of two days resets DAYDOG to 1.
		Start("SHOP_SKINS", ("LASTDAY", DateTime.Now.AddDays(-daysBack).DayOfYear), ("DAYDOG", count));
		Assert.Equal(bought, PlayerPrefs.GetInt("OBJECTBUY12"));
		Assert.Equal(countAfter, PlayerPrefs.GetInt("DAYDOG"));
	}

	[Fact]
	public void BackgroundShopPansFadesAndSetsTheGameScene ()
	{
		Start("SHOP_BACKGROUND", ("MONEY", 25));
		SHOP_GROUND shop = Host.Find<SHOP_GROUND>();
		// Two RIGHT clicks are expected to reach only position 1, with the camera at z -5.
		Click("RIGHT");
		Click("RIGHT");
		Host.Run(1);
		Assert.Equal(1, shop.arrPos);
		Assert.Equal(-5, shop.cameraPos.position.z);
		Assert.True(Shown("show Clouds1") && Shown("hide Clouds0") && Shown("text Price: 20 CRYSTALS"));
		Assert.True(shop.BackGroundArr[1].color.a > 0.99f && shop.BackGroundArr[0].color.a < 0.01f);
		// Buying the second background for 20 of the 25 crystals leaves 5 and loads Global2.
		Click("BUY");
		Host.Run(0.1f);
		Assert.Equal(5, PlayerPrefs.GetInt("MONEY"));
		Assert.Equal("Global2", Application.loadedLevelName);
		Assert.Equal("Sky Global2", Host.Find<SkyScroller>().gameObject.name);
	}
}
