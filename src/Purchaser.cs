/*
 * Runs in-app purchasing for five products. On Awake it registers each product with its per-store
 * IDs and starts store initialization, and the callback stores the controller and Apple extension
 * in static fields. While enabled, it takes click, cross-button and internet-status events and
 * turns them into Buy or RestorePurchases, which check connectivity, show the wait window and
 * start a store request. The store answers through ProcessPurchase, OnPurchaseFailed or
 * OnTransactionsRestored, which clear the in-progress flag, grant gold or set the no-ads flag,
 * notify listeners and close the wait window. Buy needs OnInitialized to have run first, because
 * it uses the static controller.
 */
using System;
using UnityEngine;
using UnityEngine.Purchasing;
using System.Collections;

/// Example, in-game store for consumables and non-consumables only. (No subscriptions)
/// This implementation is an example of a store front that implements your own UI.
[AddComponentMenu("Unity IAP/Demo")]
public class Purchaser : MonoBehaviour, IStoreListener
{
    /// <summary>
    /// Set in Awake, so it holds the most recently awakened Purchaser.
    /// </summary>
    public static Purchaser instance;
    public delegate void PurchaseComplete (string idPurchase);//своя функция при покупке
    /// <summary>
    /// Starts with an empty handler, so ProcessPurchase can raise it without a null check.
    /// </summary>
    public static event PurchaseComplete purchaseComplete = delegate{};
    public delegate void PurchaseInProgress (bool isProgress);
    public static event PurchaseInProgress purchaseInProgress = delegate{};

    private ConfigurationBuilder builder;    
	/// <summary>
	/// Null until OnInitialized runs; Buy and ShopTextLabel read it from here.
	/// </summary>
	public static IStoreController m_Controller;                          // The Unity Purchasing system.
	public static IAppleExtensions m_AppleExtensions;

	public static Action<string> buy;
	public static Action restorePurchases;
	public static Action crossPurchase;
	/// <summary>
	/// Index of the "Remove Ads" entry in the parallel product arrays; CrossPurchase buys it and
	/// OnPurchaseFailed checks for it.
	/// </summary>
	int removeAdsID = 3;

    public delegate void Alert();//окно ожидания
    public static event Alert showNoInternet;//алерт отсутствия интернета
    public static event Alert showWait;
    public static event Alert closeWait;

    /// <summary>
    /// Index i in this array, purchaseTypes and every store-ID array describes one product. Awake
    /// loops over this array's length and indexes the others with i, so all of them must keep the
    /// same length and order. ProcessPurchase also matches these names by position 0 to 4.
    /// </summary>
    static readonly string[] purchaseNames = //Your product IDs. They should match the ones you set in the IAP Catalog, preferably copy/paste.
    {
        "25 Gold Coins",
        "50 Gold Coins",
        "100 Gold Coins",
        "Remove Ads",
        "Remove Ads + 100 Gold Coins"
    };

    /// <summary>
    /// The three consumables can be bought again and again; the two non-consumables are the ones a
    /// restore can bring back.
    /// </summary>
    ProductType[] purchaseTypes = new ProductType[]
    {
        ProductType.Consumable,//25 гольда
        ProductType.Consumable,//50 гольда
        ProductType.Consumable,//100 гольда
        ProductType.NonConsumable,//куплен ремув ед
        ProductType.NonConsumable,//100 гольда и ремув ед
    };
    
    //Android
    string[] googleStoreIds = new string[]
    {
        "10gold",
        "25gold",
        "50gold",
        "no_ads",
        "50gold_no_ads"
    };
    //iOS
    string[] iosStoreIds = new string[]
    {
        "mobi.selvonix.PrankGhostDetectormps.gold1",
        "mobi.selvonix.PrankGhostDetectormps.pack3",
        "mobi.selvonix.PrankGhostDetectormps.gold2",
        "mobi.selvonix.PrankGhostDetectormps.pack4",
        "mobi.selvonix.PrankGhostDetectormps.pack5"
    };
    //mac
    string[] macStoreIds = new string[]
    {
        string.Empty,
        string.Empty,
        string.Empty,
        string.Empty,
        string.Empty
    };
    //window
    string[] windowsStoreIds = new string[]
    {
        "com.akademwp.GhostGO.gold10",
        "com.akademwp.GhostGO.gold20",
        "com.akademwp.GhostGO.gold50",
        "com.akademwp.GhostGO.noads",
        "com.akademwp.GhostGO.noadsandgold"
    };
    //amazon
    string[] amazonStoreIds = new string[]
    {
        "com.evdadex.PrankGhostDetector.gold10",
        "com.evdadex.PrankGhostDetector.gold20",
        "com.evdadex.PrankGhostDetector.gold50",
        "com.evdadex.PrankGhostDetector.noads",
        "com.evdadex.PrankGhostDetector.full"
    };

    /// <summary>
    /// A value of 1 means ads are off; Start and CrossUpdate read it with a default of 0.
    /// </summary>
    private static string playerPrefsNoadsKey = "NoAds";
    /// <summary>
    /// Set to 1 only after a successful restore. From then on, ProcessPurchase grants no gold for
    /// the combined pack.
    /// </summary>
    private static string playerPrefsRestorePurchasesKey = "RestorePurchases";
    public static bool isInitialized = false;//инициализация покупок
    /// <summary>
    /// True from RestorePurchases until OnTransactionsRestored runs.
    /// </summary>
    public static bool isRestorePurchases = false;//флаг - пройдены восстановления покупок

	void Awake()
	{
        instance = this;
		StandardPurchasingModule module = StandardPurchasingModule.Instance ();
		module.useFakeStoreUIMode = FakeStoreUIMode.StandardUser;

		builder = ConfigurationBuilder.Instance (module);// В билдере создаются продукты
		builder.Configure<IGooglePlayConfiguration> ().SetPublicKey ("YOUR_GOOGLE_PLAY_PUBLIC_KEY");
		
		// Each product uses its name as the product ID and maps it to one ID per store.
		for(int i = 0; i < purchaseNames.Length; i++)
            builder.AddProduct(purchaseNames[i], purchaseTypes[i], new IDs{
				{ googleStoreIds[i], GooglePlay.Name },
				{ iosStoreIds[i], AppleAppStore.Name },
				{ macStoreIds[i], MacAppStore.Name },
				{ windowsStoreIds[i], WinRT.Name },
				{ amazonStoreIds[i], AmazonApps.Name }
			});
		
		// Runs after the loop, so the builder already holds all five products; the result arrives
		// later in OnInitialized or OnInitializeFailed.
		Initialize ();
	}
	
	void Start()
    {
        // If ads are already bought off, DisableAd turns the banner off again at every launch.
        if(PlayerPrefs.GetInt(playerPrefsNoadsKey, 0) == 0) StartCoroutine(CrossUpdate());// Проверить запросы крестика
        else DisableAd();//реклама уже отключена покупкой
	}

    /// <summary>
    /// Calls EnableCross(false) once a second and stops as soon as the no-ads key turns nonzero,
    /// for example within a second of ProcessPurchase setting it.
    /// </summary>
    IEnumerator CrossUpdate()//обновлять крестик, пока реклама не отключена
    {
        while(true)
        {
            AMEvents.Ad.EnableCross(false);
            yield return new WaitForSeconds(1f);
            if(PlayerPrefs.GetInt(playerPrefsNoadsKey, 0) != 0) break;//реклама отключена покупкой
        }
        yield break;
    }

	public void Initialize () 
	{
        UnityPurchasing.Initialize (this, builder);// Выполнить инициализацию
	}

    void OnEnable()
    {
        AMEvents.Ad.CrossClicked += CrossPurchase;
        InternetChecker.intReach += InternetStatus;
        PurchaseClick.buyClick += Buy;
        RestorePurchasesClick.restoreClick += RestorePurchases;
        AMEvents.Ad.CrossClicked += CrossPurchase;
    }

    void OnDisable()
    {
        AMEvents.Ad.CrossClicked -= CrossPurchase;
        InternetChecker.intReach -= InternetStatus;
        PurchaseClick.buyClick -= Buy;
        RestorePurchasesClick.restoreClick -= RestorePurchases;
        AMEvents.Ad.CrossClicked -= CrossPurchase;
    }

    /// <summary>
    /// Starts false and changes only through intReach events; Buy needs both this field and
    /// InternetChecker.internetOn to be true.
    /// </summary>
    bool isInternet;
    void InternetStatus(bool internet)
    {
        isInternet = internet;
    }
	
	// Buy 
    public void Buy(int id)
    {
        // id indexes purchaseNames, so it must be 0 to 4; for example, Buy(3) from CrossPurchase
        // starts "Remove Ads".
        if(InternetChecker.internetOn)
        {
            string pName = purchaseNames[id];
            if(isInternet)
            {
                // The wait window opens before the in-progress check. A second click while a
                // purchase is pending shows the window and returns without a new request.
                ShowWait();
                if(m_PurchaseInProgress)//покупка уже в процессе
                {
                    return;
                }

                m_Controller.InitiatePurchase(m_Controller.products.WithID(pName));
                // ProcessPurchase or OnPurchaseFailed clears this flag; OnDeferred leaves it set,
                // so Buy keeps returning early until one of those two runs.
                m_PurchaseInProgress = true;
                if(purchaseInProgress != null) purchaseInProgress(m_PurchaseInProgress);
            }
            else
            {
                // Reached when internetOn is true but the last intReach event reported no
                // connection.
                CloseWait();
                if(showNoInternet != null) showNoInternet();
            }
        }
        else if(showNoInternet != null) showNoInternet();
    }

    static private void CloseWait()
    {
        if(closeWait != null) closeWait();
    }

    void ShowWait()
    {
        if(showWait != null) showWait();
    }

    // КОЛБЭКИ

    private static bool m_PurchaseInProgress;
    private UnityEngine.UI.Selectable m_InteractableSelectable;
    private bool isShowMessage;

    public void OnInitialized (IStoreController controller, IExtensionProvider extensions)//Вызывается, когда Unity IAP завершает инициализацию.
	{
		// Stored statically so that Buy and ShopTextLabel can use the product list.
		m_Controller = controller;
        m_AppleExtensions = extensions.GetExtension<IAppleExtensions>();// On Apple platforms we need to handle deferred purchases caused by Apple's Ask to Buy feature.
        // For a deferred purchase, the store calls OnDeferred instead of ProcessPurchase.
        m_AppleExtensions.RegisterPurchaseDeferredListener(OnDeferred);
        isInitialized = true;
        Debug.Log("Initialized OK");
    }

    public void OnInitializeFailed (InitializationFailureReason error) //Вызывается, когда инициализация не удается
	{
        isInitialized = false;
        Debug.Log("Billing failed to initialize!");
        // Any other failure reason is only logged by the line above.
        switch (error)
		{
		    case InitializationFailureReason.AppNotKnown:
                Debug.LogError("Is your App correctly uploaded on the relevant publisher console?");
		        break;
		    case InitializationFailureReason.PurchasingUnavailable:
		        Debug.Log("Billing disabled!");
		        break;
		    case InitializationFailureReason.NoProductsAvailable:
		        Debug.Log("No products available for purchase!");
		        break;
		}
	}
    
    public PurchaseProcessingResult ProcessPurchase (PurchaseEventArgs e) //покупки совершены
	{
		Debug.Log("Purchase OK: " + e.purchasedProduct.definition.id);//действия по покупке
		Debug.Log("Receipt received: " + e.purchasedProduct.hasReceipt);
		
		// Cleared before any reward is granted, so listeners learn that the purchase has ended.
		m_PurchaseInProgress = false;//отжал флаг покупки
        if(purchaseInProgress != null) purchaseInProgress(m_PurchaseInProgress);//флаг об окончании

        // This ID is the purchaseNames entry given to AddProduct, which is why the chain below
        // compares against purchaseNames.
        string pName = e.purchasedProduct.definition.id;

        // The gold amounts 25, 50 and 100 come from these branches, not from the store IDs.
        if(pName == purchaseNames[0])//25 гольда
        {
			GameEventManager.SendUpdateGold(25);
        }
        else if(pName == purchaseNames[1])//50 гольда
        {
            GameEventManager.SendUpdateGold(50);
        }
        else if(pName == purchaseNames[2])//100 гольда
        {
			GameEventManager.SendUpdateGold(100);
        }
        else if(pName == purchaseNames[removeAdsID])//ремув ед
        {
            // Setting this key also ends CrossUpdate at its next check.
            PlayerPrefs.SetInt(playerPrefsNoadsKey, 1);
			AMEvents.Ad.Banner.DisableAd();
        }
        else if(pName == purchaseNames[4])//100 гольда и ремув ед
        {
            PlayerPrefs.SetInt(playerPrefsNoadsKey, 1);
            PlayerPrefs.SetInt("FullPack", 1);
            // On a first purchase the restore key is 0, so 100 gold is added. After a successful
            // restore it is 1, and only the flags are set.
            if(PlayerPrefs.GetInt(playerPrefsRestorePurchasesKey, 0) == 0)GameEventManager.SendUpdateGold(100);
			AMEvents.Ad.Banner.DisableAd();
        }

        // Raised for every processed product, including an ID that matches no branch and grants
        // nothing.
        purchaseComplete(e.purchasedProduct.definition.id);//высылаю вызовы

        CloseWait();
        
        // Complete tells the purchasing system that the purchase is handled and should not be
        // delivered again.
        return PurchaseProcessingResult.Complete;//завершить покупку
    }

    public void OnPurchaseFailed (Product item, PurchaseFailureReason r)//продукт не куплен
	{
        Debug.Log("Purchase failed: " + item.definition.id);
        Debug.Log(r);
        // A failed "Remove Ads" purchase shows a mandatory interstitial.
        if(item.definition.id == purchaseNames[removeAdsID]) AMEvents.Ad.Interstitial.ShowMandatoryInterstitial();//эта покупка - отключение рекламы
        
        m_PurchaseInProgress = false;
        if(purchaseInProgress != null) purchaseInProgress(m_PurchaseInProgress);//высылаю вызовы

        CloseWait();
	}

    /////////////////////
    public void CrossPurchase()//быстрый запуск покупки отключения рекламы
    {
        Buy(removeAdsID);
    }

    public static void DisableAd()//выключить всю рекламу без покупки, вызывается если покупка выполнена
    {
        AMEvents.Ad.Banner.DisableAd();
        PlayerPrefs.SetInt(playerPrefsNoadsKey, 1);
    }
    /////////////////////

    private void RestorePurchases()//действия восстановления покупок
    {
        // Checks only isInternet, unlike Buy, which also checks InternetChecker.internetOn.
        if(isInternet)
        {
            isRestorePurchases = true;
            // Needs OnInitialized to have set the extension. Restored non-consumables arrive
            // through ProcessPurchase, and the store then calls OnTransactionsRestored.
            m_AppleExtensions.RestoreTransactions(OnTransactionsRestored);// Fetch the Apple store-specific subsystem, and call Restore.
            ShowWait();
        }
        else
        {
            if(showNoInternet != null) showNoInternet();
        }
    }

    public static void OnTransactionsRestored (bool success)//вызывать при восстановлении покупок
    {
        isRestorePurchases = false;
        Debug.Log("Transactions restored.");
        // On failure the key keeps its old value, so the combined pack can still grant gold.
        if(success)PlayerPrefs.SetInt(playerPrefsRestorePurchasesKey, 1);//была проведена проверка восстановлений
        CloseWait();
    }

    void OnDeferred(Product item)//выполнено ожидание
    {
        Debug.Log("Purchase deferred: " + item.definition.id);
        // Only the wait window closes; the purchase stays in progress until the store reports its
        // outcome.
        CloseWait();
    }
}
