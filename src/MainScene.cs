/*
 * Runs the title screen: it keeps the bgSound object alive across scene loads, calls
 * TeldetixAli.ShowAddBanner with the top position, and tests each mouse press against three sprite
 * buttons. The play button plays a click sound and a butterfly particle burst at the press point.
 * It stops the burst after 0.5 seconds, and after 1.5 seconds it sets LoadingScene.SceneNumber to
 * 1 and loads LoadingScene. The other two buttons play the same effect and open a store page with
 * Application.OpenURL.
 */
using UnityEngine;
using DG.Tweening;
using UnityEngine.SceneManagement;

public class MainScene : MonoBehaviour {

    private bool isMouseDown = false;


    public GameObject playButton;
    public GameObject btnRateUs,btnMoreFun;

    void Start () {
        Camera.main.aspect = 320f / 480f;

        TeldetixAli.ShowAddBanner(TeldetixAli.TeldetixAdPostion.BANNER_TOP);

        // bgSound survives every later scene load until LastScene destroys it when the player goes
        // home.
        DontDestroyOnLoad(GameObject.Find("bgSound"));
    }
	

	void Update () {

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

        // The press is converted to world space with z set to 0, so it is tested in the same plane
        // as the 2D sprites' bounds.
        if (playButton.GetComponent<SpriteRenderer>().bounds.Contains(touchWorldPos))
        {
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            GameObject.Find("Liberate_02 Butterfly").transform.position = touchWorldPos;
            GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
            // stopParticles and goToNextScene are called by name through Invoke, so renaming
            // either method breaks these delayed calls without a compile error.
            Invoke("stopParticles", 0.5f);
            Invoke("goToNextScene", 1.5f);
        }

        
        if (btnRateUs.GetComponent<SpriteRenderer>().bounds.Contains(touchWorldPos))
        {
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            GameObject.Find("Liberate_02 Butterfly").transform.position = touchWorldPos;
            GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
            Invoke("stopParticles", 0.5f);

            Application.OpenURL("https://play.google.com/store/apps/details?id=com.samplestudio.firstcrush");
        }


        if (btnMoreFun.GetComponent<SpriteRenderer>().bounds.Contains(touchWorldPos))
        {
            GameObject.Find("clickSound").GetComponent<AudioSource>().Play();
            GameObject.Find("Liberate_02 Butterfly").transform.position = touchWorldPos;
            GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Play();
            Invoke("stopParticles", 0.5f);

            Application.OpenURL("https://play.google.com/store/apps/developer?id=Sample+Studio");
        }




        return true;
    }



    void goToNextScene()
    {
        LoadingScene.SceneNumber = 1;
        SceneManager.LoadScene("LoadingScene");
    }


    void stopParticles()
    {
        GameObject.Find("Liberate_02 Butterfly").GetComponent<ParticleSystem>().Stop();
    }



    void onTouchMoved()
    {
        Vector3 touchWorldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        touchWorldPos.z = 0;
    }

    void onTouchEnded()
    {
        Vector3 touchWorldPos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
        touchWorldPos.z = 0;
    }
}
