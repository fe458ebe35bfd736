/*
 * Shows a loading screen and then loads the "game" scene. Ads are shown only when the first launch
 * is already recorded and NoAds is unset. In that case Start raises a target value over twelve
 * random 0.5–0.8 s steps. It then shows an interstitial, unless a purchase click set
 * cancelFSBanner first. Otherwise the bar is filled at once, the remove-ads button is hidden and
 * the first launch is recorded.
 */
using UnityEngine;
using System.Collections;
using static AMEvents.Ad;

public class AdAppLoader : MonoBehaviour
{
    public UISprite progress;
    public UILabel loadingLabel;
    public UILabel progressLabel;
    public Transform removeAdsBut;

    private string appFirstLaunch = "FirstLaunchLoad";
    private string appNoAds = "NoAds";

    private float pr;
    private bool cancelFSBanner;


    private IEnumerator Start()
    {
        cancelFSBanner = false;
        loadingLabel.text = Words.loading + "...";
        if (PlayerPrefs.GetInt(appFirstLaunch, 0) != 0 && PlayerPrefs.GetInt(appNoAds, 0) == 0)
        {
            progress.fillAmount = 0;
            StartCoroutine(IELoading());
            for (int i = 0; i < 12; i++)
            {
                yield return new WaitForSeconds(Random.Range(0.5f, 0.8f));
                // Twelve steps of 0.1 push pr to about 1.2. Update eases the bar fill toward that
                // value.
                pr += 0.1f;
            }
            if (!cancelFSBanner)
            {
                          Interstitial.ShowInterstitial();
            }
            yield return new WaitForSeconds(2f);
        }
        else
        {
            progressLabel.text = "100%";
            pr = 1f;
            progress.fillAmount = pr;
            removeAdsBut.localScale = Vector3.zero;
            PlayerPrefs.SetInt(appFirstLaunch, 1);
        }

        Application.LoadLevel("game");
        yield return null;
    }

    private void OnEnable()
    {
        PurchaseClick.buyClick += CancelFSBanner;
    }

    private void OnDisable()
    {
        PurchaseClick.buyClick -= CancelFSBanner;
    }

    private void CancelFSBanner(int id)
    {
        cancelFSBanner = true;
    }

    IEnumerator IELoading()
    {
        int k = 0;

        while(true)
        {
            yield return new WaitForSeconds(0.5f);
            string s = string.Empty;
            // k cycles through 0 to 3, so the label shows zero to three dots in turn, changing
            // every half second.
            if(k > 3)
                k = 0;
            switch(k)
            {
                case 0: s = string.Empty; break;
                case 1: s = "."; break;
                case 2: s = ".."; break;
                case 3: s = "..."; break;
            }
            k++;
            loadingLabel.text = Words.loading + s;
            // Truncates the fill to one decimal place, so 0.4567 becomes 456, then 45.6%.
            progressLabel.text = (((int)(progress.fillAmount * 1000)) / 10.0f).ToString() + "%";
        }
    }

    void Update()
    {
        // With t set to deltaTime, the fill closes about that fraction of the remaining gap each
        // frame, so it eases toward pr rather than jumping.
        progress.fillAmount = Mathf.Lerp(progress.fillAmount, pr, 1f * Time.deltaTime);
    }
}
