/*
 * Checks for internet access about every two seconds and publishes the result in the static
 * internetOn flag and the intReach event. If the device reports no network, it reports offline
 * straight away. Otherwise it requests pingAddress and counts the device as online if the request
 * ends without an error or downloads any bytes. The first successful check after INTERNET was last
 * seen false starts Purchaser's initialisation.
 */
using System.Collections;
//Проверка связи с интернетом
using UnityEngine;

public class InternetChecker : MonoBehaviour
{
    public delegate void InternetReachability(bool internet);
    public static event InternetReachability intReach;
    private const bool allowCarrierDataNetwork = false;
    private const float waitingTime = 2.0f;
    private float pingStartTime;
    public static bool internetOn;
    /// <summary>
    /// Copied from internetOn at each poll, before that poll's request finishes, so
    /// InternetAvailable compares the new result with the value from the poll before.
    /// </summary>
    public bool INTERNET;
    /// <summary>
    /// The address whose answer tells that the internet is there.
    /// </summary>
    public string pingAddress = "http://www.apple.com/";
    private bool isConnected;
    int time;

    public void Start() 
    {
        time = 0;
        isConnected = false;
        internetOn = false;
        INTERNET = internetOn;
        StartCoroutine(MyUpdate());
    }

    bool InternetPossible() 
    {
        // Both local-area and carrier-data networks count as possible.
        switch(Application.internetReachability) 
        {
            case NetworkReachability.ReachableViaLocalAreaNetwork: return true;
            case NetworkReachability.ReachableViaCarrierDataNetwork: return true;
            default: return false;
        }
    }

	private IEnumerator MyUpdate()
	{
		while(true)
		{
			if(InternetPossible())
            {
                CheckInternetConnection();
            }
            else
            {
                InternetIsNotAvailable();
            }

            INTERNET = internetOn;
                                        
			// Multiplying by Time.timeScale offsets the scaled time WaitForSeconds uses. At scale
			// 0.5 it waits 1 scaled second, which is still 2 real seconds.
			yield return new WaitForSeconds(2f*Time.timeScale);
		}
	}

    void InternetIsNotAvailable()
    {
        internetOn = false;
        if(intReach != null)
        {
            intReach(false);
        }
        Debug.Log("No Internet :(");
    }

    void InternetAvailable()
    {
        internetOn = true;
        if(intReach != null)
        {
            intReach(true);
        }
            Debug.Log("inet on");
        // For example, at start INTERNET and internetOn are both false. The first success sets
        // internetOn true while INTERNET is still false, so Initialize runs. The next poll copies
        // true into INTERNET, and later successes skip the call.
        if(INTERNET != internetOn)
        {
            Purchaser.instance.Initialize();
        }
    }

    public void CheckInternetConnection()
    {
        StartCoroutine(ProcessCheckInternetConnection());
    }

    public IEnumerator ProcessCheckInternetConnection() 
    {
        WWW www = new WWW(pingAddress);

        StartCoroutine(WaitForRequest(www));
        yield return StartCoroutine(WaitForRequest(www));
        if(isConnected) 
        {
            InternetAvailable();
        }
        else 
        {
            InternetIsNotAvailable();
        }
    }

    public IEnumerator WaitForRequest(WWW www) 
    {   
        // isConnected is a shared field, written when the request completes and read by
        // ProcessCheckInternetConnection after its wait.
        yield return www;
        
        // check for errors
        isConnected = (www.error == null || www.bytesDownloaded > 0);
    }
}
