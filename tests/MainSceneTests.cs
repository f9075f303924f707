/*
 * Checks the main menu. Play shows a click effect, then goes through LoadingScene to character
 * selection while the background music object survives both loads. The store buttons open pages
 * without leaving the menu. OpenMenu places the three buttons apart and runs one frame so the
 * script starts before any tap.
 */
using UnityEngine;
using Xunit;

public class MainSceneTests
{
	MainScene OpenMenu()
	{
		Host.Open("MainScene");
		Host.RunLoadingScene();
		MainScene menu = Host.Script<MainScene>("MainScene");
		menu.playButton = Host.Place("playButton", 0f, 0f);
		menu.btnRateUs = Host.Place("btnRateUs", -1.5f, -3f);
		menu.btnMoreFun = Host.Place("btnMoreFun", 1.5f, -3f);
		Player.RunFrame();
		return menu;
	}

	[Fact]
	public void PlayOpensCharacterSelectionThroughLoadingScene()
	{
		// Hidden first, so the assertion below shows that the menu itself brings up the top
		// banner.
		TeldetixAli.HideAddBanner();
		OpenMenu();
		GameObject music = GameObject.Find("bgSound");
		Assert.True(TeldetixAli.BannerShowing);
		Assert.Equal(TeldetixAli.TeldetixAdPostion.BANNER_TOP, TeldetixAli.BannerPosition);

		// A tap near the play button plays the click sound and starts the butterfly particles at
		// the tap point. The particles stop within 0.5 seconds, LoadingScene opens 1 second later
		// with number 1, and CharacterSelectionScene opens after 2 more.
		Player.Tap(new Vector3(0.2f, 0.1f, 0f));
		ParticleSystem butterfly = GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>();
		Assert.True(Host.Playing("clickSound"));
		Assert.True(butterfly.isPlaying);
		Assert.True(butterfly.transform.position == new Vector3(0.2f, 0.1f, 0f));

		Player.Run(0.5f);
		Assert.False(butterfly.isPlaying);
		Assert.Equal("MainScene", Host.ActiveScene);

		Player.Run(1f);
		Assert.Equal("LoadingScene", Host.ActiveScene);
		Assert.Equal(1, LoadingScene.SceneNumber);
		Assert.Same(music, GameObject.Find("bgSound"));

		Player.Run(2f);
		Assert.Equal("CharacterSelectionScene", Host.ActiveScene);
		Assert.Same(music, GameObject.Find("bgSound"));
	}

	[Fact]
	public void StoreButtonsOpenTheirPagesAndTheMenuStays()
	{
		MainScene menu = OpenMenu();

		Player.Tap(menu.btnRateUs.transform.position);
		Player.Tap(menu.btnMoreFun.transform.position);
		// Two seconds is longer than play takes to leave the menu, so an empty load list means
		// these buttons never start a scene change.
		Player.Run(2f);

		Assert.Equal(new[] {
			"https://play.google.com/store/apps/details?id=com.samplestudio.firstcrush",
			"https://play.google.com/store/apps/developer?id=Sample+Studio" }, Player.OpenedURLs);
		Assert.Equal("MainScene", Host.ActiveScene);
		Assert.Empty(Player.LoadedScenes);
		Assert.False(GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().isPlaying);
	}
}
