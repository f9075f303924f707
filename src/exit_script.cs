/*
 * Shows the exit panel and pauses play while Escape is held, and handles the panel's buttons:
 * codes 1 and 4 open store pages, 2 quits, 3 hides the panel and resumes play.
 */
using UnityEngine;

public class exit_script : MonoBehaviour
{

	public GameObject exit;

	void Start()
	{

	}

	// Update is called once per frame
	void Update()
	{
		if (Input.GetKey(KeyCode.Escape))
		{

			GameManager.Instance.play = false;
			exit.SetActive(true);
		}
	}

	public void exit_btns(int btn)
	{
		switch (btn)
		{
			case 1:
				Application.OpenURL("https://play.google.com/store/apps/details?id=com.example.hairstylegame");
				break;
			case 2:
				Debug.Log("no");
				Application.Quit();
				break;
			case 3:
				Debug.Log("nthng");
				exit.SetActive(false);
				GameManager.Instance.play = true;
				break;
			case 4:
				Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
				break;
		}
	}
}
