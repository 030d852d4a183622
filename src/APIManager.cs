/*
 * Loads and saves the player's game over HTTP against serverUrl. Start runs LoadPlayer only while
 * DataBase.lastAPICallIsOk is false. LoadPlayer signs in through Social, trades the name for
 * tokens at /identity, then fetches /state/{playerToken}, retrying on failure up to maxRetries
 * times. A fetched state goes through ApplyState into DataBase's arrays and the allies of
 * InitManager.allyRoster. ForcePostOnLobby goes the other way: CurrentState gathers the same
 * values into a SaveState, and PostState sends it as JSON.
 */
using System;
using System.Collections;
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;

/// <summary>
/// Habla con el servidor del juego. En la escena de inicio identifica al jugador (Social), pide su
/// token y su partida guardada y la pone en DataBase y en InitManager.allyRoster, levantando los
/// flags que InicioManager espera. En el lobby guarda la partida (ForcePostOnLobby).
/// </summary>
public class APIManager : MonoBehaviour
{
    /// <summary>
    /// Dirección del servidor del juego; la pone la escena.
    /// </summary>
    public string serverUrl;
    /// <summary>
    /// Number of state requests before giving up. With 3, the third failure ends the coroutine
    /// while lastAPICallIsOk is still false.
    /// </summary>
    public int maxRetries = 3;

    /// <summary>
    /// JsonUtility maps public fields by name, so these field names are the JSON keys the server
    /// receives and returns.
    /// </summary>
    [Serializable]
    public class IdentityCall { public string playerName; }

    [Serializable]
    public class IdentityAnswer { public string identityToken; public string playerToken; }

    [Serializable]
    public class AllyState
    {
        /// <summary>
        /// CurrentState and ApplyState copy these one by one, so a new stat has to be added in both
        /// places.
        /// </summary>
        public int id, level, experience, tier, ascensionLvl, levelSpell1, levelSpell2, levelSpell3;
        public int hp, minDamage, maxDamage, dodge, critical, initiative;
    }

    [Serializable]
    public class SaveState
    {
        /// <summary>
        /// Arrays are written whole, but ApplyState reads back only as many entries as DataBase's
        /// array holds.
        /// </summary>
        public int[] currency, allySlotId, alliesEquiped, levelCompleted, questCompleted, questInt;
        public int allyLeader, questActiveNum;
        public bool muteSFX, muteBGM;
        public string playerName;
        public AllyState[] allies;
    }

    void Start()
    {
        // Solo la primera vez (escena de inicio): luego la partida ya está cargada.
        if (!DataBase.lastAPICallIsOk)
            StartCoroutine(LoadPlayer());
    }

    private IEnumerator LoadPlayer()
    {
        // googleLoginIsMade is read right after Authenticate returns, so loading goes on only if
        // the callback has set it by that point.
        Social.localUser.Authenticate(success =>
        {
            if (success)
            {
                DataBase.playerName = Social.localUser.userName;
                DataBase.googleLoginIsMade = true;
            }
        });
        if (!DataBase.googleLoginIsMade)
            yield break;
        yield return null;

        // Token de identidad del jugador.
        UnityWebRequest identity = UnityWebRequest.Post(serverUrl + "/identity", JsonUtility.ToJson(new IdentityCall { playerName = DataBase.playerName }), "application/json");
        yield return identity.SendWebRequest();
        // A failed identity call ends loading without a retry, leaving lastIdentityCallIsMade
        // false.
        if (identity.result != UnityWebRequest.Result.Success)
            yield break;
        // playerToken becomes the key of every later /state URL, for both loading and saving.
        IdentityAnswer answer = JsonUtility.FromJson<IdentityAnswer>(identity.downloadHandler.text);
        DataBase.identityToken = answer.identityToken;
        DataBase.playerToken = answer.playerToken;
        DataBase.lastIdentityCallIsMade = true;
        yield return null;

        // Partida guardada; un jugador nuevo no tiene (404) y empieza con los valores del juego.
        DataBase.getApiRetries = 0;
        while (true)
        {
            UnityWebRequest state = UnityWebRequest.Get(serverUrl + "/state/" + DataBase.playerToken);
            yield return state.SendWebRequest();
            // A 404 counts as done: a player with no saved state keeps the game's start values,
            // and only a successful body is applied.
            if (state.result == UnityWebRequest.Result.Success || state.responseCode == 404)
            {
                DataBase.waitUntilAPICallIsMade = true;
                if (state.result == UnityWebRequest.Result.Success)
                    ApplyState(JsonUtility.FromJson<SaveState>(state.downloadHandler.text));
                // Set after ApplyState has copied the values; Start checks this flag and skips
                // loading once it is true.
                DataBase.lastAPICallIsOk = true;
                yield break;
            }
            DataBase.getApiRetries++;
            if (DataBase.getApiRetries >= maxRetries)
                yield break;
            yield return new WaitForSeconds(1f);
        }
    }

    /// <summary>
    /// Si el servidor contesta. Sin conexión los menús del lobby no se abren.
    /// </summary>
    public bool IsThereInternetConnection()
    {
        // The frame is held until the ping completes; the result is true only on a successful
        // response.
        UnityWebRequest ping = UnityWebRequest.Get(serverUrl + "/ping");
        UnityWebRequestAsyncOperation op = ping.SendWebRequest();
        while (!op.isDone) { }
        return ping.result == UnityWebRequest.Result.Success;
    }

    /// <summary>
    /// Guardo el DataBase en el servidor.
    /// </summary>
    public void ForcePostOnLobby()
    {
        // The state is serialized at once, so changes made to DataBase while the post is under way
        // are not sent.
        StartCoroutine(PostState(JsonUtility.ToJson(CurrentState())));
    }

    private IEnumerator PostState(string json)
    {
        UnityWebRequest post = UnityWebRequest.Post(serverUrl + "/state/" + DataBase.playerToken, json, "application/json");
        yield return post.SendWebRequest();
    }

    private static SaveState CurrentState()
    {
        // The arrays go in by reference; ForcePostOnLobby serializes them straight away.
        return new SaveState
        {
            currency = DataBase.currency, allySlotId = DataBase.allySlotId, alliesEquiped = DataBase.alliesEquiped,
            levelCompleted = DataBase.levelCompleted, questCompleted = DataBase.questCompleted, questInt = DataBase.questInt,
            allyLeader = DataBase.allyLeader, questActiveNum = DataBase.questActiveNum,
            muteSFX = DataBase.muteSFX, muteBGM = DataBase.muteBGM, playerName = DataBase.playerName,
            allies = InitManager.allyRoster.Select(a => new AllyState
            {
                id = a.Id, level = a.Level, experience = a.Experience, tier = a.Tier, ascensionLvl = a.AscensionLvl,
                levelSpell1 = a.LevelSpell1, levelSpell2 = a.LevelSpell2, levelSpell3 = a.LevelSpell3,
                hp = a.Hp, minDamage = a.MinDamage, maxDamage = a.MaxDamage, dodge = a.Dodge, critical = a.Critical, initiative = a.Initiative
            }).ToArray()
        };
    }

    private static void ApplyState(SaveState s)
    {
        // Copies the shorter length: a saved array of 5 into a DataBase array of 8 fills entries 0
        // to 4 and leaves 5 to 7 as they were.
        Array.Copy(s.currency, DataBase.currency, Math.Min(s.currency.Length, DataBase.currency.Length));
        Array.Copy(s.allySlotId, DataBase.allySlotId, Math.Min(s.allySlotId.Length, DataBase.allySlotId.Length));
        Array.Copy(s.alliesEquiped, DataBase.alliesEquiped, Math.Min(s.alliesEquiped.Length, DataBase.alliesEquiped.Length));
        Array.Copy(s.levelCompleted, DataBase.levelCompleted, Math.Min(s.levelCompleted.Length, DataBase.levelCompleted.Length));
        Array.Copy(s.questCompleted, DataBase.questCompleted, Math.Min(s.questCompleted.Length, DataBase.questCompleted.Length));
        Array.Copy(s.questInt, DataBase.questInt, Math.Min(s.questInt.Length, DataBase.questInt.Length));
        // playerName is saved but not read back here, so the name from sign-in stays.
        DataBase.allyLeader = s.allyLeader;
        DataBase.questActiveNum = s.questActiveNum;
        DataBase.muteSFX = s.muteSFX;
        DataBase.muteBGM = s.muteBGM;
        foreach (AllyState a in s.allies)
        {
            // Saved allies whose id is not in the roster are skipped, and roster allies missing
            // from the save keep their current values.
            Ally ally = InitManager.allyRoster.Where(p => p.Id == a.id).FirstOrDefault();
            if (ally == null)
                continue;
            ally.Level = a.level; ally.Experience = a.experience; ally.Tier = a.tier; ally.AscensionLvl = a.ascensionLvl;
            ally.LevelSpell1 = a.levelSpell1; ally.LevelSpell2 = a.levelSpell2; ally.LevelSpell3 = a.levelSpell3;
            ally.Hp = a.hp; ally.MinDamage = a.minDamage; ally.MaxDamage = a.maxDamage;
            ally.Dodge = a.dodge; ally.Critical = a.critical; ally.Initiative = a.initiative;
        }
    }
}
