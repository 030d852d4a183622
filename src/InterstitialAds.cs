using UnityEngine;
using UnityEngine.Advertisements;

/// <summary>
/// Anuncio a pantalla completa al final de un nivel, salvo si el jugador compró "sin anuncios".
/// </summary>
public class InterstitialAds : MonoBehaviour
{
    public string gameId;
    public string placementId = "Interstitial";

    void Start()
    {
        Advertisement.Initialize(gameId, false);
    }

    public void ShowIntersitital()
    {
        if (IAPController.m_StoreController != null && IAPController.m_StoreController.products.WithID(IAPController.PRODUCT_NO_ADS).hasReceipt)
            return;
        Advertisement.Show(placementId);
    }
}
