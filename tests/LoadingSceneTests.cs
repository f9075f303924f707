/*
 * Checks that LoadingScene maps each SceneNumber to its scene and switches to it between 1 and 2.1
 * seconds after it starts.
 */
using UnityEngine;
using Xunit;

public class LoadingSceneTests
{
	[Theory]
	[InlineData(1, "CharacterSelectionScene")]
	[InlineData(3, "SpaScene1")]
	[InlineData(5, "HairStyleScene1")]
	[InlineData(6, "HairStyleScene2")]
	[InlineData(7, "HairStyleScene3")]
	[InlineData(12, "ConversationScene")]
	[InlineData(14, "MainScene")]
	public void EachNumberOpensItsScene(int number, string scene)
	{
		Host.Open("LoadingScene");
		// SceneNumber is set before the script is added, so the script has it from its first
		// frame.
		LoadingScene.SceneNumber = number;
		Host.Script<LoadingScene>("LoadingScene");

		Player.Run(1f);
		Assert.Equal("LoadingScene", Host.ActiveScene);
		Player.Run(1.1f);
		Assert.Equal(scene, Host.ActiveScene);
	}
}
