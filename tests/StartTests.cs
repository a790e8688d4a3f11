/*
 * Checks what Program.Start printed into started and the state it leaves behind. The save loads
 * while the splash screen is up, Play Games is activated and the frame rate is 30. Login toggles
 * its buttons according to whether an account is set.
 */
using System;
using System.Globalization;
using GooglePlayGames;
using UnityEngine;
using Xunit;

public class StartTests : GameTest
{
	[Fact]
	public void StartLoadsTheSaveBehindTheSplashAndActivatesPlayGames()
	{
		// The splash is shown at 0.03 s and hidden at 2.03 s, and the live value is set in
		// between.
		Assert.Matches("0.03 splashScreen shown[\\s\\S]*LiveBoxValueUI text \"5\"[\\s\\S]*2.03 splashScreen hidden", started);
		Assert.Contains("Play Games: activated, configured with saved games, email", started);
		Assert.Same(PlayGamesPlatform.Instance, Social.Active);
		Assert.Equal(30, Application.targetFrameRate);
		UIManager ui = UIManager.Instance;
		Assert.Equal(new[] { "0 / 20", "0 / 20", "0 / 20", "0 / 4", "5", "5" },
			new[] { ui.greenTotal.text, ui.redTotal.text, ui.blueTotal.text, ui.yellowTotal.text, ui.LiveBoxValueUI.text, ui.toboxValueUI.text });

		float width = Width(Run("print GoogleManager.loginText.transform.sizeDelta.x"));
		float later = Width(Run("wait 2", "print GoogleManager.loginText.transform.sizeDelta.x"));
		// The login text's width grows across two seconds while staying between 150 and 300.
		Assert.True(150 < width && width < later && later < 300, width + " then " + later);
	}

	[Fact]
	public void LoginOpensTheGameWithAnAccountAndOffersTheButtonWithout()
	{
		GoogleManager google = Find<GoogleManager>();
		Run("GoogleManager.Login");
		Assert.Equal((true, false, false), (google.buttonLogin.activeSelf, google.loginText.activeSelf, google.enterGameButton.activeSelf));

		Environment.SetEnvironmentVariable("PLAY_GAMES_ACCOUNT", "player@example.com");
		Run("GoogleManager.Login");
		Assert.Equal((false, false, true), (google.buttonLogin.activeSelf, google.loginText.activeSelf, google.enterGameButton.activeSelf));
	}

	static float Width(string printed)
	{
		// The invariant culture makes the printed decimal point parse the same under any locale.
		return float.Parse(printed, CultureInfo.InvariantCulture);
	}
}
