using UnityEngine;
using System;
using System.Collections;
using UnityEngine.SceneManagement;

public class AssetBundlesLoadManager : MonoBehaviour
{
    public delegate void LoadingProgress(float progress);
    public static event LoadingProgress loadingProgress;

    public delegate void LoadingSpeed(string speed);
    public static event LoadingSpeed loadingSpeed;

    public delegate void LoadingTime(string time);
    public static event LoadingTime loadingTime;

    [Header("Тестовый режим (очистка кэша при каждом запуске):")]
    public bool test;

    [Header("Загрузка из StreamingAssets:")]
    public bool isLoadingStreamingAssets;

    /// <summary>
    /// WWW контроллер.
    /// </summary>
    private WWW www;

    /// <summary>
    /// Название первой загружаемой сцены.
    /// </summary>
    [Header("Название первой загружаемой сцены:")]
    public string nameScene = "level";

    /// <summary>
    /// Адрес расположения AssetBundles на сервере.
    /// </summary>
    [Header("Папка приложения на сервере:")]
    public string url = String.Empty; //path to AssetBundles

    /// <summary>
    /// Версия Asset бандлов.
    /// </summary>
    int version = 1;

    /// <summary>
    /// Divisor in the speed and time estimates; at 1 it leaves them unchanged.
    /// </summary>
    int countAllPackages = 1;

    /// <summary>
    /// Размер AssetBundles на данной платформе (в мегабайтах).
    /// </summary>
    int size = 10;
    
    /// <summary>
    /// Таймер загрузки.
    /// </summary>
    float timeLoad = 0.01f;

    void Start()
    {
        // In test mode the cache is emptied before any request, so the package is fetched again
        // instead of read from cache.
        CleaningCach();
        StartCoroutine(DownloadAndCache());
    }

    /// <summary>
    /// Загружает пакет (или берёт его из кэша) и открывает первую сцену.
    /// </summary>
    IEnumerator DownloadAndCache()
    {
        // The size must be known before the speed and time estimates start.
        yield return StartCoroutine(GetSizeAssetBundles());

        // Both loop forever and stop only when this object is disabled or destroyed.
        StartCoroutine(LoadingState());
        StartCoroutine(TimerLoaded());

        // A failed request is retried at once, with no delay or limit; the fixed version lets a
        // cached copy be reused.
        while (true) {
            if (isLoadingStreamingAssets)
                www = WWW.LoadFromCacheOrDownload(Utility.GetFixStreamingAssetsPath() + Application.streamingAssetsPath + "/AssetBundles/" + Utility.GetPlatformName() +"/package",version);
            else
                www = WWW.LoadFromCacheOrDownload(url+"AssetBundles/" + Utility.GetPlatformName() + "/package", version);

            yield return www;

            if(www.error == null) {
                LoadScene();
                break;
            }
        }
    }

    /// <summary>
    /// Возвращает размер AssetBundles на текущей платформе.
    /// </summary>
    /// <returns>Размер в мегабайтах</returns>
    IEnumerator GetSizeAssetBundles()
    {
        while (true) {
            if (isLoadingStreamingAssets) {
                www = new WWW(Utility.GetFixStreamingAssetsPath() + Application.streamingAssetsPath + "/AssetBundles/" + Utility.GetPlatformName() + "/size.txt");
                yield return www;
            } else {
                www = new WWW(url + "AssetBundles/" + Utility.GetPlatformName() + "/size.txt");
                yield return www;
            }

            if (www.error == null) {
                // size.txt holds a byte count; integer division gives whole megabytes, so 25400000
                // becomes 25 and anything under 1000000 becomes 0. Non-numeric text keeps the default.
                int bytes;
                if (int.TryParse(www.text, out bytes))
                    size = bytes/1000000;
                break;
            }
        }
        Debug.Log("Size AssetBundles: " + size + "MB");
    }

    /// <summary>
    /// Тестовый метод: очистка кэша при каждом запуске.
    /// </summary>
    void CleaningCach()
    {
        if (test)
            Caching.CleanCache();
    }

    IEnumerator LoadingState()
    {
        while (true) {
            // Reports whichever request www holds at the moment, once per frame.
            if(www != null) {
                if(loadingProgress != null) loadingProgress(www.progress);
                CalcLoadingSpeed(www.progress);
                CalcLoadingTime(www.progress);
            }
           yield return null;
        }
    }

    void LoadScene()
    {
        SceneManager.LoadScene(nameScene,LoadSceneMode.Single);
    }

    /// <summary>
    /// Таймер времени загрузки.
    /// </summary>
    IEnumerator TimerLoaded()
    {
        while (true) {
            // Incremented before each one-second wait, so it reads 1.01 at once and about n + 1.01
            // after n seconds; the 0.01 start keeps the first division non-zero.
            timeLoad ++;
            yield return new WaitForSeconds(1);
        }
    }

    void CalcLoadingSpeed(float progress)
    {
        // Rate = size × progress / timeLoad in MB/s. Size 10, progress 0.6, timeLoad 3 gives "2
        // MB/s"; progress 0.2, timeLoad 4 gives 0.5, shown as "500 KB/s".
        if(Math.Round(size * progress / (countAllPackages * timeLoad),1) > 1) {
            if (loadingSpeed != null)
                loadingSpeed(Math.Round(size * progress / (countAllPackages * timeLoad),1)+" MB/s");
        } else {
            if (loadingSpeed != null)
                loadingSpeed(Math.Round(1000 * size * progress / (countAllPackages * timeLoad),1)+" KB/s");
        }
    }

    void CalcLoadingTime(float progress)
    {
        // Megabytes left divided by the MB/s rate gives seconds left. Size 10, progress 0.5,
        // timeLoad 5 gives 5 MB at 1 MB/s, so "00:05".
        float count = (1-progress/countAllPackages)*size;
        int minute = (int)Math.Round(count / (size*progress/(countAllPackages*timeLoad)),0)/60;
        int second = (int)Math.Round(count / (size*progress/(countAllPackages*timeLoad)),0)%60;
        if (minute < 0) minute = 0;
        if (second < 0) second = 0;
        // D2 pads each part to two digits: 65 seconds shows "01:05".
        if (loadingTime != null)
            loadingTime(string.Format("{0:D2}:{1:D2}", minute, second));
    }
}
