/*
 * Keeps seven integer game settings, restores them from PlayerPrefs in Start and writes them back
 * with SaveSett. Start must fetch GameStats before LoadSett, because loading asks Stats.Store
 * about ads, and both loading and saving re-run LoadText.LoadLang. While Ads is 1 the main menu's
 * ad plug is hidden, both right after loading and on every frame. GetName turns a setting name and
 * a menu choice into display text from LoadText.GameSettings.
 */
using UnityEngine;

// Settings to save, check and load
public class Settings : MonoBehaviour 
{
    // Sub-effects off
    public int SubEffectOff;

    // Sound off
    public int SoundOff;

    // Music off
    public int MusicOff;

    // Joystick size
    public int JoystickSize;

    // Joystick control
    public int JoystickControl;

    // Lang
    public int Lang;

    // Ad off
    public int Ads;

    public GameStats Stats;

    void Start()
    {
        // Stats must be set before LoadSett runs, since LoadSett reads Stats.Store.
        Stats = GetComponent<GameStats>();
        LoadSett();
    }

    void Update()
    {
        // This check runs every frame, so while Ads is 1 the ad plug stays hidden whenever the
        // main camera carries a MenuInterface.
        if (Ads == 1)
        {
            if (GameObject.Find("Main Camera").GetComponent<MenuInterface>() != null)
            {
                GameObject.Find("Main Camera").GetComponent<MenuInterface>().AdPlug.Hide();
            }
        }
    }


    // Save game settings
    public void SaveSett()
    {
        // Each setting has its own fixed key, and LoadSett must read the same keys back.
        PlayerPrefs.SetInt("SAd", Ads);
        PlayerPrefs.SetInt("SEFO", SubEffectOff);
        PlayerPrefs.SetInt("SuOf", SoundOff);
        PlayerPrefs.SetInt("MuSO", MusicOff);
        PlayerPrefs.SetInt("JOYSi", JoystickSize);
        PlayerPrefs.SetInt("JOYCo", JoystickControl);
        PlayerPrefs.SetInt("LANG", Lang);

        // The language text is reloaded after every save so that a changed Lang takes effect.
        GetComponent<GameStats>().LoadText.LoadLang();
    }

    // Load game settings
    public void LoadSett()
    {
        // PlayerPrefs.GetInt returns 0 for a key that was never saved, so a first run starts with
        // every setting at 0.
        Ads = PlayerPrefs.GetInt("SAd");
        SubEffectOff = PlayerPrefs.GetInt("SEFO");
        SoundOff = PlayerPrefs.GetInt("SuOf");
        MusicOff = PlayerPrefs.GetInt("MuSO");
        JoystickSize = PlayerPrefs.GetInt("JOYSi");
        JoystickControl = PlayerPrefs.GetInt("JOYCo");
        Lang = PlayerPrefs.GetInt("LANG");

        GetComponent<GameStats>().LoadText.LoadLang();

        // While ads are still on, the store is asked; a reply of 1 turns ads off and saves that at
        // once.
        if (Ads == 0)
        {
            if (Stats.Store.GetAds() == 1)
            {
                Ads = 1;
                SaveSett();
            }
        }
        else
        {
            if (GameObject.Find("Main Camera").GetComponent<MenuInterface>() != null)
            {
                GameObject.Find("Main Camera").GetComponent<MenuInterface>().AdPlug.Hide();
            }
        }
    }

    // Set name in game settings
    public string GetName(string GName, int MenuNum)
    {
        // Default
        string RetName = string.Empty;

        // Select which menu name load
        switch (GName)
        {
            // Each option maps to a fixed GameSettings entry; for example "Sound" with MenuNum 1
            // gives entry 3. A MenuNum other than 0 or 1 leaves the empty default.
            case "SubEffects":
                switch (MenuNum)
                {
                    case 0:
                        RetName = Stats.LoadText.GameSettings[0];
                        break;

                    case 1:
                        RetName = Stats.LoadText.GameSettings[1];
                        break;
                }
                break;

            case "Sound":
                switch (MenuNum)
                {

                    case 0:
                        RetName = Stats.LoadText.GameSettings[2];
                        break;


                    case 1:
                        RetName = Stats.LoadText.GameSettings[3];
                        break;
                }
                break;

            case "Music":
                switch (MenuNum)
                {

                    case 0:
                        RetName = Stats.LoadText.GameSettings[4];
                        break;


                    case 1:
                        RetName = Stats.LoadText.GameSettings[5];
                        break;
                }
                break;

            case "JoystickSize":
                // The text is joined with MenuNum plus one, so MenuNum 2 shows entry 6 followed by
                // "3".
                RetName = Stats.LoadText.GameSettings[6] + (MenuNum +1);
                break;

            case "Joystick control":
                switch (MenuNum)
                {

                    case 0:
                        RetName = Stats.LoadText.GameSettings[7];
                        break;


                    case 1:
                        RetName = Stats.LoadText.GameSettings[8];
                        break;
                }
                break;

            case "Lang":
                switch (MenuNum)
                {

                    case 0:
                        RetName = Stats.LoadText.GameSettings[9];
                        break;


                    case 1:
                        RetName = Stats.LoadText.GameSettings[10];
                        break;
                }
                break;
        }
        // A setting name with no case also returns the empty string.
        return RetName;
    }
}
