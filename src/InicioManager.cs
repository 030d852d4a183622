/*
 * Runs a splash screen that shows the version, then after a delay reveals a progress bar driven by
 * four DataBase flags and loads Lobby once the bar is full.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;

public class InicioManager : MonoBehaviour
{
    public GameObject bar;

    public Text loading, version;
    public Image barImage;

    // Use this for initialization
    private void Start()
    {
        version.text = "LorvoVik Studio " + Application.version + " 2018";
        DataBase.pbl = -1;
    }

    // Update is called once per frame
    private void Update()
    {
        // Each frame starts another delayed StartBar, so the bar keeps refreshing after 4.7 s.
        StartCoroutine(StartBar());
        ChangeScene();
    }

    private IEnumerator StartBar()
    {
        yield return new WaitForSeconds(4.7f);
        bar.SetActive(true);
        StartCoroutine(BarController());
    }

    /// <summary>
    /// Later checks overwrite earlier ones, so the highest true flag decides the fill; with only
    /// the first two true the bar shows 50%.
    /// </summary>
    private IEnumerator BarController()
    {
        if (DataBase.googleLoginIsMade)
        {
            barImage.fillAmount = .25f;
            loading.text = "25%";
        }
        if (DataBase.lastIdentityCallIsMade)
        {
            barImage.fillAmount = .5f;
            loading.text = "50%";
        }
        if (DataBase.waitUntilAPICallIsMade)
        {
            barImage.fillAmount = .75f;
            loading.text = "75%";
        }
        if (DataBase.lastAPICallIsOk)
        {
            barImage.fillAmount = 1;
            loading.text = "100%";
        }

        yield return new WaitForSeconds(.1f);
    }

    private void ChangeScene()
    {
        // Fill reaches 1 only in the final branch.
        if (barImage.fillAmount == 1 && DataBase.lastAPICallIsOk)
        {
            SceneManager.LoadScene("Lobby");
        }
    }
}
