/*
 * A button whose click raises the buy-upgrade-for-gold event, and nothing else.
 */
using UnityEngine;

public class BuyUpgradeForGoldBut : MonoBehaviour
{

    void OnClick()
    {
        GameEventManager.SendBuyUpgradeForGold();
    }

}
