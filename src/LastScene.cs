/*
 * Runs the final dressing step: two buttons reveal two necklaces, the player drags each one onto
 * its marked spot, and once both are placed a home button appears that resets earlier scenes'
 * static choices and loads LoadingScene. Update turns mouse input into began, moved and ended
 * calls, and these share the selected and used flags and touchEnable. onTouchBegan picks a
 * necklace, onTouchMoved makes it follow the pointer and snaps it into place, and onTouchEnded
 * releases it and checks whether both are placed.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class LastScene : MonoBehaviour {

    private bool isMouseDown = false;
    private Vector3 savedPosition;

    public GameObject btnNecklace,btnNecklace2;
    public GameObject btnHome;
    public GameObject necklace1, necklace2;         //all necklaces
    public GameObject indication1, indication2;     //where to put necklaces

    /// <summary>
    /// Selected is true only while a necklace is being dragged and is cleared on every mouse
    /// release; Used becomes true once a necklace has snapped into place and stays true, so that
    /// necklace can't be picked again.
    /// </summary>
    bool necklace1Selected, necklace1Used;
    bool necklace2Selected, necklace2Used;

    /// <summary>
    /// Cleared when a necklace is picked and set back on every release; both necklace checks sit
    /// under one read of it, so the selected flags are what stop a second necklace being picked in
    /// the same press.
    /// </summary>
    bool touchEnable = true;

    void Start ()
    {
        // Fixes the camera to a 320:480 portrait ratio (about 0.667), so the hard-coded world
        // positions below land where they were laid out.
        Camera.main.aspect = 320f / 480f;

        TeldetixAli.HideAddBanner();
        // A 0.001 second tween, so the character is scaled to 0.35 almost at once.
        GameObject.Find("character").transform.DOScale(0.35f, 0.001f);
        GameObject.Find("character").transform.localPosition = new Vector3(-1.23f,-0.18f,0f);
        GameObject.Find("dress").transform.localPosition = new Vector3(-21.97f,-1.62f,0f);
        GameObject.Find("wedding-dress").transform.position = new Vector3(-1.22f,-1.14f,0f);
    }
	
	void Update ()
    {

        //mouse handling for pc
        if (Input.GetMouseButtonDown(0))
        {
            isMouseDown = true;
            onTouchBegan();
        }

        if (isMouseDown)
        {
            onTouchMoved();
        }

        if (Input.GetMouseButtonUp(0))
        {
            isMouseDown = false;
            onTouchEnded();
        }
    }

    bool onTouchBegan()
    {
        Vector3 touchWorldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        touchWorldPos.z = 0;

        // Each button reveals the other-numbered necklace: btnNecklace slides necklace2 to x =
        // -1.04 and btnNecklace2 slides necklace1 to x = 1.96, each over one second, and the
        // button hides its own sprite.
        if (btnNecklace.GetComponent<SpriteRenderer>().bounds.Contains(touchWorldPos))
        {
            btnNecklace.GetComponent<SpriteRenderer>().enabled = false;
            necklace2.transform.DOMoveX(-1.04f, 1.0f);
        }

        if (btnNecklace2.GetComponent<SpriteRenderer>().bounds.Contains(touchWorldPos))
        {
            btnNecklace2.GetComponent<SpriteRenderer>().enabled = false;
            necklace1.transform.DOMoveX(1.96f, 1.0f);
        }


        if (touchEnable)
        {
            // A necklace can be picked only if the other one isn't selected and it hasn't been
            // placed yet; picking it shows its indication as the drop target.
            if (necklace1.GetComponent<SpriteRenderer>().bounds.Contains(touchWorldPos) && !necklace2Selected && !necklace1Used)
            {
                touchEnable = false;
                
                necklace1Selected = true;
                indication1.GetComponent<SpriteRenderer>().enabled = true;
            }

            

            if (necklace2.GetComponent<SpriteRenderer>().bounds.Contains(touchWorldPos) && !necklace1Selected && !necklace2Used)
            {
                touchEnable = false;
                
                necklace2Selected = true;
                indication2.GetComponent<SpriteRenderer>().enabled = true;
            }

        }



        // The home button only responds once its renderer is enabled, which onTouchEnded does
        // after both necklaces are used; the scene switch waits 1.5 seconds so the sound and
        // particles can play.
        if (btnHome.GetComponent<SpriteRenderer>().bounds.Contains(touchWorldPos) && btnHome.GetComponent<SpriteRenderer>().enabled)
        {
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            GameObject.Find("Liberate_02 Butterfly").transform.position = touchWorldPos;
            GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
            GameObject.Find("power_05").GetComponent<ParticleSystem>().Play();
            Invoke("goToNextScene", 1.5f);
        }


        return true;
    }


    void goToNextScene()
    {
        // Destroys bgSound, which MainScene kept alive across loads, and resets the static choices
        // of earlier scenes before LoadingScene is given scene number 14.
        Destroy(GameObject.Find("character"));
        Destroy(GameObject.Find("bgSound"));

        CharacterSelectionScene.selectCharacter = 1;
        HairSelectionScene.hairSelection = 1;
        SpaScene1.shampooUsed = false;
        MakeUpScene.selectedLipstic = 0;

        LoadingScene.SceneNumber = 14;
        SceneManager.LoadScene("LoadingScene");
    }

    void onTouchMoved()
    {
        Vector3 touchWorldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        touchWorldPos.z = 0;


        if (necklace1Selected && !necklace1Used)
        {
            // The dragged necklace follows the pointer and snaps once its sprite bounds cover the
            // indication's position; for example, necklace1 is then fixed at (1.37, 1.407) and
            // this method ignores it from then on.
            necklace1.transform.position = touchWorldPos;

            if (necklace1.GetComponent<SpriteRenderer>().bounds.Contains(indication1.transform.position))
            {
                necklace1Used = true;
                indication1.GetComponent<SpriteRenderer>().enabled = false;
                necklace1.transform.position = new Vector3(1.37f, 1.407f, 0);
            }
        }

        if (necklace2Selected && !necklace2Used)
        {
            necklace2.transform.position = touchWorldPos;

            if (necklace2.GetComponent<SpriteRenderer>().bounds.Contains(indication2.transform.position))
            {
                necklace2Used = true;
                indication2.GetComponent<SpriteRenderer>().enabled = false;
                necklace2.transform.position = new Vector3(-1.25f, 0.7f, 0);
            }
        }


    }

    void onTouchEnded()
    {
        Vector3 touchWorldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        touchWorldPos.z = 0f;


        // Releasing always ends any drag, so a necklace dropped short of its spot stays where it
        // was let go and can be picked again.
        touchEnable = true;

        if (necklace1Selected)
        {
            necklace1Selected = false;
            indication1.GetComponent<SpriteRenderer>().enabled = false;
        }

        if (necklace2Selected)
        {
            necklace2Selected = false;
            indication2.GetComponent<SpriteRenderer>().enabled = false;
        }

        // Checked on every release, so the home button appears on the release that ends the second
        // placement.
        if (necklace1Used && necklace2Used)
        {
            btnHome.GetComponent<SpriteRenderer>().enabled = true;
        }
    }
}
