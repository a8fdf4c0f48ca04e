/*
 * Keeps a banner and an interstitial ad alive across scene loads and shows or hides them according
 * to the game state. Start creates and loads both ads from the Android unit ids. While "Game Sean"
 * is active, Update reads the puse, win and over flags of the HardWare_key on FirstPersonCharacter
 * every frame. It hides the banner during live play and shows it otherwise. fulladd_show raises a
 * flag that Update uses to replace the spent interstitial.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using UnityEngine.SceneManagement;
public class Admanger : MonoBehaviour
{
    public BannerView banner;
    public InterstitialAd fullad;
    public string banner_android;
    public string fullad_android;
    public string banner_ios;
    public string fullad_ios;
    public Scene _scene;
    HardWare_key hard_script;
    /// <summary>
    /// Set by fulladd_show and cleared by Update once a replacement interstitial has been
    /// requested.
    /// </summary>
    bool fullad_shown;
    // Use this for initialization
    void Start()
    {
        starting_adds();
    }

    public void starting_adds()
    {
        banner = new BannerView(banner_android, AdSize.IABBanner, AdPosition.Top);
        fullad = new InterstitialAd(fullad_android);
        banner.LoadAd(new AdRequest.Builder().Build());
        banner.Show();
        // Loaded here; an interstitial shows only once, so after fulladd_show Update loads a new
        // one when live play starts again.
        fullad.LoadAd(new AdRequest.Builder().Build());

    }
    public void fulladd_show()
    {
        fullad.Show();
        fullad_shown = true;
    }
    public void adDestroy()
    {
        fullad.Destroy();
        banner.Destroy();
    }

    void Awake()
    {
        // The ads outlive scene loads with this object; Home and the Escape handler call adDestroy
        // before destroying it.
        DontDestroyOnLoad(this.gameObject);

    }

    void Update()
    {
        _scene = SceneManager.GetActiveScene();

        if(_scene.name == "Game Sean")
        {
            hard_script = GameObject.Find("FirstPersonCharacter").GetComponent<HardWare_key>();
            if(hard_script.puse == false && hard_script.win == false && hard_script.over == false)
            {
                banner.Hide();
                if(fullad_shown)
                {
                    fullad_shown = false;
                    fullad.Destroy();
                    fullad = new InterstitialAd(fullad_android);
                    fullad.LoadAd(new AdRequest.Builder().Build());
                }
            }else
            {
                banner.Show();
            }
           
        }
       
    }
}
