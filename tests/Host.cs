using UnityEngine;
using UnityEngine.SceneManagement;

// The engine's state is static, so the tests run one at a time.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// The host's part for a test: opens a scene afresh and places the objects whose place matters.
/// </summary>
static class Host
{
	/// <summary>
	/// Starts afresh in the named scene, with the choices and shared progress that a new game has.
	/// </summary>
	public static void Open(string scene)
	{
		Player.Reset(scene);
		GameManager.Instance = new GameManager();
		CharacterSelectionScene.selectCharacter = 1;
		HairSelectionScene.hairSelection = 1;
		SpaScene1.shampooUsed = false;
		MakeUpScene.selectedLipstic = 0;
	}

	/// <summary>
	/// Adds the scene's script on an object of its own, as the scene file has it.
	/// </summary>
	public static T Script<T>(string objectName) where T : MonoBehaviour
	{
		return new GameObject(objectName).AddComponent<T>();
	}

	public static GameObject Place(string name, float x, float y)
	{
		GameObject go = GameObject.Find(name);
		go.transform.position = new Vector3(x, y, 0);
		return go;
	}

	/// <summary>
	/// Adds LoadingScene's script whenever the loading scene opens.
	/// </summary>
	public static void RunLoadingScene()
	{
		SceneManager.sceneLoaded += (scene, mode) =>
		{
			if (scene.name == "LoadingScene")
			{
				Script<LoadingScene>("LoadingScene");
			}
		};
	}

	public static string ActiveScene { get { return SceneManager.GetActiveScene().name; } }

	public static bool Shows(string name)
	{
		return GameObject.Find(name).GetComponent<SpriteRenderer>().enabled;
	}

	public static bool Playing(string name)
	{
		return GameObject.Find(name).GetComponent<AudioSource>().isPlaying;
	}
}
