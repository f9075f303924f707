/*
 * Checks that the first girl tapped stays the choice, that the tap plays the click sound, and that
 * the hair selection scene is loaded exactly once.
 */
using UnityEngine;
using Xunit;

public class CharacterSelectionTests
{
	[Fact]
	public void TappingGirlTwoChoosesHerAndOpensHairSelectionOnce()
	{
		Host.Open("CharacterSelectionScene");
		CharacterSelectionScene scene = Host.Script<CharacterSelectionScene>("CharacterSelectionScene");
		scene.girl1 = Host.Place("girl1", -1f, 0f);
		scene.girl2 = Host.Place("girl2", 1f, 0f);
		Player.RunFrame();

		Player.Tap(scene.girl2.transform.position);
		Assert.Equal(2, CharacterSelectionScene.selectCharacter);
		Assert.True(Host.Playing("clickSound"));

		// A later tap on girl1 leaves the choice at 2.
		Player.Tap(scene.girl1.transform.position);
		Assert.Equal(2, CharacterSelectionScene.selectCharacter);

		// 54 frames after the taps the scene is unchanged; 60 more bring a single load, despite
		// two taps.
		Player.Run(0.9f);
		Assert.Equal("CharacterSelectionScene", Host.ActiveScene);
		Player.Run(1f);
		Assert.Equal(new[] { "HairSelectionScene" }, Player.LoadedScenes);
	}
}
