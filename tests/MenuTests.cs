/*
 * Checks the main menu and level selection managers, and the example's whole run, through the stub
 * engine. Each test opens a scene with an empty layout, wires the manager's fields to objects made
 * by hand and calls its button methods or holds keys. It then checks panels, saved keys, the
 * banner, the log and which scene is loaded.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;
using static Scene;

public class MenuTests {
	[Fact]
	public void MainMenuTogglesSoundHelpQuitShareAndPlay() {
		Open("menu");
		var music = Make<AudioSource>("Main Camera");
		var menu = Make<MainMenuUIManager>("MainMenuUIManager");
		(menu.cam, menu.MenuPanel, menu.HelpPanel, menu.QuitPanel) = (music.gameObject, Make("MenuPanel"), Make("HelpPanel", false), Make("QuitPanel", false));
		// With sound at 0, the first toggle turns the camera's AudioSource off and the second
		// turns it on again.
		PlayerPrefs.SetInt("sound", 0);
		menu.sounds();
		Run();
		Assert.False(music.enabled);
		menu.sounds();
		Run();
		Assert.True(music.enabled);
		menu.Help();
		Assert.True(menu.HelpPanel.activeSelf && !menu.MenuPanel.activeSelf);
		menu.HelpScreen();
		Assert.True(menu.MenuPanel.activeSelf && !menu.HelpPanel.activeSelf);
		Engine.Hold(KeyCode.Escape, true);
		Run();
		Engine.Hold(KeyCode.Escape, false);
		Assert.True(menu.QuitPanel.activeSelf && !menu.MenuPanel.activeSelf);
		menu.No();
		Assert.True(menu.MenuPanel.activeSelf && !menu.QuitPanel.activeSelf);
		menu.Yes();
		Assert.True(Engine.quit);
		// quit is static and would end Program's loop, so it is set back to false.
		Engine.quit = false;
		var log = Log();
		menu.Share();
		Assert.Contains("https://play.google.com/store", log.ToString());
		// The banner is shown first so that Play hiding it can be seen.
		AdsManager.ShowBanner();
		menu.Play();
		Run();
		Assert.False(AdsManager.bannerView.shown);
		Assert.Equal("levelselection", Application.loadedLevelName);
	}

	[Fact]
	public void LevelSelectionUnlocksSavedLevelsAndLoadsThem() {
		Open("levelselection");
		var selection = Make<LevelSelectionUIManager>("LevelSelectionUIManager");
		var buttons = new[] { Make<Button>("Two"), Make<Button>("Three"), Make<Button>("Four") };
		foreach (var b in buttons) {
			b.enabled = false;
			Make("Lock").transform.SetParent(b.transform);
		}
		(selection.buttons, selection.Loaders, selection.ComingSooners) = (System.Array.ConvertAll(buttons, b => b.gameObject), Make("Loading", false), Make("ComingSoon", false));
		PlayerPrefs.SetInt("Level1", 0);
		PlayerPrefs.SetInt("Level2", 1);
		PlayerPrefs.SetInt("Level3", 0);
		Run();
		// Only Level2 is saved, and it unlocks the second button, Three, and hides its Lock child.
		Assert.Equal(new[] { false, true, false }, System.Array.ConvertAll(buttons, b => b.enabled));
		Assert.Equal(new[] { true, false, true }, System.Array.ConvertAll(buttons, b => b.transform.GetChild(0).gameObject.activeSelf));
		selection.Four();
		Assert.True(selection.ComingSooners.activeSelf);
		selection.Three();
		Assert.True(selection.Loaders.activeSelf);
		Run();
		Assert.Equal("scene10", Application.loadedLevelName);
		Open("levelselection");
		selection.Back();
		Run();
		Assert.Equal("menu", Application.loadedLevelName);
	}

	[Fact]
	public void ExamplePlaysFromTheMenuThroughLevelOneAndUnlocksLevelTwo() {
		PlayerPrefs.SetInt("Level1", 0);
		Assert.StartsWith("menu:", Program.Scenes());
		// Level1 is still 0, so Two stays locked and is left out of the state.
		Assert.DoesNotContain("Two", Program.Play("Play"));
		Assert.StartsWith("scene5:", Program.Play("One"));
		// 10 s is 500 frames.
		Assert.Contains("GameCompletePanel Next", Program.Play("wait 10"));
		Assert.Equal(1, PlayerPrefs.GetInt("Level1"));
		Program.Play("exit");
		Assert.Contains("Two", Program.Play("Play"));
	}
}
