/*
 * Shows one store product's localized price in the attached label, refreshed every frame while
 * online and purchasing is initialized.
 */
using UnityEngine;

public class ShopTextLabel : MonoBehaviour
{
    public int id;//номер метки
    UILabel label;

    void Start()
    {
        label = GetComponent<UILabel>();
    }

    void Update()
    {
        // When either check fails, the label keeps whatever text it had before.
        if(InternetChecker.internetOn && Purchaser.m_Controller != null)
        {
            // id picks a product by its position in the controller's list, so it must be below
            // that list's length.
            label.text = Purchaser.m_Controller.products.all[id].metadata.localizedPriceString;
        }
    }
}
