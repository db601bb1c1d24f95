/*
 * Drives the shop and ship selection scenes through taps and button presses, checking saved prefs,
 * sprites, labels and logged sounds after each step.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play {

	[Fact]
	public void ShopBuysWithEnoughCoinsRefusesWithTooFewAndNeverChargesTwice () {
		PlayerPrefs.SetInt ("Coin", 25);
		Go ("Tienda");
		Assert.Equal ("Total Coins: 25", Text ("Coins"));
		// With 25 coins, Nave4 is refused with its noSale sound and stays unowned.
		Tap ("Nave4");
		Assert.Contains ("sound Nave4: noSale", output.ToString ());
		Assert.Equal (0, PlayerPrefs.GetInt ("nave4"));
		Tap ("Nave3");
		Assert.Equal (1, PlayerPrefs.GetInt ("nave3"));
		// Spending 25 coins down to 5 gives Nave3 a price of 20.
		Assert.Equal (5, PlayerPrefs.GetInt ("Coin"));
		Wait (1);
		Assert.Equal ("Total Coins: 5", Text ("Coins"));
		Assert.Equal ("Nave3", Sprite ("Nave3"));
		Assert.Equal ("Nave2_locked", Sprite ("Nave2"));
		PlayerPrefs.SetInt ("Coin", 40);
		Go ("Tienda");
		// Nave3 is already owned, so tapping it again leaves all 40 coins.
		Tap ("Nave3");
		Assert.Equal (40, PlayerPrefs.GetInt ("Coin"));
	}

	[Fact]
	public void SelectionWrapsSavesTheSlotAndOnlyPlaysOwnedShips () {
		PlayerPrefs.SetInt ("nave3", 1);
		Go ("Select");
		Assert.NotNull (Find ("Player_1"));
		// The default slot shows Player_1, and Previous wraps it round to slot 3, which shows
		// Player_0.
		Button ("Selection", "Previous");
		Assert.Equal (3, PlayerPrefs.GetInt ("jugador"));
		Assert.NotNull (Find ("Player_0"));
		Assert.Null (Find ("Player_1"));
		Button ("Selection", "goLevel");
		Assert.Contains ("sound Selection: noPlay", output.ToString ());
		Assert.NotNull (Find ("Selection"));
		Button ("Selection", "Next");
		Assert.Equal (0, PlayerPrefs.GetInt ("jugador"));
		Button ("Selection", "Next");
		Button ("Selection", "Next");
		Assert.Equal (2, PlayerPrefs.GetInt ("jugador"));
		Assert.NotNull (Find ("Player_3"));
		Button ("Selection", "goLevel");
		Assert.Contains ("sound Selection: play", output.ToString ());
		Assert.NotNull (Find ("Spawner"));
	}
}
