/*
 * Drives the options menu: it shows the signed-in player's name, opens and closes the credits
 * panel, opens links, and toggles music and sound-effect muting. The mute state lives in the
 * static DataBase.muteBGM and DataBase.muteSFX flags, and spriteAudio[0] is the muted icon while
 * spriteAudio[1] is the unmuted one.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using System.Numerics;
using UnityEngine.SocialPlatforms;
public class MenuOpcionesManager : MonoBehaviour
{
    [SerializeField] public GameObject m_Creditos;
    public Image bgmImg;
    public Image sfxImg;
    public Sprite[] spriteAudio;
    [SerializeField] public AudioSource bgm;
    public Text username;

    void Start()
    {
        // Prefixes the local user's name from Social.localUser with "#".
        username.text = "#"+Social.localUser.userName;
        // Applies saved mute flags on start. Only the muted case is handled here, so the unmuted
        // look comes from the scene setup.
        if (DataBase.muteBGM == true)
        {
            bgmImg.sprite = spriteAudio[0];
            bgm.mute = true;
            bgm.Stop();
        }
        if (DataBase.muteSFX == true)
        {
            sfxImg.sprite = spriteAudio[0];
        }

    }

    void Update()
    {

    }

    public void OpenCredits()
    {
        m_Creditos.SetActive(true);
    }
    public void CloseCredits()
    {
        m_Creditos.SetActive(false);

    }

    /// <summary>
    /// Flips muteBGM. Muting also stops the music source, and unmuting restarts it with Play.
    /// </summary>
    public void MuteBgm()
    {
        if (DataBase.muteBGM == false)
        {
            DataBase.muteBGM = true;
            bgmImg.sprite = spriteAudio[0];
            bgm.mute = true;
            bgm.Stop();

        }
        else if (DataBase.muteBGM == true)
        {
            DataBase.muteBGM = false;
            bgmImg.sprite = spriteAudio[1];
            bgm.mute = false;
            bgm.Play();
        }

    }

    /// <summary>
    /// Only flips the muteSFX flag and swaps its icon; no audio source is touched here.
    /// </summary>
    public void MuteSfx()
    {
        if (DataBase.muteSFX == false)
        {
            DataBase.muteSFX = true;
            sfxImg.sprite = spriteAudio[0];
        }
        else if (DataBase.muteSFX == true)
        {
            DataBase.muteSFX = false;
            sfxImg.sprite = spriteAudio[1];
        }

    }

    /// <summary>
    /// Passes the given url unchanged to Application.OpenURL.
    /// </summary>
    public void URLRedirect(string url)
    {
        Application.OpenURL(url);
    }

 

}
