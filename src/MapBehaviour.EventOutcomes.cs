/*
 * Resolves the outcome of a choice made in a map event, clears the event panel, and picks per-map
 * setup values for events. AfterEvent is the click handler of the three option buttons, as its own
 * re-wiring in cases 7 and 9 shows. It strips every listener from those buttons and then, for the
 * outcome number it is given, changes gold, party HP, quest progress or the combat flag and writes
 * the localized result text. Most outcomes leave only the third button visible, wired to
 * CloseMenus(1). The state it changes is static: TurnBehaviour.obtainedGold, InitManager.allies
 * and the DataBase quest and HP tables. CloseEvents resets the panel's UI, and InitFunctEvents
 * turns DataBase.mapID and DataBase.difficulty into the four arguments passed to InitEvents.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public partial class MapBehaviour : MonoBehaviour
{
    /// <summary>
    /// Applies outcome num (0 to 11) of the current event. Outcomes come in groups of three that
    /// share a screen: 0-2, 3-5, 6-8 and 9-11. The groups are shown by the pairs 6/7/8 and 9/10/11
    /// that this method wires back onto the buttons. Any other number only removes the listeners
    /// and changes nothing else.
    /// </summary>
    public void AfterEvent(int num)
    {
        // Each branch below adds its own listeners. Clearing all three buttons first means a click
        // runs only the handler for the new state, not the handlers left over from the choice
        // screen, which call back into AfterEvent.
        eventOptionsBtnFunction[0].onClick.RemoveAllListeners();
        eventOptionsBtnFunction[1].onClick.RemoveAllListeners();
        eventOptionsBtnFunction[2].onClick.RemoveAllListeners();

        

        // Nearly every branch ends the same way: it hides buttons 0 and 1 and makes button 2 close
        // the menu. Only cases 6 and 8 can end by setting combate, and only cases 7 and 9 can
        // leave the choice screen in place.
        switch (num) {

            // Outcome 0 only adds gold. It makes no HP change and no quest check.
            case 0:
                // With buttons 0 and 1 hidden, button 2 is the only way to leave the result
                // screen.
                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);
                // CloseMenus(1) is the exit that every result screen in this method uses.
                eventOptionsBtnFunction[2].onClick.AddListener(() => { CloseMenus(1); });

                // obtainedGold is a static running total on TurnBehaviour, so the gain carries
                // over after this panel closes.
                TurnBehaviour.obtainedGold += 150;

                // Only English and Spanish have their own text. Any other system language falls to
                // default, which repeats the English strings.
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You have sullied the knight's memory by stealing his belongings. You have obtained 150 Gold.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Has mancillado la memoria del caballero robando sus pertenencias. Has obtenido 150 de Oro.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        eventText.text = "You have sullied the knight's memory by stealing his belongings. You have obtained 150 Gold.";
                        eventOptions[2].text = "Continue";
                        break;
                }
                break;

            // Outcome 1 has the same text as outcome 2. It differs only in the quest check on
            // entry 13.
            case 1:
                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);
                eventOptionsBtnFunction[2].onClick.AddListener(() => { CloseMenus(1); });

                // Moves the active quest forward only when entry 13 of questCompleted is exactly
                // 1. Any other value skips the call.
                if (DataBase.questCompleted[13] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You leave his belongings and honor their memory.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Dejas sus pertenencias y honras su memoria.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        eventText.text = "You leave his belongings and honor their memory.";
                        eventOptions[2].text = "Continue";
                        break;
                }
                break;

            // Outcome 2 changes no state. It only shows the text and the close button.
            case 2:
                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);
                eventOptionsBtnFunction[2].onClick.AddListener(() => { CloseMenus(1); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You leave his belongings and honor their memory.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Dejas sus pertenencias y honras su memoria.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        eventText.text = "You leave his belongings and honor their memory.";
                        eventOptions[2].text = "Continue";
                        break;
                }
                break;

            // Outcome 3 always costs each ally 7 HP and always gives 100 gold. It also checks
            // quest entry 14.
            case 3:
                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);
                eventOptionsBtnFunction[2].onClick.AddListener(() => { CloseMenus(1); });

                if (DataBase.questCompleted[14] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }

                // The loop runs over every slot of InitManager.allies. allyPortraitsAnimator must
                // be at least that long, because it is indexed with the same i.
                for (int i = 0; i < InitManager.allies.Length; ++i)
                {
                    // Empty party slots are skipped, so their portraits and HP stay as they were.
                    if(InitManager.allies[i] != null) {
                        // Clearing the controller before assigning allyPortraitsAnimations[0]
                        // makes the animator take the controller afresh each time, even if the
                        // same one is already set.
                        allyPortraitsAnimator[i].runtimeAnimatorController = null;
                        allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[0];

                        // The damage is clamped at 1 HP, so this event can wound an ally but never
                        // bring them to 0. Example: an ally at 5 HP drops to -2 and is then raised
                        // back to 1.
                        InitManager.allies[i].Hp -= 7;
                        if (InitManager.allies[i].Hp < 1)
                        {
                            InitManager.allies[i].Hp = 1;
                        }
                    }
                }
                // Runs once after every ally has been changed, so the map's HP display matches the
                // new values.
                ActuHPAlliesMap();

                TurnBehaviour.obtainedGold += 100;

                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You use all your strength to destroy the brambles. You have hurt yourself but nothing that can not cure getting 100 Gold.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Usas toda tu fuerza para destrozar las zarzas. Te has hecho daño pero nada que no pueda curar obtener 100 de Oro.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        eventText.text = "You use all your strength to destroy the brambles. You have hurt yourself but nothing that can not cure getting 100 Gold.";
                        eventOptions[2].text = "Continue";
                        break;
                }
                break;

            // Outcome 4 always gives 100 gold. The 10 HP loss depends on a roll.
            case 4:
                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);
                eventOptionsBtnFunction[2].onClick.AddListener(() => { CloseMenus(1); });

                // The int overload of Random.Range excludes its maximum, so rn is 0 to 100, which
                // gives 101 possible values.
                int rn = UnityEngine.Random.Range(0, 101);

                // rn from 41 to 100 means damage, 60 of 101 values, or about 59%. From 0 to 40 the
                // party takes none.
                if (rn > 40)
                {
                    for (int i = 0; i < InitManager.allies.Length; ++i)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[0];

                            // The same clamp as outcome 3 applies. Example: 8 HP minus 10 gives
                            // -2, which becomes 1.
                            InitManager.allies[i].Hp -= 10;
                            if (InitManager.allies[i].Hp < 1)
                            {
                                InitManager.allies[i].Hp = 1;
                            }
                        }
                    }
                }
                // Called on both branches. When no damage was dealt it simply redraws the same
                // values.
                ActuHPAlliesMap();

                // The gold is added whatever the roll gave.
                TurnBehaviour.obtainedGold += 100;

                // Testing the same rn again makes the text match the branch that ran above.
                if (rn > 40)
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "Trying to remove the brambles without taking damage, you have become entangled and you have lost 10 health points. You have obtained 100 gold.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Intentando quitar las zarzas sin recibir daño te has enredado y has perdido 10 puntos de vida. Has obtenido 100 de Oro.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            eventText.text = "Trying to remove the brambles without taking damage, you have become entangled and you have lost 10 health points. You have obtained 100 gold.";
                            eventOptions[2].text = "Continue";
                            break;
                    }
                }
                else
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You have removed the brambles slowly without taking damage. You have obtained 100 Gold.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Has quitado las zarzas lentamente sin recibir daño. Has obtenido 100 de Oro.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            eventText.text = "You have removed the brambles slowly without taking damage. You have obtained 100 Gold.";
                            eventOptions[2].text = "Continue";
                            break;
                    }
                }
                break;

            // Outcome 5 only shows text. Gold, HP and quests are left alone.
            case 5:
                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);
                eventOptionsBtnFunction[2].onClick.AddListener(() => { CloseMenus(1); });
                switch (Application.systemLanguage)
                {
                    case SystemLanguage.English:
                        eventText.text = "You think it's not worth trying to remove the brambles, nor gold. You ignore the chest.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "Crees que no vale la pena intentar quitar las zarzas, ni tampoco el oro. Ignoras el cofre.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        eventText.text = "You think it's not worth trying to remove the brambles, nor gold. You ignore the chest.";
                        eventOptions[2].text = "Continue";
                        break;
                }
                break;

            // Outcome 6 does not touch the buttons or texts. It only checks quest entry 16 and
            // sets combate.
            case 6:
                if (DataBase.questCompleted[16] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                // Nothing in this method reads combate. Setting it to true marks that a fight
                // should follow.
                combate = true;
                break;

            case 7:
                // With zero or negative gold the dimmed option gives nothing: the texts and buttons
                // stay in place, and the listeners removed at the top of the method are put back.
                if (TurnBehaviour.obtainedGold > 0) {

                    // Reached only with a positive balance. The result text offers running away as
                    // the only option.
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You have lost all your money but at least you will not face dangerous creatures.";
                            eventOptions[2].text = "Run away";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Has perdido todo tu dinero pero al menos no te enfrentarás a criaturas peligrosas.";
                            eventOptions[2].text = "Huir";
                            break;
                        default:
                            eventText.text = "You have lost all your money but at least you will not face dangerous creatures.";
                            eventOptions[2].text = "Run away";
                            break;
                    }
                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);
                    eventOptionsBtnFunction[2].onClick.AddListener(() => { CloseMenus(1); });

                    // The whole balance is lost, whatever its size. Example: 340 gold becomes 0.
                    TurnBehaviour.obtainedGold = 0;
                }
                else
                {
                    // Puts back the same three handlers the choice screen had, so the player can
                    // pick again. This is the 6/7/8 group.
                    eventOptionsBtnFunction[0].onClick.AddListener(() => AfterEvent(6));
                    eventOptionsBtnFunction[1].onClick.AddListener(() => AfterEvent(7));
                    eventOptionsBtnFunction[2].onClick.AddListener(() => AfterEvent(8));
                }
                break;

            // Outcome 8 is a roll between a fight and escaping freely.
            case 8:
                // rn1 is 0 to 100, because the maximum of Random.Range is excluded.
                int rn1 = UnityEngine.Random.Range(0, 101);

                // rn1 from 51 to 100 starts combat, 50 of 101 values. From 0 to 50 (51 values) the
                // party escapes. A fight is slightly less likely than an escape.
                if (rn1 > 50)
                {
                    // In the combat branch the buttons and texts are left untouched. Only combate
                    // is set.
                    combate = true;
                }
                else
                {
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "While you were fleeing, some stones fall on the road and the monsters are left behind.";
                            eventOptions[2].text = "Run away";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Mientras corrías huyendo, unas piedras caen en el camino y encierran a los monstruos.";
                            eventOptions[2].text = "Huir";
                            break;
                        default:
                            eventText.text = "While you were fleeing, some stones fall on the road and the monsters are left behind.";
                            eventOptions[2].text = "Run away";
                            break;
                    }
                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);
                    eventOptionsBtnFunction[2].onClick.AddListener(() => { CloseMenus(1); });
                }
                break;

            case 9:
                // The payment needs 200 gold or more. With less the texts and buttons stay as they
                // were, and the listeners removed at the top of the method are put back.
                if (TurnBehaviour.obtainedGold >= 200)
                {
                    // Outcome 9 heals every ally present by 15 HP and costs 200 gold.
                    for (int i = 0; i < InitManager.allies.Length; ++i)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            // allyPortraitsAnimations[1] is used when the party is healed. The
                            // damage branches use index 0.
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[1];

                            // Healing is capped at DataBase.maxHP[i], the entry for the same slot
                            // index. Example: 90 HP with a maximum of 100 goes to 105 and is cut
                            // back to 100.
                            InitManager.allies[i].Hp += 15;
                         
                            if (InitManager.allies[i].Hp > DataBase.maxHP[i])
                            {
                                InitManager.allies[i].Hp = DataBase.maxHP[i];
                            }
                        }
                    }
                    ActuHPAlliesMap();

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "You give a bag of Gold to the Wizard and heals you 15 health points.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Entregas una bolsa de Oro al Mago y te cura 15 puntos de vida.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            eventText.text = "You give a bag of Gold to the Wizard and heals you 15 health points.";
                            eventOptions[2].text = "Continue";
                            break;
                    }
                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);
                    eventOptionsBtnFunction[2].onClick.AddListener(() => { CloseMenus(1); });
                    // Gold is deducted only after the party is healed and the text is set. Because
                    // of the >= 200 check above, the balance stays at 0 or more.
                    TurnBehaviour.obtainedGold -= 200;
                }
                else
                {
                    // Puts the 9/10/11 handlers back so the choice screen still works after a
                    // payment that did not go through.
                    eventOptionsBtnFunction[0].onClick.AddListener(() => AfterEvent(9));
                    eventOptionsBtnFunction[1].onClick.AddListener(() => AfterEvent(10));
                    eventOptionsBtnFunction[2].onClick.AddListener(() => AfterEvent(11));
                }
                break;

            // Outcome 10 is a free heal that succeeds only on a low roll.
            case 10:
                // rn2 is 0 to 100, because the maximum of Random.Range is excluded.
                int rn2 = UnityEngine.Random.Range(0, 101);    

                // Only rn2 from 0 to 24 succeeds, 25 of 101 values or about 25%. The other rolls
                // take the refusal branch below.
                if (rn2 < 25)
                {
                    for (int i = 0; i < InitManager.allies.Length; ++i)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            allyPortraitsAnimator[i].runtimeAnimatorController = null;
                            allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[1];

                            // The heal is 10 HP with the same maxHP cap as outcome 9. Example: 95
                            // HP with a maximum of 100 goes to 105 and is cut back to 100.
                            InitManager.allies[i].Hp += 10;
                            if (InitManager.allies[i].Hp > DataBase.maxHP[i])
                            {
                                InitManager.allies[i].Hp = DataBase.maxHP[i];
                            }
                        }
                    }
                    ActuHPAlliesMap();

                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "It seems that your pleadings had an effect. The Wizard's prayers cure you 10 health points.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "Parece que tus suplicas surgen efecto. Las plegarias del Mago te curan 10 puntos de vida.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            eventText.text = "It seems that your pleadings had an effect. The Wizard's prayers cure you 10 health points.";
                            eventOptions[2].text = "Continue";
                            break;
                    }
                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);
                    eventOptionsBtnFunction[2].onClick.AddListener(() => { CloseMenus(1); });
                }
                else
                {
                    // A refusal changes no HP or gold. It only shows the text and the close
                    // button.
                    switch (Application.systemLanguage)
                    {
                        case SystemLanguage.English:
                            eventText.text = "As soon as the Wizard sees you begging, he starts laughing and turns away from you.";
                            eventOptions[2].text = "Continue";
                            break;
                        case SystemLanguage.Spanish:
                            eventText.text = "En cuanto el Mago te ve suplicando, empieza a reír y se da la vuelta alejándose de ti.";
                            eventOptions[2].text = "Continuar";
                            break;
                        default:
                            eventText.text = "As soon as the Wizard sees you begging, he starts laughing and turns away from you.";
                            eventOptions[2].text = "Continue";
                            break;
                    }
                    eventButtons[0].SetActive(false);
                    eventButtons[1].SetActive(false);
                    eventOptionsBtnFunction[2].onClick.AddListener(() => { CloseMenus(1); });
                }
                break;

            // Outcome 11 shows its text and close button first, then checks quest entry 15.
            case 11:
                switch (Application.systemLanguage) {
                    case SystemLanguage.English:
                        eventText.text = "It does not seem that you need the faith of his prayers. You decide to ignore the Wizard and continue your march.";
                        eventOptions[2].text = "Continue";
                        break;
                    case SystemLanguage.Spanish:
                        eventText.text = "No parece que necesites la fe de sus plegarias. Decides ignorar al Mago y continuar tu marcha.";
                        eventOptions[2].text = "Continuar";
                        break;
                    default:
                        eventText.text = "It does not seem that you need the faith of his prayers. You decide to ignore the Wizard and continue your march.";
                        eventOptions[2].text = "Continue";
                        break;
                }
                eventButtons[0].SetActive(false);
                eventButtons[1].SetActive(false);
                eventOptionsBtnFunction[2].onClick.AddListener(() => { CloseMenus(1); });

                // As in outcomes 1, 3 and 6, the quest moves forward only when the entry is
                // exactly 1, and it always moves DataBase.questActiveNum.
                if (DataBase.questCompleted[15] == 1)
                {
                    scriptQuestBehaviour.ContinueQuest(DataBase.questActiveNum);
                }
                break;

            default:
                break;
        }
    }

    /// <summary>
    /// Hides the event panel and resets its visible parts, so the next event starts from a blank
    /// image, title and text.
    /// </summary>
    private void CloseEvents() {
        // Clearing eventFlag marks that no event is open.
        eventFlag = false;

        // Every object in EventGameObjects is hidden, whatever its index.
        for (int i = 0; i < EventGameObjects.Length; ++i)
        {
            EventGameObjects[i].SetActive(false);
        }
        // Clearing the controller stops any animation left on the obtained-item background.
        ObtainedItemBGAnimator.runtimeAnimatorController = null;
        // The image is given the transparente sprite instead of being left on the previous event's
        // picture.
        eventImage.sprite = transparente;
        eventTitle.text = string.Empty;
        eventText.text = string.Empty;
        eventBG.SetActive(false);
        ObtainedItemGameObjectBG.SetActive(false);

        // White with alpha 0 hides the obtained-item image without deactivating it. It is fetched
        // with GetComponent<Image>, so the object must carry an Image component.
        ObtainedItemGameObject.GetComponent<Image>().color = new Color(1, 1, 1, 0);
    }

    /// <summary>
    /// Picks the four InitEvents arguments for the current map and difficulty. Maps 1 to 5 and 7
    /// use (2,2,1,1), or (3,2,2,2) on Difícil. Maps 6 and 8 use (3,2,1,2), or (4,2,2,2). Maps 9 to
    /// 15 use (4,3,2,2), or (5,3,2,2). Maps 16 to 19 use (4,3,2,2), or (5,3,2,3). Map 20 uses
    /// (5,4,2,2), or (6,4,3,3).
    /// </summary>
    public void InitFunctEvents()
    {
        // A mapID outside 1 to 20 reaches default, and InitEvents is not called at all.
        switch (DataBase.mapID)
        {
            case 1:
                // difficulty is matched as an exact string, accents and case included. A value
                // other than the three listed calls nothing.
                switch (DataBase.difficulty)
                {
                    // On every map, Fácil and Normal pass exactly the same arguments. Only Difícil
                    // differs.
                    case "Fácil":
                        InitEvents(2, 2, 1, 1);
                        break;
                    case "Normal":
                        InitEvents(2, 2, 1, 1);
                        break;
                    // On Difícil the first argument is always one higher than on the other two
                    // difficulties. The other arguments stay the same or rise by one.
                    case "Difícil":
                        InitEvents(3, 2, 2, 2);
                        break;
                }
                break;

            case 2:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        InitEvents(2, 2, 1, 1);
                        break;
                    case "Normal":
                        InitEvents(2, 2, 1, 1);
                        break;
                    case "Difícil":
                        InitEvents(3, 2, 2, 2);
                        break;
                }
                break;

            case 3:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        InitEvents(2, 2, 1, 1);
                        break;
                    case "Normal":
                        InitEvents(2, 2, 1, 1);
                        break;
                    case "Difícil":
                        InitEvents(3, 2, 2, 2);
                        break;
                }
                break;

            case 4:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        InitEvents(2, 2, 1, 1);
                        break;
                    case "Normal":
                        InitEvents(2, 2, 1, 1);
                        break;
                    case "Difícil":
                        InitEvents(3, 2, 2, 2);
                        break;
                }
                break;

            case 5:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        InitEvents(2, 2, 1, 1);
                        break;
                    case "Normal":
                        InitEvents(2, 2, 1, 1);
                        break;
                    case "Difícil":
                        InitEvents(3, 2, 2, 2);
                        break;
                }
                break;

            // Map 6 is the first whose first two arguments on the lower difficulties rise to
            // (3,2).
            case 6:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        InitEvents(3, 2, 1, 2);
                        break;
                    case "Normal":
                        InitEvents(3, 2, 1, 2);
                        break;
                    case "Difícil":
                        InitEvents(4, 2, 2, 2);
                        break;
                }
                break;

            case 7:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        InitEvents(2, 2, 1, 1);
                        break;
                    case "Normal":
                        InitEvents(2, 2, 1, 1);
                        break;
                    case "Difícil":
                        InitEvents(3, 2, 2, 2);
                        break;
                }
                break;

            case 8:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        InitEvents(3, 2, 1, 2);
                        break;
                    case "Normal":
                        InitEvents(3, 2, 1, 2);
                        break;
                    case "Difícil":
                        InitEvents(4, 2, 2, 2);
                        break;
                }
                break;

            // From map 9 the second argument goes from 2 to 3. Maps 9 to 15 all use the same
            // values.
            case 9:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        InitEvents(4, 3, 2, 2);
                        break;
                    case "Normal":
                        InitEvents(4, 3, 2, 2);
                        break;
                    case "Difícil":
                        InitEvents(5, 3, 2, 2);
                        break;
                }
                break;

            case 10:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        InitEvents(4, 3, 2, 2);
                        break;
                    case "Normal":
                        InitEvents(4, 3, 2, 2);
                        break;
                    case "Difícil":
                        InitEvents(5, 3, 2, 2);
                        break;
                }
                break;

            case 11:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        InitEvents(4, 3, 2, 2);
                        break;
                    case "Normal":
                        InitEvents(4, 3, 2, 2);
                        break;
                    case "Difícil":
                        InitEvents(5, 3, 2, 2);
                        break;
                }
                break;

            case 12:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        InitEvents(4, 3, 2, 2);
                        break;
                    case "Normal":
                        InitEvents(4, 3, 2, 2);
                        break;
                    case "Difícil":
                        InitEvents(5, 3, 2, 2);
                        break;
                }
                break;

            case 13:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        InitEvents(4, 3, 2, 2);
                        break;
                    case "Normal":
                        InitEvents(4, 3, 2, 2);
                        break;
                    case "Difícil":
                        InitEvents(5, 3, 2, 2);
                        break;
                }
                break;

            case 14:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        InitEvents(4, 3, 2, 2);
                        break;
                    case "Normal":
                        InitEvents(4, 3, 2, 2);
                        break;
                    case "Difícil":
                        InitEvents(5, 3, 2, 2);
                        break;
                }
                break;

            case 15:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        InitEvents(4, 3, 2, 2);
                        break;
                    case "Normal":
                        InitEvents(4, 3, 2, 2);
                        break;
                    case "Difícil":
                        InitEvents(5, 3, 2, 2);
                        break;
                }
                break;

            // Maps 16 to 19 keep the values of maps 9 to 15 on the lower difficulties.
            case 16:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        InitEvents(4, 3, 2, 2);
                        break;
                    case "Normal":
                        InitEvents(4, 3, 2, 2);
                        break;
                    case "Difícil":
                        // On these maps Difícil also raises the fourth argument, from 2 to 3.
                        InitEvents(5, 3, 2, 3);
                        break;
                }
                break;

            case 17:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        InitEvents(4, 3, 2, 2);
                        break;
                    case "Normal":
                        InitEvents(4, 3, 2, 2);
                        break;
                    case "Difícil":
                        InitEvents(5, 3, 2, 3);
                        break;
                }
                break;

            case 18:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        InitEvents(4, 3, 2, 2);
                        break;
                    case "Normal":
                        InitEvents(4, 3, 2, 2);
                        break;
                    case "Difícil":
                        InitEvents(5, 3, 2, 3);
                        break;
                }
                break;

            case 19:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        InitEvents(4, 3, 2, 2);
                        break;
                    case "Normal":
                        InitEvents(4, 3, 2, 2);
                        break;
                    case "Difícil":
                        InitEvents(5, 3, 2, 3);
                        break;
                }
                break;

            // Map 20 has the highest values: the second argument becomes 4, and Difícil raises the
            // first, third and fourth arguments by one.
            case 20:
                switch (DataBase.difficulty)
                {
                    case "Fácil":
                        InitEvents(5, 4, 2, 2);
                        break;
                    case "Normal":
                        InitEvents(5, 4, 2, 2);
                        break;
                    case "Difícil":
                        InitEvents(6, 4, 3, 3);
                        break;
                }
                break;

            default:
                break;
        }
    }
}
