/*
 * Displays asset bundle download status on a loading screen. While enabled it subscribes to
 * AssetBundlesLoadManager's static progress, speed and time events, and it unsubscribes on
 * disable. Each progress value drives both the percent label and the fill bar. Speed and time
 * arrive as ready-made strings.
 */
using UnityEngine;

public class AssetBundleAppLoader : MonoBehaviour
{
    public UI2DSprite progress;
    public UILabel loadingLabel;
    public UILabel progressLabel;
    public UILabel speedLabel;
    public UILabel timeLabel;

    void Start()
    {
        loadingLabel.text = Words.loading + "...";
        // Resets both progress displays to zero before the first event arrives.
        ShowProgressPercent(0f);
        ShowProgressLine(0f);
    }

    void OnEnable()
    {
        AssetBundlesLoadManager.loadingProgress += ShowProgressPercent;
        AssetBundlesLoadManager.loadingProgress += ShowProgressLine;
        AssetBundlesLoadManager.loadingSpeed += ShowSpeed;
        AssetBundlesLoadManager.loadingTime += ShowTime;
    }

    void OnDisable()
    {
        AssetBundlesLoadManager.loadingProgress -= ShowProgressPercent;
        AssetBundlesLoadManager.loadingProgress -= ShowProgressLine;
        AssetBundlesLoadManager.loadingSpeed -= ShowSpeed;
        AssetBundlesLoadManager.loadingTime -= ShowTime;
    }

    private void ShowProgressPercent(float p)
    {
        // Truncates rather than rounds, so 0.999 shows 99%.
        progressLabel.text = ((int)(p * 100)).ToString() + "%";
    }

    private void ShowProgressLine(float p)
    {
        progress.fillAmount = p;
    }

    private void ShowSpeed(string speed)
    {
        speedLabel.text = speed;
    }

    private void ShowTime(string time)
    {
        timeLabel.text = time;
    }
}
