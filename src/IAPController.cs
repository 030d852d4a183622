using UnityEngine;
using UnityEngine.Purchasing;

/// <summary>
/// Tienda de la app: inicializa la compra de "sin anuncios" y guarda su controlador, que
/// ButtonsManager consulta para mostrar la marca de anuncios quitados.
/// </summary>
public class IAPController : MonoBehaviour, IStoreListener
{
    public static IStoreController m_StoreController;
    public static string PRODUCT_NO_ADS = "no_ads";

    void Start()
    {
        if (m_StoreController == null)
        {
            ConfigurationBuilder builder = ConfigurationBuilder.Instance(StandardPurchasingModule.Instance());
            builder.AddProduct(PRODUCT_NO_ADS, ProductType.NonConsumable);
            UnityPurchasing.Initialize(this, builder);
        }
    }

    public void OnInitialized(IStoreController controller, IExtensionProvider extensions)
    {
        m_StoreController = controller;
    }

    public void OnInitializeFailed(InitializationFailureReason error)
    {
    }
}
