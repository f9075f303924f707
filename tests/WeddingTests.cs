/*
 * Checks the last scene. Two buttons slide the necklaces in, each necklace is dragged near its
 * marker and snaps into place, and only then does the home button appear and start a new game. The
 * test keeps the character and music across loads and sets non-default statics. The final checks
 * can then show that going home replaces the kept objects and resets every selection.
 */
using UnityEngine;
using Xunit;

public class WeddingTests
{
	/// <summary>
	/// Drags the item to a point and releases it there; its marker must be hidden before the release.
	/// </summary>
	static void DragOnto(GameObject item, Vector3 to, GameObject marker)
	{
		Player.PointAt(item.transform.position);
		Player.Press();
		Player.RunFrame();
		Player.PointAt(to);
		Player.RunFrame();
		// The marker is checked while the item is still held, so it must be hidden during the drag
		// and not only after the drop.
		Assert.False(marker.GetComponent<SpriteRenderer>().enabled);
		Player.Release();
		Player.RunFrame();
	}

	[Fact]
	public void BothNecklacesPlacedThenHomeStartsAfresh()
	{
		Host.Open("LastScene");
		Host.RunLoadingScene();
		// Shown at the bottom before the script starts, so the check after the first frame proves
		// the scene hides it.
		TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.BOTTOM);
		GameObject character = GameObject.Find("character");
		GameObject music = GameObject.Find("bgSound");
		Object.DontDestroyOnLoad(character);
		Object.DontDestroyOnLoad(music);
		CharacterSelectionScene.selectCharacter = 2;
		HairSelectionScene.hairSelection = 3;
		SpaScene1.shampooUsed = true;
		MakeUpScene.selectedLipstic = 2;
		LastScene scene = Host.Script<LastScene>("LastScene");
		scene.btnNecklace = Host.Place("btnNecklace", -2.5f, -4f);
		scene.btnNecklace2 = Host.Place("btnNecklace2", 2.5f, -4f);
		scene.btnHome = Host.Place("btnHome", 0f, -4f);
		scene.btnHome.GetComponent<SpriteRenderer>().enabled = false;
		scene.necklace1 = Host.Place("necklace1", 5f, 1.4f);
		scene.necklace2 = Host.Place("necklace2", -5f, 0.7f);
		scene.indication1 = Host.Place("indication1", 1f, 3f);
		scene.indication2 = Host.Place("indication2", -1f, 3.5f);
		Player.RunFrame();
		Assert.False(TeldetixAli.BannerShowing);

		Player.Tap(scene.btnNecklace.transform.position);
		Player.Tap(scene.btnNecklace2.transform.position);
		// After 1.1 seconds the necklaces have slid in to x = 1.96 and x = -1.04, with their y
		// unchanged.
		Player.Run(1.1f);
		Assert.True(scene.necklace1.transform.position == new Vector3(1.96f, 1.4f, 0f));
		Assert.True(scene.necklace2.transform.position == new Vector3(-1.04f, 0.7f, 0f));

		// Dropped near its marker at (1.2, 2.8), necklace1 snaps to (1.37, 1.407). The home button
		// stays hidden, and a tap on it loads nothing.
		DragOnto(scene.necklace1, new Vector3(1.2f, 2.8f, 0f), scene.indication1);
		Assert.True(scene.necklace1.transform.position == new Vector3(1.37f, 1.407f, 0f));
		Assert.False(Host.Shows("btnHome"));
		Player.Tap(scene.btnHome.transform.position);
		Player.Run(2f);
		Assert.Empty(Player.LoadedScenes);

		// A second drag, to the origin, leaves it at the snapped spot, so a placed necklace stays
		// put.
		DragOnto(scene.necklace1, new Vector3(0f, 0f, 0f), scene.indication1);
		Assert.True(scene.necklace1.transform.position == new Vector3(1.37f, 1.407f, 0f));
		// necklace2 snaps to (-1.25, 0.7), and with both necklaces placed the home button appears.
		DragOnto(scene.necklace2, new Vector3(-1.2f, 3.3f, 0f), scene.indication2);
		Assert.True(scene.necklace2.transform.position == new Vector3(-1.25f, 0.7f, 0f));
		Assert.True(Host.Shows("btnHome"));

		// Home opens LoadingScene with number 14. The kept character and music objects are
		// replaced, and the statics are back to their new-game values.
		Player.Tap(scene.btnHome.transform.position);
		Player.Run(1.6f);
		Assert.Equal("LoadingScene", Host.ActiveScene);
		Assert.Equal(14, LoadingScene.SceneNumber);
		Assert.NotSame(character, GameObject.Find("character"));
		Assert.NotSame(music, GameObject.Find("bgSound"));
		Assert.Equal(1, CharacterSelectionScene.selectCharacter);
		Assert.Equal(1, HairSelectionScene.hairSelection);
		Assert.False(SpaScene1.shampooUsed);
		Assert.Equal(0, MakeUpScene.selectedLipstic);
	}
}
