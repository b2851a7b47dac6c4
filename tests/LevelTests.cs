/*
 * Exercises the level HUD and the wave manager through the stub engine. Each test opens a level
 * whose layout is empty and makes by hand the objects the script under test reads. It then runs
 * 0.02 s frames and checks panels, time scale, saved keys, the loaded scene and the log.
 */
using UnityEngine;
using Xunit;
using static Scene;

public class LevelTests {
	static GUI_Manager Hud(string level) {
		Open(level);
		var gui = Make<GUI_Manager>("GUI_Manager");
		gui.cam = Make<AudioSource>("Main Camera").gameObject;
		gui.ZoomPurpose = Make<GunHanddle>("Gun");
		gui.PausePanel = Make("PausePanel", false);
		gui.GameOverPanel = Make("GameOverPanel", false);
		gui.GameCompletePanel = Make("GameCompletePanel", false);
		return gui;
	}

	[Fact]
	public void HudPausesResumesZoomsRestartsAndExits() {
		var gui = Hud("scene5");
		Make("Human").tag = "Enemy";
		Run();
		var log = Log();
		gui.pause();
		Assert.True(gui.PausePanel.activeSelf);
		// 0.28 s is 14 frames after pause and 0.04 s more makes 16, so the interstitial is logged
		// between the two.
		Run(0.28f);
		Assert.DoesNotContain("AdMob", log.ToString());
		Run(0.04f);
		Assert.Contains("AdMob interstitial shown", log.ToString());
		Run(0.3f);
		Assert.Equal(0, Time.timeScale);
		gui.resume();
		Run();
		Assert.Equal(1, Time.timeScale);
		Assert.False(gui.PausePanel.activeSelf);

		gui.ZoomIn();
		gui.ZoomIn();
		gui.ZoomOut();
		Assert.Equal(2, gui.ZoomPurpose.zoom);

		gui.restart();
		Run();
		Assert.Equal("scene5", Application.loadedLevelName);
		// restart reloads scene5, whose test layout is empty, so the enemy made above is gone.
		Assert.Null(GameObject.Find("Human"));

		AdsManager.bannerView.Hide();
		gui.exit();
		Run();
		Assert.True(AdsManager.bannerView.shown);
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Theory]
	[InlineData("scene5", "Level1")]
	[InlineData("scene9", "Level2")]
	[InlineData("scene10", "Level3")]
	public void ClearingALevelStopsTimeShowsTheCompletePanelAndSavesItsKey(string level, string key) {
		// PlayerPrefs is static and shared by every test, so the key is set back to 0 here.
		PlayerPrefs.SetInt(key, 0);
		var gui = Hud(level);
		var log = Log();
		// No object is tagged Enemy, and one frame is already enough for the level to count as
		// cleared.
		Run();
		Assert.Equal(0, Time.timeScale);
		Assert.True(gui.GameCompletePanel.activeSelf);
		Assert.Equal(1, PlayerPrefs.GetInt(key));
		Run(0.6f);
		Assert.Contains("AdMob interstitial shown", log.ToString());
		Assert.True(GUI_Manager.paused);
	}

	[Fact]
	public void NextLoadsTheFollowingLevelAndFromTheLastLevelSelection() {
		Hud("scene9").Next();
		Run();
		Assert.Equal("scene10", Application.loadedLevelName);
		Hud("scene10").Next();
		Run();
		Assert.Equal("levelselection", Application.loadedLevelName);
	}

	[Fact]
	public void AnEmptiedWaveTurnsOnTheNextAndTheLastSetsNoWaveLeft() {
		Open("scene5");
		GamePlayManager.warningShown = false;
		var game = Make<GamePlayManager>("GamePlayManager");
		game.warning = Make("Warning", false);
		game.Waves = new[] { Make("Wave1"), Make("Wave2", false) };
		var zombie = Make("Human");
		zombie.transform.SetParent(game.Waves[1].transform);
		Run();
		Assert.True(game.Waves[1].activeSelf && game.warning.activeSelf);
		Assert.False(game.NoWaveLeft);

		game.warning.SetActive(false);
		// Destroy acts only at the end of a frame, so two frames let the manager see the emptied
		// wave.
		Object.Destroy(zombie);
		Run(0.04f);
		Assert.True(game.NoWaveLeft);
		Assert.False(game.warning.activeSelf);
	}
}
