/*
 * Checks that the hair style container slides in from the left and that only the first style
 * picked counts. The container starts at x = -800. It must be at -250 after 1.05 seconds, between
 * -249 and 264 after 1.55, and at 265 by 2.25, with y unchanged.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class HairSelectionTests
{
	[Fact]
	public void ContainerSlidesInAndAStyleIsChosenOnce()
	{
		Host.Open("HairSelectionScene");
		Host.RunLoadingScene();
		HairSelectionScene scene = Host.Script<HairSelectionScene>("HairSelectionScene");
		Transform container = GameObject.Find("containeer").transform;
		container.localPosition = new Vector3(-800f, 10f, 0f);
		foreach (string hair in new[] { "hair1", "hair2", "hair3", "1-1", "2-2", "3-3" })
		{
			GameObject.Find(hair).GetComponent<SpriteRenderer>().enabled = false;
		}
		GameObject button = GameObject.Find("Button (1)");

		Player.Run(1.05f);
		Assert.Equal(-250f, container.localPosition.x, 3);
		Player.Run(0.5f);
		Assert.InRange(container.localPosition.x, -249f, 264f);
		Player.Run(0.7f);
		Assert.Equal(265f, container.localPosition.x, 3);
		Assert.Equal(10f, container.localPosition.y, 3);

		// Picking style 2 disables the scroll panel and the button, but hairSelection becomes 2
		// only after about 2.1 seconds, and a second pick in the meantime shows nothing.
		scene.showHair2();
		Assert.True(Host.Shows("hair2"));
		Assert.True(Host.Shows("2-2"));
		Assert.False(GameObject.Find("Panel (1)").GetComponent<ScrollRect>().enabled);
		Assert.False(button.activeSelf);

		Player.Run(1.9f);
		Assert.Equal(1, HairSelectionScene.hairSelection);
		scene.showHair3();
		Assert.False(Host.Shows("hair3"));

		// The box front is then squashed to 0.1 in y, and LoadingScene opens with scene number 3.
		Player.Run(0.2f);
		Assert.Equal(2, HairSelectionScene.hairSelection);
		Assert.Equal(0.1f, GameObject.Find("box-front").transform.localScale.y, 3);
		Player.Run(0.5f);
		Assert.Equal("LoadingScene", Host.ActiveScene);
		Assert.Equal(3, LoadingScene.SceneNumber);
	}
}
