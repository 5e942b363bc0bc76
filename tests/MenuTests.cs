using System.Linq;
using UnityEngine;
using Xunit;

public class MenuTests : EngineTest
{
	[Fact]
	public void TrainShopBuysOnlyWithEnoughCoinsThenSelects()
	{
		Load("TrainSelection");
		var shop = Get<TrainSelection>("TrainSelection");
		shop.NextTruckcolor();
		Run(0.05f);
		shop.Buy();
		Run(0.05f);
		Assert.True(shop.Locker.activeSelf && !shop.selectButton.activeSelf);
		Assert.Equal(0, PlayerPrefs.GetInt("Train1"));
		PlayerPrefs.SetInt("abc", 6000);
		Run(0.05f);
		shop.Buy();
		Run(0.05f);
		Assert.Equal(1000, PlayerPrefs.GetInt("abc"));
		Assert.Equal(1, PlayerPrefs.GetInt("Train1"));
		Assert.True(shop.selectButton.activeSelf && !shop.Locker.activeSelf && !shop.buyButton.activeSelf);
		shop.Select();
		Run(0.05f);
		Assert.Equal(1, PlayerPrefs.GetInt("TrainColor"));
		Assert.Equal("LevelSelection", Application.loadedLevelName);
	}
}
