/*
 * Runs a level-select screen whose buttons are spread over five page objects, with a static page
 * index choosing which page is shown. Start caches the page objects, the Left and Right arrows and
 * the buttons for levels 2 to 75, then hides every page but the first. After that, Update unlocks
 * buttons from saved flags and redraws the page and arrows from the index every frame. LeftMove
 * and RightMove change the index, and LoadLevel shows a device busy indicator, waits two seconds
 * and loads the chosen level's scene. The lookups in Start depend on every page and arrow being
 * active when the scene opens.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;

public class LevelManager : MonoBehaviour
{
    /// <summary>
    /// Page objects found by the tags "15", "30", "45", "60" and "75". Update keeps exactly one of
    /// them active, picked by Leveler from 1 to 5.
    /// </summary>
    private GameObject _15;
    private GameObject _30;
    private GameObject _45;
    private GameObject _60;
    private GameObject _75;

    private bool _15L;
    private bool _30L;
    private bool _45L;
    private bool _60L;
    private bool _75L;
    /// <summary>
    /// Arrow objects found by tag. Update hides Left on page 1 and Right on page 5, and shows each
    /// of them on every other page.
    /// </summary>
    GameObject Left;
    GameObject Right;

    /// <summary>
    /// Current page, from 1 to 5. Because it is static, all instances share one value, and it keeps
    /// that value across scene loads until Start sets it back to 1.
    /// </summary>
    public static int Leveler;

    /// <summary>
    /// Buttons for levels 2 to 75. Level 1 has no field, so nothing here locks or unlocks it. Each
    /// button keeps the interactable state the scene gives it until Update turns it on, and nothing
    /// here ever turns one off again.
    /// </summary>
    Button Level2;
    Button Level3;
    Button Level4;
    Button Level5;
    Button Level6;
    Button Level7;
    Button Level8;
    Button Level9;
    Button Level10;
    Button Level11;
    Button Level12;
    Button Level13;
    Button Level14;
    Button Level15;
    Button Level16;
    Button Level17;
    Button Level18;
    Button Level19;
    Button Level20;
    Button Level21;
    Button Level22;
    Button Level23;
    Button Level24;
    Button Level25;
    Button Level26;
    Button Level27;
    Button Level28;
    Button Level29;
    Button Level30;
    Button Level31;
    Button Level32;
    Button Level33;
    Button Level34;
    Button Level35;
    Button Level36;
    Button Level37;
    Button Level38;
    Button Level39;
    Button Level40;
    Button Level41;
    Button Level42;
    Button Level43;
    Button Level44;
    Button Level45;
    Button Level46;
    Button Level47;
    Button Level48;
    Button Level49;
    Button Level50;
    Button Level51;
    Button Level52;
    Button Level53;
    Button Level54;
    Button Level55;
    Button Level56;
    Button Level57;
    Button Level58;
    Button Level59;
    Button Level60;
    Button Level61;
    Button Level62;
    Button Level63;
    Button Level64;
    Button Level65;
    Button Level66;
    Button Level67;
    Button Level68;
    Button Level69;
    Button Level70;
    Button Level71;
    Button Level72;
    Button Level73;
    Button Level74;
    Button Level75;
    // Use this for initialization
    void Start()
    {
        // Opening this screen always starts on the first page, whatever page was showing when it
        // was last left.
        Leveler = 1;
        // Time.timeScale is global and outlasts scene loads, so a value of 0 left by another scene
        // would carry over. The two-second WaitForSeconds in LevelLoader counts scaled time and
        // would never finish at 0.
        Time.timeScale = 1;
        // FindGameObjectWithTag only returns active objects, so each page must be active when
        // Start runs. A page that isn't found leaves its field null, and the first SetActive call
        // on it throws.
        _15 = GameObject.FindGameObjectWithTag("15");
        _30 = GameObject.FindGameObjectWithTag("30");
        _45 = GameObject.FindGameObjectWithTag("45");
        _60 = GameObject.FindGameObjectWithTag("60");
        _75 = GameObject.FindGameObjectWithTag("75");

        _15L = true;
        _30L = false;
        _45L = false;
        _60L = false;
        _75L = false;


        // The same rule as for the pages applies: both arrows must be active here. Left is hidden
        // at once because page 1 has no page before it.
        Left = GameObject.FindGameObjectWithTag("Left");
        Right = GameObject.FindGameObjectWithTag("Right");
        Left.gameObject.SetActive(false);




        // GameObject.Find matches by object name and only sees active objects. A null result makes
        // GetComponent throw, so every name from "2" to "75" must lead to an active object that
        // carries a Button.
        Level2 = GameObject.Find("2").GetComponent<Button>();
        Level3 = GameObject.Find("3").GetComponent<Button>();
        Level4 = GameObject.Find("4").GetComponent<Button>();
        Level5 = GameObject.Find("5").GetComponent<Button>();
        Level6 = GameObject.Find("6").GetComponent<Button>();
        Level7 = GameObject.Find("7").GetComponent<Button>();
        Level8 = GameObject.Find("8").GetComponent<Button>();
        Level9 = GameObject.Find("9").GetComponent<Button>();
        Level10 = GameObject.Find("10").GetComponent<Button>();
        Level11 = GameObject.Find("11").GetComponent<Button>();
        Level12 = GameObject.Find("12").GetComponent<Button>();
        Level13 = GameObject.Find("13").GetComponent<Button>();
        Level14 = GameObject.Find("14").GetComponent<Button>();
        Level15 = GameObject.Find("15").GetComponent<Button>();
        Level16 = GameObject.Find("16").GetComponent<Button>();
        Level17 = GameObject.Find("17").GetComponent<Button>();
        Level18 = GameObject.Find("18").GetComponent<Button>();
        Level19 = GameObject.Find("19").GetComponent<Button>();
        Level20 = GameObject.Find("20").GetComponent<Button>();
        Level21 = GameObject.Find("21").GetComponent<Button>();
        Level22 = GameObject.Find("22").GetComponent<Button>();
        Level23 = GameObject.Find("23").GetComponent<Button>();
        Level24 = GameObject.Find("24").GetComponent<Button>();
        Level25 = GameObject.Find("25").GetComponent<Button>();
        Level26 = GameObject.Find("26").GetComponent<Button>();
        Level27 = GameObject.Find("27").GetComponent<Button>();
        Level28 = GameObject.Find("28").GetComponent<Button>();
        Level29 = GameObject.Find("29").GetComponent<Button>();
        Level30 = GameObject.Find("30").GetComponent<Button>();
        Level31 = GameObject.Find("31").GetComponent<Button>();
        Level32 = GameObject.Find("32").GetComponent<Button>();
        Level33 = GameObject.Find("33").GetComponent<Button>();
        Level34 = GameObject.Find("34").GetComponent<Button>();
        Level35 = GameObject.Find("35").GetComponent<Button>();
        Level36 = GameObject.Find("36").GetComponent<Button>();
        Level37 = GameObject.Find("37").GetComponent<Button>();
        Level38 = GameObject.Find("38").GetComponent<Button>();
        Level39 = GameObject.Find("39").GetComponent<Button>();
        Level40 = GameObject.Find("40").GetComponent<Button>();
        Level41 = GameObject.Find("41").GetComponent<Button>();
        Level42 = GameObject.Find("42").GetComponent<Button>();
        Level43 = GameObject.Find("43").GetComponent<Button>();
        Level44 = GameObject.Find("44").GetComponent<Button>();
        Level45 = GameObject.Find("45").GetComponent<Button>();
        Level46 = GameObject.Find("46").GetComponent<Button>();
        Level47 = GameObject.Find("47").GetComponent<Button>();
        Level48 = GameObject.Find("48").GetComponent<Button>();
        Level49 = GameObject.Find("49").GetComponent<Button>();
        Level50 = GameObject.Find("50").GetComponent<Button>();
        Level51 = GameObject.Find("51").GetComponent<Button>();
        Level52 = GameObject.Find("52").GetComponent<Button>();
        Level53 = GameObject.Find("53").GetComponent<Button>();
        Level54 = GameObject.Find("54").GetComponent<Button>();
        Level55 = GameObject.Find("55").GetComponent<Button>();
        Level56 = GameObject.Find("56").GetComponent<Button>();
        Level57 = GameObject.Find("57").GetComponent<Button>();
        Level58 = GameObject.Find("58").GetComponent<Button>();
        Level59 = GameObject.Find("59").GetComponent<Button>();
        Level60 = GameObject.Find("60").GetComponent<Button>();
        Level61 = GameObject.Find("61").GetComponent<Button>();
        Level62 = GameObject.Find("62").GetComponent<Button>();
        Level63 = GameObject.Find("63").GetComponent<Button>();
        Level64 = GameObject.Find("64").GetComponent<Button>();
        Level65 = GameObject.Find("65").GetComponent<Button>();
        Level66 = GameObject.Find("66").GetComponent<Button>();
        Level67 = GameObject.Find("67").GetComponent<Button>();
        Level68 = GameObject.Find("68").GetComponent<Button>();
        Level69 = GameObject.Find("69").GetComponent<Button>();
        Level70 = GameObject.Find("70").GetComponent<Button>();
        Level71 = GameObject.Find("71").GetComponent<Button>();
        Level72 = GameObject.Find("72").GetComponent<Button>();
        Level73 = GameObject.Find("73").GetComponent<Button>();
        Level74 = GameObject.Find("74").GetComponent<Button>();
        // That gives 74 button fields in all, one for each unlock check in Update.
        Level75 = GameObject.Find("75").GetComponent<Button>();
        // Matches what Update draws for Leveler == 1. Without it, every page would show for the
        // first frame. It comes after the lookups above, which skip the buttons on hidden pages.
        _15.SetActive(true);
        _30.SetActive(false);
        _45.SetActive(false);
        _60.SetActive(false);
        _75.SetActive(false);


    }

    // Update is called once per frame
    void Update()
    {
        // GetKeyDown is true only on the frame the key goes down, so holding Escape loads one
        // scene rather than one per frame. On Android the back button reports as Escape.
        if (Input.GetKeyDown(KeyCode.Escape))
        {
            // Loads the scene one build index before the current one; for example, index 3 goes to
            // index 2.
            Application.LoadLevel(Application.loadedLevel - 1);
        }

        // Each check reads the key "level N" and unlocks button N+1. For example, a saved "level
        // 4" of 1 opens button 5. GetInt returns 0 for a key that was never saved, which leaves
        // the button as it is, and any value other than 1 does the same. All 74 keys are read
        // every frame, so an unlock saved while this screen is open shows on the next frame.
        if (PlayerPrefs.GetInt("level 1") == 1)
        {
            Level2.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 2") == 1)
        {
            Level3.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 3") == 1)
        {
            Level4.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 4") == 1)
        {
            Level5.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 5") == 1)
        {
            Level6.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 6") == 1)
        {
            Level7.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 7") == 1)
        {
            Level8.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 8") == 1)
        {
            Level9.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 9") == 1)
        {
            Level10.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 10") == 1)
        {
            Level11.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 11") == 1)
        {
            Level12.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 12") == 1)
        {
            Level13.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 13") == 1)
        {
            Level14.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 14") == 1)
        {
            Level15.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 15") == 1)
        {
            Level16.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 16") == 1)
        {
            Level17.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 17") == 1)
        {
            Level18.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 18") == 1)
        {
            Level19.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 19") == 1)
        {
            Level20.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 20") == 1)
        {
            Level21.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 21") == 1)
        {
            Level22.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 22") == 1)
        {
            Level23.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 23") == 1)
        {
            Level24.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 24") == 1)
        {
            Level25.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 25") == 1)
        {
            Level26.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 26") == 1)
        {
            Level27.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 27") == 1)
        {
            Level28.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 28") == 1)
        {
            Level29.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 29") == 1)
        {
            Level30.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 30") == 1)
        {
            Level31.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 31") == 1)
        {
            Level32.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 32") == 1)
        {
            Level33.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 33") == 1)
        {
            Level34.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 34") == 1)
        {
            Level35.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 35") == 1)
        {
            Level36.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 36") == 1)
        {
            Level37.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 37") == 1)
        {
            Level38.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 38") == 1)
        {
            Level39.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 39") == 1)
        {
            Level40.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 40") == 1)
        {
            Level41.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 41") == 1)
        {
            Level42.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 42") == 1)
        {
            Level43.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 43") == 1)
        {
            Level44.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 44") == 1)
        {
            Level45.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 45") == 1)
        {
            Level46.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 46") == 1)
        {
            Level47.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 47") == 1)
        {
            Level48.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 48") == 1)
        {
            Level49.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 49") == 1)
        {
            Level50.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 50") == 1)
        {
            Level51.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 51") == 1)
        {
            Level52.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 52") == 1)
        {
            Level53.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 53") == 1)
        {
            Level54.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 54") == 1)
        {
            Level55.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 55") == 1)
        {
            Level56.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 56") == 1)
        {
            Level57.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 57") == 1)
        {
            Level58.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 58") == 1)
        {
            Level59.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 59") == 1)
        {
            Level60.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 60") == 1)
        {
            Level61.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 61") == 1)
        {
            Level62.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 62") == 1)
        {
            Level63.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 63") == 1)
        {
            Level64.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 64") == 1)
        {
            Level65.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 65") == 1)
        {
            Level66.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 66") == 1)
        {
            Level67.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 67") == 1)
        {
            Level68.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 68") == 1)
        {
            Level69.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 69") == 1)
        {
            Level70.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 70") == 1)
        {
            Level71.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 71") == 1)
        {
            Level72.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 72") == 1)
        {
            Level73.interactable = true;
        }
        if (PlayerPrefs.GetInt("level 73") == 1)
        {
            Level74.interactable = true;
        }
        // The key "level 75" is never read, because no button comes after 75.
        if (PlayerPrefs.GetInt("level 74") == 1)
        {
            Level75.interactable = true;
        }


        // These five checks draw the page for Leveler, and at most one of them matches in a frame.
        // A value below 1 or above 5 matches none, so the last page drawn stays on screen. Because
        // this runs every frame rather than only in LeftMove and RightMove, any other change to
        // these objects' active state is undone on the next frame.
        if (Leveler == 1)
        {
            Left.gameObject.SetActive(false);
            _15.SetActive(true);
            _30.SetActive(false);
            _45.SetActive(false);
            _60.SetActive(false);
            _75.SetActive(false);
            Right.gameObject.SetActive(true);
        }
        // Pages 2 to 4 show both arrows, so the player can move either way.
        if (Leveler == 2)
        {
            Left.gameObject.SetActive(true);
            _15.SetActive(false);
            _30.SetActive(true);
            _45.SetActive(false);
            _60.SetActive(false);
            _75.SetActive(false);
            Right.gameObject.SetActive(true);
        }
        if (Leveler == 3)
        {
            Left.gameObject.SetActive(true);
            _15.SetActive(false);
            _30.SetActive(false);
            _45.SetActive(true);
            _60.SetActive(false);
            _75.SetActive(false);
            Right.gameObject.SetActive(true);
        }
        if (Leveler == 4)
        {
            Left.gameObject.SetActive(true);
            _15.SetActive(false);
            _30.SetActive(false);
            _45.SetActive(false);
            _60.SetActive(true);
            _75.SetActive(false);
            Right.gameObject.SetActive(true);
        }
        // Right is hidden on the last page just as Left is on the first, mirroring the two ends of
        // the 1 to 5 range.
        if (Leveler == 5)
        {
            Left.gameObject.SetActive(true);

            _15.SetActive(false);
            _30.SetActive(false);
            _45.SetActive(false);
            _60.SetActive(false);
            _75.SetActive(true);
            Right.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Decrements the page index with no bounds check. The new page is drawn by the next Update,
    /// not here. From page 1 a call gives 0, which no branch in Update draws.
    /// </summary>
    public void LeftMove()
    {
        Leveler--;
    }

    /// <summary>
    /// Increments the page index, again with no bounds check, and the next Update draws the result.
    /// From page 5 a call gives 6, which no branch in Update draws.
    /// </summary>
    public void RightMove()
    {
        Leveler++;
    }

    /// <summary>
    /// Returns at once, and the scene changes about two seconds later. The coroutine runs on this
    /// behaviour, so it ends early if this object is destroyed or its GameObject is deactivated
    /// during the wait. Two calls start two separate loaders.
    /// </summary>
    public void LoadLevel(int level)
    {
        StartCoroutine(LevelLoader(level));
    }

    /// <summary>
    /// Only yields work when driven by StartCoroutine. Calling it directly just creates the
    /// enumerator and runs none of the body.
    /// </summary>
    public IEnumerator LevelLoader(int level)
    {
        // Sets the Android spinner style before starting the indicator, so the start call below
        // uses the large style.
        Handheld.SetActivityIndicatorStyle(
            AndroidActivityIndicatorStyle.Large);
        Handheld.StartActivityIndicator();

        // Waits two seconds of scaled time, which is why Start resets Time.timeScale to 1.
        yield return new WaitForSeconds(2);

        // The scene name is "level " plus the number, so LoadLevel(12) loads "level 12". A scene
        // with that exact name must be in the build. The name follows the same "level N" pattern
        // as the PlayerPrefs keys read in Update.
        Application.LoadLevel("level " + level);
    }
}
