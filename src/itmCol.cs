/*
 * Handles trigger contacts for an object tagged startPos, using coroutine callbacks to delay
 * shared GameManager updates. Resting on an arow object turns off its own and the s1/s2 colliders,
 * then sets b_arrowReached after 0.7 s. Each endPos contact reveals that target and counts it in
 * i_coll; every sixth resets the count, raises i_count by a per-style step, stops dragging and
 * calls rabotWork on the matching scene.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class itmCol : MonoBehaviour
{

	public static bool isScriptDisable = false;
	private Vector3 savedPosition;
	IEnumerator OnTriggerStay2D(Collider2D col)
	{
		if (this.gameObject.transform.tag == "startPos" && col.gameObject.transform.tag == "arow")
		{
			Debug.Log("1");

			this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("s1").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("s2").GetComponent<BoxCollider2D>().enabled = false;
			this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			yield return new WaitForSeconds(.7f);
			GameManager.Instance.b_arrowReached = true;

		}
	}
	IEnumerator OnTriggerEnter2D(Collider2D col)
	{
		if (this.gameObject.transform.tag == "startPos" && col.gameObject.transform.tag == "endPos")
		{
			GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
			Debug.Log("done");

			GameObject.Find("s1").GetComponent<BoxCollider2D>().enabled = false;
			GameObject.Find("s2").GetComponent<BoxCollider2D>().enabled = false;
			col.gameObject.GetComponent<SpriteRenderer>().enabled = true;
			// Disabling the target's collider stops it from triggering again, so six distinct
			// endPos targets are needed to finish a round.
			col.gameObject.GetComponent<BoxCollider2D>().enabled = false;
			yield return new WaitForSeconds(.5f);
			GameManager.Instance.i_coll++;

			if (GameManager.Instance.i_coll == 6)
			{
				GameManager.Instance.i_coll = 0;
				if (HairSelectionScene.hairSelection == 1)
				{
					// With style 1, starting from 0 the total climbs 9, 18 … 81, 90 and then
					// stops, since 90 is not below 90.
					if (GameManager.Instance.i_count < 90)
					{
						GameManager.Instance.i_count += 9;
					}
				}
				else if (HairSelectionScene.hairSelection == 2)
				{
					// Other styles add 11 while below 177, so from 0 the total reaches 176 after
					// sixteen rounds and 187 after the seventeenth.
					if (GameManager.Instance.i_count < 177)
					{
						GameManager.Instance.i_count += 11;
					}
				}
				else
				{
					if (GameManager.Instance.i_count < 177)
					{
						GameManager.Instance.i_count += 11;
					}
				}

				Debug.Log(GameManager.Instance.i_count);
				Destroy(this.gameObject.GetComponent<Drag1>());
				// Returns the object to the position Drag1 saved on mouse down.
				this.gameObject.transform.position = GameManager.Instance.is_old_position;
				this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
				this.gameObject.GetComponent<Drag1>().enabled = false;

				if (HairSelectionScene.hairSelection == 1)
				{
					GameObject.Find("Scene_1").GetComponent<HairStyleScene1>().rabotWork();
				}
				else if (HairSelectionScene.hairSelection == 2)
				{
					GameObject.Find("Scene_2").GetComponent<HairStyleScene2>().rabotWork();
				}
				else
				{
					GameObject.Find("Scene_3").GetComponent<HairStyleScene3>().rabotWork();
				}
			}
		}
	}
}
