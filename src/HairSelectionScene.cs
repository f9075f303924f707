/*
 * Runs a hairstyle pick screen. On start it slides a container left and then right, and it pulses
 * the title forever. Every mouse press moves a butterfly particle object to the pointer. The three
 * public show methods share one touchEnable flag, so only the first pick takes effect. A pick
 * plays the click and butterfly effects, reveals that hair's sprites and locks the panel and
 * buttons. It then shrinks the box front; when that tween ends, the choice is stored statically
 * and the loading scene opens half a second later.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using DG.Tweening;

public class HairSelectionScene : MonoBehaviour
{
	bool isMouseDown = false;
	/// <summary>
	/// Static, so the chosen style outlives this scene's objects when the loading scene replaces
	/// them. It stays 1 until a pick's box tween completes.
	/// </summary>
	public static int  hairSelection = 1;       // 1 - hair1  ; 2 - hair 2   ; 3 - hair 3
    /// <summary>
    /// Cleared by the first pick and never set back in this class, so later clicks in this scene do
    /// nothing.
    /// </summary>
    bool touchEnable = true;
    void Start()
    {
        iTween.MoveTo(GameObject.Find("containeer"), iTween.Hash("x", -250f, "time", 1f, "islocal", true, "Easetype", iTween.EaseType.linear));
        // The 1.1 s delay starts this move just after the 1 s move to x -250 ends, so the two
        // moves run one after the other.
        iTween.MoveTo(GameObject.Find("containeer"), iTween.Hash("x", 265f, "time", 1f, "islocal", true,
                                                                    "delay", 1.1f,
                                                                    "Easetype", iTween.EaseType.linear));

        //========================================flash===========================================
        GameObject.Find("Select-your-favourite-hairstyles").transform.DOScale(0.9f, 0.8f).SetLoops(-1);
    }


    // Update is called once per frame
    void Update()
    {
        if (Input.GetMouseButtonDown(0))
        {
            isMouseDown = true;
            onTouchBegan();
        }
        // Checked after the press test, so onTouchMoved also runs in the same frame the button
        // goes down.
        if (isMouseDown)
            onTouchMoved();

        if (Input.GetMouseButtonUp(0))
        {
            isMouseDown = false;
            onTouchEnded();
        }
    }

    //________________________________________________________________
    bool onTouchBegan()
    {
       
        Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        // Zeroing z keeps the butterfly on the scene plane instead of at the camera's depth.
        pos.z = 0;
        GameObject.Find("Liberate_02 Butterfly").transform.position = pos;
        return true;
    }

    //_____________________________________________________________
    void goToNextScene()
    {
        // The static scene number is set before the load call, so it already holds 3 when the
        // loading scene takes over.
        LoadingScene.SceneNumber = 3;
        SceneManager.LoadScene("LoadingScene");
    }
  
    //_____________________________________________________________

    public void showHair1()
    {
        if (touchEnable)
        {
			// Cleared before anything else, so pressing another hair button during the 2 s tween
			// is ignored.
			touchEnable = false;
			AudioSource click = GameObject.Find("clickSound").GetComponent<AudioSource> ();
			click.Play();
			GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
			
			// The Y scale reaches 0.1 after 2 s; with the 0.5 s Invoke delay, the scene changes
			// about 2.5 s after the click. The selection is stored right after scheduling, before
			// the load.
			GameObject.Find("box-front").transform.DOScaleY(0.1f, 2).OnComplete(() =>{
				Invoke("goToNextScene",0.5f);
				hairSelection = 1;
			});

            GameObject.Find("hair1").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("1-1").GetComponent<SpriteRenderer>().enabled = true;
            // Freezing the scroll panel and hiding all three buttons keeps the revealed hair in
            // view until the scene changes.
            GameObject.Find("Panel (1)").GetComponent<ScrollRect>().enabled=false;
            GameObject.Find("Button").SetActive(false);
            GameObject.Find("Button (1)").SetActive(false);
            GameObject.Find("Button (2)").SetActive(false);

        }
    }

    public void showHair2()
    {
        // Same sequence as showHair1, differing only in the revealed sprites and the stored value
        // 2.
        if (touchEnable)
        {
			touchEnable = false;
			AudioSource click = GameObject.Find("clickSound").GetComponent<AudioSource> ();
			click.Play();
			GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
			
			GameObject.Find("box-front").transform.DOScaleY(0.1f, 2).OnComplete(() =>{
				Invoke("goToNextScene",0.5f);
				hairSelection = 2;
			});

            GameObject.Find("hair2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("2-2").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Panel (1)").GetComponent<ScrollRect>().enabled = false;
            GameObject.Find("Button").SetActive(false);
            GameObject.Find("Button (1)").SetActive(false);
            GameObject.Find("Button (2)").SetActive(false);

        }
    }


    public void showHair3()
    {
        // Same sequence as showHair1, with the third sprites and the stored value 3.
        if (touchEnable)
        {
			touchEnable = false;
			AudioSource click = GameObject.Find("clickSound").GetComponent<AudioSource> ();
			click.Play();
			GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
			
			GameObject.Find("box-front").transform.DOScaleY(0.1f, 2).OnComplete(() =>{
				Invoke("goToNextScene",0.5f);
				hairSelection = 3;
			});

            GameObject.Find("hair3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("3-3").GetComponent<SpriteRenderer>().enabled = true;
            GameObject.Find("Panel (1)").GetComponent<ScrollRect>().enabled = false;
            GameObject.Find("Button").SetActive(false);
            GameObject.Find("Button (1)").SetActive(false);
            GameObject.Find("Button (2)").SetActive(false);

        }
    }






    //_____________________________________________________________
    void onTouchMoved()
    {
        // Called from Update on every frame while the mouse button is held.
        Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        pos.z = 0;
    }

    //_____________________________________________________________
    void onTouchEnded()
    {
        // Called from Update once, on the frame the mouse button is released.
        Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        pos.z = 0;
    }


}
