using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// The loading screen between scenes. The scene that leaves sets SceneNumber; after a short pause
/// this opens the scene of that number.
/// </summary>
public class LoadingScene : MonoBehaviour
{
	public static int SceneNumber;

	void Start ()
	{
		Invoke ("loadScene", 2f);
	}

	void loadScene ()
	{
		switch (SceneNumber)
		{
			case 1:
				SceneManager.LoadScene ("CharacterSelectionScene");
				break;
			case 3:
				SceneManager.LoadScene ("SpaScene1");
				break;
			case 5:
				SceneManager.LoadScene ("HairStyleScene1");
				break;
			case 6:
				SceneManager.LoadScene ("HairStyleScene2");
				break;
			case 7:
				SceneManager.LoadScene ("HairStyleScene3");
				break;
			case 12:
				SceneManager.LoadScene ("ConversationScene");
				break;
			case 14:
				SceneManager.LoadScene ("MainScene");
				break;
		}
	}
}
