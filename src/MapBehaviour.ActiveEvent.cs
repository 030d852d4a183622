/*
 * Resolves what happens when the player steps onto map slot num. The slot's code in eventSlotsId
 * picks one of four handlers: a fight (1), a random item drop (2), a trap (3) or a choice event
 * (4). Each handler resets the code to 0, so the slot does nothing on a later call. The four
 * handlers are written out once for each DataBase.difficulty value and differ mainly in item
 * indices, the ascend base and trap damage. Drops and traps write straight into shared DataBase
 * counters and InitManager.allies, while the choice event fills the event panel and binds its
 * three buttons to AfterEvent with codes 0 to 11. After the slot handler, a separate check raises
 * the boss flags when btnMap equals bossSlot.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Linq;
using System;
using UnityEngine.Events;

public partial class MapBehaviour : MonoBehaviour
{
    /// <summary>
    /// The slot handlers are a chain of independent if blocks, not else-ifs. Only one of them runs
    /// because each handler sets eventSlotsId[num] to 0 before the next test is reached. num must
    /// be a valid index into both eventSlotsId and animatorSlots. The boss test at the end of each
    /// case does not look at the slot code, so it can set its flags in the same call as any slot
    /// handler.
    /// </summary>
    private void ActiveEvent(int num)
    {
        // Picks the kind of drop in the item handler, and chooses between a fight and the choice
        // panel in the event handler. Random.Range with int bounds leaves out the upper bound, so
        // Range(0, 101) gives the 101 values 0 to 100 with equal chance.
        int randomEvent;
        // A second roll from 0 to 100 that is reused for several choices: pendant or crown, fixed
        // or random experience item, the ascend tier, and which of the four choice events is
        // shown.
        int randomForestK;
        // Used only inside the experience band when randomForestK is below 40, to choose between
        // the two fixed experience items of the current difficulty.
        int randomUnknownMage;
        // A currency id from 43 to 54 for the random experience item. Subtracting 37 maps it to
        // expItems slots 6 to 17.
        int randomExp;
        // Base currency id for ascend items: 22 or 23 on Fácil, 24 on Normal and 25 on Difícil. A
        // tier offset of 0, 5, 10 or 15 is added to it.
        int randomAscend;
        // Starts at 0 because the tier chain further down can leave it unassigned. Every test
        // there is strict on both sides, so a randomForestK of exactly 20, 40, 60 or 80 matches
        // none of them and keeps this 0.
        int randomSpecial = 0;

        // The strings are compared exactly, accents included. A difficulty value other than these
        // three matches no case, so the call changes nothing and eventSlotsId[num] keeps its code.
        switch (DataBase.difficulty)
        {
            #region E+ NORMAL + EXPERT

            // Fácil data: trash items 2 and 3, fixed experience items 55 and 56, an ascend base of
            // 22 or 23, trap damage of 1 to 5, and sound 4 when the choice panel opens.
            case "Fácil":

                #region Easy, Mid, Hard, Special Items
                // Slot code 1, a plain fight. This block only plays sound 2 and raises combate. It
                // clears the code first, which stops every later block in this case from matching
                // the same slot.
                if (eventSlotsId[num] == 1)
                {     
                    // ControlSfx gets the slot and a sound kind. In this method 0 goes with drops,
                    // 1 with traps, 2 with fights, 3 with the boss and 4 with the Fácil choice
                    // panel.
                    ControlSfx(num, 2);
                    eventSlotsId[num] = 0;
                    combate = true;
                }
                // Slot code 2, a free item. The popup is emptied first (sprite, both texts, both
                // animators and the flag) so nothing from the previous drop shows through. Then a
                // band of randomEvent picks the item kind: 61 to 100 gives a trash item, 21 to 60
                // an experience item and 0 to 20 an ascend item. That is 40, 40 and 21 of the 101
                // possible rolls.
                if (eventSlotsId[num] == 2)
                {
                    // Setting the controller to null before assigning it makes Unity bind the
                    // animator again. The slot animation then starts from its beginning even if
                    // eventAnimations[1] was already assigned.
                    animatorSlots[num].runtimeAnimatorController = null;
                    animatorSlots[num].runtimeAnimatorController = eventAnimations[1];
                    ObtainedItemAnimator.runtimeAnimatorController = null;
                    ObtainedItemBGAnimator.runtimeAnimatorController = null;
                    // obtainedItemFlag stays false while the popup is rebuilt. It goes back to
                    // true only after a branch below has filled the popup.
                    obtainedItemFlag = false;
                    ObtainedItem.sprite = transparente;
                    ObtainedItemText.text = string.Empty;
                    ObtainedItemDescriptionText.text = string.Empty;

                    randomEvent = UnityEngine.Random.Range(0, 101);
                    randomForestK = UnityEngine.Random.Range(0, 101);
                    randomUnknownMage = UnityEngine.Random.Range(0, 101);
                    // Range(22, 24) leaves out 24, so on Fácil the ascend base is 22 or 23 with
                    // equal chance. Normal and Difícil use one fixed base instead.
                    randomAscend = UnityEngine.Random.Range(22, 24);
                    // This roll is stored on DataBase rather than in a local, so its value
                    // outlives the call. Every branch below compares it with DataBase.extraLoot: a
                    // roll above extraLoot adds 1 item, and any roll at or below it adds 2. With
                    // extraLoot 10, the 11 rolls from 0 to 10 give a double drop, about 11
                    // percent.
                    DataBase.randomExtraLoot = UnityEngine.Random.Range(0, 101);

                    // The drop sound plays before the branch is chosen, so every code 2 slot plays
                    // it whatever item comes out.
                    ControlSfx(num, 0);

                    // Trash band, rolls 61 to 100. The item is counted only in
                    // DataBase.trashItems, not in DataBase.currency.
                    if (randomEvent > 60)
                    {
                        // randomForestK from 26 to 100 (75 of 101 rolls) gives the pendant at
                        // trashItems[2]. Rolls from 0 to 25 give the crown at trashItems[3].
                        if (randomForestK > 25)
                        {
                            if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                DataBase.trashItems[2] += 1;
                            else
                                DataBase.trashItems[2] += 2;                           
                            // The sprite comes from goldItems at the same index as the trashItems
                            // counter just raised, so the two arrays must keep the same order.
                            ObtainedItem.sprite = goldItems[2];

                            // Traduccion gets the label, then the English text, then the Spanish
                            // text. The same call shape is used for every popup label in this
                            // method.
                            Traduccion(ObtainedItemText, "Silver Treasure Pendant", "Colgante Plateado");
                            Traduccion(ObtainedItemDescriptionText, "Gold item", "Objeto dorado");

                            // The popup animators get their controllers only after sprite and
                            // texts are set. The two popup GameObjects are activated last.
                            ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                            ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;

                            obtainedItemFlag = true;
                            ObtainedItemGameObject.SetActive(true);
                            ObtainedItemGameObjectBG.SetActive(true);
                        }
                        else
                        {
                            // Crown path: the same rule of 1 or 2 items, applied to trashItems[3].
                            if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                DataBase.trashItems[3] += 1;
                            else
                                DataBase.trashItems[3] += 2;                           
                            // goldItems[3] pairs with trashItems[3], the same index relation as
                            // the pendant.
                            ObtainedItem.sprite = goldItems[3];

                            Traduccion(ObtainedItemText, "Silver Treasure Crown", "Corona Plateada ");
                            Traduccion(ObtainedItemDescriptionText, "Gold item", "Objeto dorado");

                            ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                            ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;

                            obtainedItemFlag = true;
                            ObtainedItemGameObject.SetActive(true);
                            ObtainedItemGameObjectBG.SetActive(true);
                        }
                    }
                    else if (randomEvent <= 60 && randomEvent > 20)
                    {
                        if (randomForestK < 40)
                        {
                            // randomUnknownMage from 26 to 100 picks currency 55 with expItems[0].
                            // A roll from 0 to 25 picks currency 56 with expItems[1]. Each fixed
                            // item is counted twice, in DataBase.currency under its roster id and
                            // in DataBase.expItems, and both counters rise by the same 1 or 2.
                            if (randomUnknownMage > 25)
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[55] += 1;
                                    DataBase.expItems[0] += 1;
                                }
                                else
                                {
                                    DataBase.currency[55] += 2;
                                    DataBase.expItems[0] += 2;
                                }                               
                                // The expItems sprite array on this class uses the same indices as
                                // DataBase.expItems, so slot 0 shows the item just counted.
                                ObtainedItem.sprite = expItems[0];

                                // Name and description come from the roster entry whose Id equals
                                // the currency id, so an entry with Id 55 has to exist for these
                                // fields to be read. The lookup runs four times, once for each
                                // text passed.
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 55).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 55).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 55).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 55).FirstOrDefault().Descripcion);

                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;

                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                            else
                            {
                                // The lower randomUnknownMage rolls, 26 of 101, land here. The
                                // pairing follows the same rule: currency id minus 55 gives the
                                // expItems slot.
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[56] += 1;
                                    DataBase.expItems[1] += 1;
                                }
                                else
                                {
                                    DataBase.currency[56] += 2;
                                    DataBase.expItems[1] += 2;
                                }                               
                                ObtainedItem.sprite = expItems[1];

                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 56).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 56).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 56).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 56).FirstOrDefault().Descripcion);

                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;

                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                        }
                        else
                        {
                            // Range(43, 55) gives the twelve ids 43 to 54. The same number indexes
                            // DataBase.currency directly, and minus 37 it indexes
                            // DataBase.expItems and the sprite array. A roll of 43 raises
                            // currency[43] and expItems[6]; a roll of 54 raises currency[54] and
                            // expItems[17].
                            randomExp = UnityEngine.Random.Range(43, 55);

                            if (DataBase.randomExtraLoot > DataBase.extraLoot)
                            {
                                DataBase.currency[randomExp] += 1;
                                DataBase.expItems[randomExp - 37] += 1;
                            }
                            else
                            {
                                DataBase.currency[randomExp] += 2;
                                DataBase.expItems[randomExp - 37] += 2;
                            }                           
                            ObtainedItem.sprite = expItems[randomExp - 37];

                            // The lookup uses the rolled id, so the roster needs entries for all
                            // twelve ids from 43 to 54.
                            Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Nombre);
                            Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Descripcion);

                            ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                            ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;

                            obtainedItemFlag = true;
                            ObtainedItemGameObject.SetActive(true);
                            ObtainedItemGameObjectBG.SetActive(true);                           
                        }
                    }
                    else if (randomEvent <= 20)
                    {
                        if (randomForestK > 80)
                            randomSpecial = 0;
                        else if (randomForestK < 80 && randomForestK > 60)
                            randomSpecial = 5;
                        else if (randomForestK < 60 && randomForestK > 40)
                            randomSpecial = 10;
                        else if (randomForestK < 40 && randomForestK > 20)
                            randomSpecial = 15;
                        else if (randomForestK < 20)
                            randomSpecial = 20;

                        // For offsets 0 to 15, the currency id is randomAscend plus the offset,
                        // and the ascendItems index is that id minus 22. On Fácil, base 23 with
                        // offset 15 raises currency[38] and ascendItems[16], and base 22 with
                        // offset 0 raises currency[22] and ascendItems[0]. Fácil can therefore
                        // reach ascendItems 0, 1, 5, 6, 10, 11, 15 and 16.
                        if (randomSpecial != 20)
                        {
                            if (DataBase.randomExtraLoot > DataBase.extraLoot)
                            {
                                DataBase.currency[randomAscend + randomSpecial] += 1;
                                DataBase.ascendItems[randomAscend + randomSpecial - 22] += 1;
                            }
                            else
                            {
                                DataBase.currency[randomAscend + randomSpecial] += 2;
                                DataBase.ascendItems[randomAscend + randomSpecial - 22] += 2;
                            }                            
                            // The sprite uses the same index as DataBase.ascendItems, so the
                            // sprite array and the counters must share their order.
                            ObtainedItem.sprite = ascendItems[randomAscend + randomSpecial - 22];

                            ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                            ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;

                            // The roster lookup uses the summed id, the same one that indexes
                            // DataBase.currency.
                            Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + randomSpecial).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomAscend + randomSpecial).FirstOrDefault().Nombre);
                            Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + randomSpecial).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomAscend + randomSpecial).FirstOrDefault().Descripcion);
                        }
                        else
                        {
                            // Offset 20 does not use the base. Every difficulty gives currency[42]
                            // and ascendItems[20] here, which still fits the rule of id minus 22
                            // (42 - 22 = 20).
                            if (DataBase.randomExtraLoot > DataBase.extraLoot)
                            {
                                DataBase.currency[42] += 1;
                                DataBase.ascendItems[20] += 1;
                            }
                            else
                            {
                                DataBase.currency[42] += 2;
                                DataBase.ascendItems[20] += 2;
                            }
                            ObtainedItem.sprite = ascendItems[20];

                            ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                            ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;

                            Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Nombre);
                            Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Descripcion);
                        }                        

                        // Both inner branches fill the popup in the same way, so the flag and the
                        // popup objects are set once after them.
                        obtainedItemFlag = true;
                        ObtainedItemGameObject.SetActive(true);
                        ObtainedItemGameObjectBG.SetActive(true);
                    }

                    // Clearing the code here stops the trap and event blocks below from matching
                    // in this call, and stops the slot from dropping again later.
                    eventSlotsId[num] = 0;
                }
                #endregion

                #region Trap Events
                // Slot code 3, a trap. One roll from 0 to 100 is made for the whole party, not one
                // per ally, so either every ally present is hit or none is. The party is hit when
                // the roll is above DataBase.avoidTrap. With avoidTrap 30, the rolls 31 to 100 (70
                // of 101) hit.
                if (eventSlotsId[num] == 3)
                {
                    // Sound kind 1 plays before the avoid roll, so it is heard whether or not the
                    // trap is dodged.
                    ControlSfx(num, 1);

                    // Kept on DataBase like the loot roll, so the value is still there after the
                    // call.
                    DataBase.randomAvoidTrap = UnityEngine.Random.Range(0, 101);

                    // Four ally slots are checked. A null entry in InitManager.allies is skipped,
                    // and allyPortraitsAnimator needs an entry for each of the four indices.
                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            if (DataBase.randomAvoidTrap > DataBase.avoidTrap)
                            {
                                // The hit animation restarts on the portrait of every ally that
                                // takes damage. Clearing the controller to null first forces the
                                // rebind.
                                allyPortraitsAnimator[i].runtimeAnimatorController = null;
                                allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[0];

                                // When lessDmgTrap is above 0, the rolled damage is multiplied by
                                // lessDmgTrap and divided by 100, so lessDmgTrap works as the
                                // percentage of damage taken. On Fácil the roll is 1 to 5, so with
                                // lessDmgTrap 50 and a roll of 4 the ally loses 2 HP. A value of 0
                                // or less uses the raw roll.
                                if (DataBase.lessDmgTrap > 0)
                                {
                                    // Range(1, 6) gives 1 to 5. The unary plus in front of the
                                    // roll does not change its value.
                                    InitManager.allies[i].Hp -= +UnityEngine.Random.Range(1, 6) * DataBase.lessDmgTrap / 100;

                                    // A trap never kills. A result below 1 is set to 1.
                                    if (InitManager.allies[i].Hp < 1)
                                    {
                                        InitManager.allies[i].Hp = 1;
                                    }
                                }
                                else
                                {
                                    // Raw Fácil damage of 1 to 5. An ally at 3 Hp who rolls 5
                                    // drops to -2, and the check below then lifts it to 1.
                                    InitManager.allies[i].Hp -= UnityEngine.Random.Range(1, 6);

                                    if (InitManager.allies[i].Hp < 1)
                                    {
                                        InitManager.allies[i].Hp = 1;
                                    }
                                }
                            }
                        }
                    }

                    // Called once, after the loop, when every ally's Hp has its final value for
                    // this trap.
                    ActuHPAlliesMap();

                    // Trap slots switch to eventAnimations[0], while drop and choice slots use
                    // eventAnimations[1].
                    animatorSlots[num].runtimeAnimatorController = null;
                    animatorSlots[num].runtimeAnimatorController = eventAnimations[0];
                    eventSlotsId[num] = 0;
                }
                #endregion

                #region Fixed Events- Knight + Chest + Ambush + Mage

                // Slot code 4, a choice event. A roll first decides whether the slot becomes a
                // fight instead. Otherwise one of four events fills the event panel and its three
                // option buttons are bound to AfterEvent.
                if (eventSlotsId[num] == 4)
                {
                    animatorSlots[num].runtimeAnimatorController = null;
                    animatorSlots[num].runtimeAnimatorController = eventAnimations[1];

                    // The popup background animator is cleared here and gets its controller back
                    // only on the panel path, so on the fight path it stays empty.
                    ObtainedItemBGAnimator.runtimeAnimatorController = null;

                    // eventFlag stays false unless the panel is actually opened below.
                    eventFlag = false;

                    randomEvent = UnityEngine.Random.Range(0, 101);
                    randomForestK = UnityEngine.Random.Range(0, 101);

                    // The fight threshold starts at 80: noCombatAfterEvent raises it and
                    // combatAfterEvent lowers it. With both at 0, the rolls 81 to 100 (20 of 101)
                    // become a fight, and with noCombatAfterEvent 10 only 91 to 100 do. A
                    // threshold of 100 or more rules the fight out, and one below 0 makes it
                    // certain.
                    if (randomEvent > 80 + DataBase.noCombatAfterEvent - DataBase.combatAfterEvent)
                    {
                        ControlSfx(num, 2);
                        // Combat replaces the panel, so the code is cleared inside this branch
                        // too. The clear after the whole branch repeats it.
                        eventSlotsId[num] = 0;
                        combate = true;
                    }
                    else
                    {
                        // Only the Fácil case plays sound 4 when the panel opens. Normal and
                        // Difícil open it without a sound call.
                        ControlSfx(num, 4);

                        // eventFlag is set before the panel objects are shown and stays true for
                        // the rest of this call.
                        eventFlag = true;

                        eventBGAnimator.runtimeAnimatorController = eventBGAnimation;
                        ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;

                        // The popup background object is shown together with the event panel, so
                        // the two appear at once.
                        eventBG.SetActive(true);
                        ObtainedItemGameObjectBG.SetActive(true);

                        // Listeners added at runtime by an earlier event are removed first.
                        // Without this, one click would call AfterEvent for both the old event and
                        // the new one.
                        eventOptionsBtnFunction[0].onClick.RemoveAllListeners();
                        eventOptionsBtnFunction[1].onClick.RemoveAllListeners();
                        eventOptionsBtnFunction[2].onClick.RemoveAllListeners();

                        // randomForestK chooses the event: 76 to 100 gives the knight, 51 to 75
                        // the chest, 26 to 50 the ambush and 0 to 25 the mage. That is 25, 25, 25
                        // and 26 of the 101 rolls. The ranges cover every value, so exactly one
                        // event is always chosen.
                        if (randomForestK > 75)
                        {
                            eventImage.sprite = eventSprites[0];
                            // AfterEvent gets the event number times 3 plus the button index: the
                            // knight uses 0 to 2, the chest 3 to 5, the ambush 6 to 8 and the mage
                            // 9 to 11. Each lambda captures a literal, so the code it passes does
                            // not depend on any variable that changes later.
                            eventOptionsBtnFunction[0].onClick.AddListener(() => AfterEvent(0));
                            eventOptionsBtnFunction[1].onClick.AddListener(() => AfterEvent(1));
                            eventOptionsBtnFunction[2].onClick.AddListener(() => AfterEvent(2));

                            // English and Spanish have their own texts, and every other system
                            // language falls back to the English ones.
                            switch (Application.systemLanguage)
                            {
                                case SystemLanguage.English:
                                    eventTitle.text = "Forgotten Knight";
                                    eventText.text = "You found a dead knight with a few coins in his hand ... Will you remove the little fortune that remains to the memory of the forgotten knight or " +
                                        "will you honor his memory leaving him alone?";
                                    eventOptions[0].text = "You steal his money and you dishonor his memory. (+150 Gold)";
                                    eventOptions[1].text = "You leave his belongings and bury his remains.";
                                    eventOptions[2].text = "You run away.";
                                    break;
                                case SystemLanguage.Spanish:
                                    eventTitle.text = "Caballero Olvidado";
                                    eventText.text = "Encuentras un caballero muerto con unas pocas monedas en su mano... ¿Serás capaz de quitar la poca fortuna que le queda al recuerdo del caballero olvidado u" +
                                        " honrarás su memoría dejándole en paz?";
                                    eventOptions[0].text = "Robas su dinero y deshonras su memoria. (+150 Oro)";
                                    eventOptions[1].text = "Dejas sus pertenencias y entierras sus restos.";
                                    eventOptions[2].text = "Huyes.";
                                    break;
                                default:
                                    eventTitle.text = "Forgotten Knight";
                                    eventText.text = "You found a dead knight with a few coins in his hand ... Will you remove the little fortune that remains to the memory of the forgotten knight or will you honor his memory leaving him alone?";
                                    eventOptions[0].text = "You steal his money and you dishonor his memory. (+150 Gold)";
                                    eventOptions[1].text = "You leave his belongings and bury his remains.";
                                    eventOptions[2].text = "You run away.";
                                    break;
                            }
                        }
                        else if (randomForestK > 50 && randomForestK <= 75)
                        {
                            // The chest uses eventSprites[3] while the ambush uses [1] and the
                            // mage [2], so the sprite index does not follow the order of the event
                            // checks.
                            eventImage.sprite = eventSprites[3];
                            eventOptionsBtnFunction[0].onClick.AddListener(() => AfterEvent(3));
                            eventOptionsBtnFunction[1].onClick.AddListener(() => AfterEvent(4));
                            eventOptionsBtnFunction[2].onClick.AddListener(() => AfterEvent(5));

                            switch (Application.systemLanguage)
                            {
                                case SystemLanguage.English:
                                    eventTitle.text = "Thorny Chest";
                                    eventText.text = "You find a chest among brambles. Will you be reckless enough to open it?";
                                    eventOptions[0].text = "You remove all brambles by force. (-7 HP) (+100 Gold)";
                                    eventOptions[1].text = "You try to remove the brambles without hurting yourself. (60% prob. -10 HP) (+100 Gold)";
                                    eventOptions[2].text = "You ignore the chest.";
                                    break;
                                case SystemLanguage.Spanish:
                                    eventTitle.text = "Cofre Espinoso";
                                    eventText.text = "Te encuentras un cofre entre zarzas. ¿Serás lo suficientemente imprudente como para abrirlo?";
                                    eventOptions[0].text = "Quitas todas las zarzas a la fuerza. (-7 PV)(+100 Oro)";
                                    eventOptions[1].text = "Intentas quitar las zarzas sin hacerte daño. (60% prob. -10 PV)(+100 Oro)";
                                    eventOptions[2].text = "Ignoras el cofre.";
                                    break;
                                default:
                                    eventTitle.text = "Thorny Chest";
                                    eventText.text = "You find a chest among brambles. Will you be reckless enough to open it?";
                                    eventOptions[0].text = "You remove all brambles by force. (-7 HP) (+100 Gold)";
                                    eventOptions[1].text = "You try to remove the brambles without hurting yourself. (60% prob. -10 HP) (+100 Gold)";
                                    eventOptions[2].text = "You ignore the chest.";
                                    break;
                            }
                        }
                        else if (randomForestK > 25 && randomForestK <= 50)
                        {
                            eventImage.sprite = eventSprites[1];
                            eventOptionsBtnFunction[0].onClick.AddListener(() => AfterEvent(6));
                            eventOptionsBtnFunction[1].onClick.AddListener(() => AfterEvent(7));
                            eventOptionsBtnFunction[2].onClick.AddListener(() => AfterEvent(8));

                            switch (Application.systemLanguage)
                            {
                                case SystemLanguage.English:
                                    eventTitle.text = "Ambush";
                                    eventText.text = "Bloodthirsty eyes have been chasing you through the forest to find all your money. Will you run away in terror or will you face them?";
                                    eventOptions[0].text = "You fight!";
                                    // The option to give up your money quotes
                                    // TurnBehaviour.obtainedGold when it is above 0. At 0 or
                                    // below, the amount is left out of the text.
                                    if (TurnBehaviour.obtainedGold <= 0)
                                    {
                                        eventOptions[1].text = "You gave them all of your money and you run away.";
                                    }
                                    else
                                    {
                                        eventOptions[1].text = "You gave them all of your money and you run away. (-" + TurnBehaviour.obtainedGold + " Gold)";
                                    }
                                    eventOptions[2].text = "You try to run away. (50% of running away)";
                                    break;
                                case SystemLanguage.Spanish:
                                    eventTitle.text = "Emboscada";
                                    eventText.text = "Unos ojos sedientos de sangre han estado persiguiéndote por el bosque para dar con todo tu dinero. ¿Huirás despavorido o te enfrentarás a ellos?";
                                    eventOptions[0].text = "¡Luchas!";
                                    if (TurnBehaviour.obtainedGold <= 0)
                                    {
                                        eventOptions[1].text = "Das todo tu dinero y huyes.";
                                    }
                                    else
                                    {
                                        eventOptions[1].text = "Das todo tu dinero y huyes. (-" + TurnBehaviour.obtainedGold + " Oro)";
                                    }
                                    eventOptions[2].text = "Intentas huir. (50% de escapar)";
                                    break;
                                default:
                                    eventTitle.text = "Ambush";
                                    eventText.text = "Bloodthirsty eyes have been chasing you through the forest to find all your money. Will you run away in terror or will you face them?";
                                    eventOptions[0].text = "You fight!";
                                    if (TurnBehaviour.obtainedGold <= 0)
                                    {
                                        eventOptions[1].text = "You gave them all of your money and you run away.";
                                    }
                                    else
                                    {
                                        eventOptions[1].text = "You gave them all of your money and you run away. (-" + TurnBehaviour.obtainedGold + " Gold)";
                                    }
                                    eventOptions[2].text = "You try to run away. (50% of running away)";
                                    break;
                            }

                            // With no gold to hand over, option 1 is marked:
                            // eventButtonsTransparente[1] is activated, and both the button image
                            // and its label drop to half alpha.
                            if (TurnBehaviour.obtainedGold <= 0)
                            {
                                eventButtonsTransparente[1].SetActive(true);
                                eventOptionsBtnFunction[1].GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                                eventOptions[1].color = new Color(1, 1, 1, 0.5f);
                            }
                        }
                        else if (randomForestK <= 25)
                        {
                            eventImage.sprite = eventSprites[2];
                            eventOptionsBtnFunction[0].onClick.AddListener(() => AfterEvent(9));
                            eventOptionsBtnFunction[1].onClick.AddListener(() => AfterEvent(10));
                            eventOptionsBtnFunction[2].onClick.AddListener(() => AfterEvent(11));

                            switch (Application.systemLanguage)
                            {
                                case SystemLanguage.English:
                                    eventTitle.text = "Unknown Mage";
                                    eventText.text = "You met an old friend, the Unknown Mage. He can heal you in exchange for a few coins.";
                                    eventOptions[0].text = "You give him 200 Gold. (Heals 15)";
                                    eventOptions[1].text = "You beg him. (25% prob. of Healing 10)";
                                    eventOptions[2].text = "You ignore him.";
                                    break;
                                case SystemLanguage.Spanish:
                                    eventTitle.text = "Mago Desconocido";
                                    eventText.text = "Te encuentras con un viejo amigo, el Mago Desconocido, capaz de sanarte a cambio de unas pocas monedas.";
                                    eventOptions[0].text = "Le das 200 de Oro. (Cura 15)";
                                    eventOptions[1].text = "Le suplicas. (25% prob. de Cura 10)";
                                    eventOptions[2].text = "Le ignoras.";
                                    break;
                                default:
                                    eventTitle.text = "Unknown Mage";
                                    eventText.text = "You met an old friend, the Unknown Mage. He can heal you in exchange for a few coins.";
                                    eventOptions[0].text = "You give him 200 Gold. (Heals 15)";
                                    eventOptions[1].text = "You beg him. (25% prob. of Healing 10)";
                                    eventOptions[2].text = "You ignore him.";
                                    break;
                            }

                            // The text of option 0 asks for 200 gold. Below 200 gold that option
                            // gets the same half-alpha marking, through
                            // eventButtonsTransparente[0]. ActiveEvent does not undo these
                            // markings when a later event is drawn.
                            if (TurnBehaviour.obtainedGold < 200)
                            {
                                eventButtonsTransparente[0].SetActive(true);
                                eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                                eventOptions[0].color = new Color(1, 1, 1, 0.5f);
                            }
                        }
                    }

                    // Cleared on both the fight path and the panel path, so the slot does not
                    // repeat its event.
                    eventSlotsId[num] = 0;
                }
                #endregion

                #region BOSS
                // Runs after whichever slot handler matched and does not look at eventSlotsId. The
                // boss flags can therefore be set in the same call that also raised combate or
                // opened the panel.
                if (btnMap == bossSlot)
                {
                    ControlSfx(num, 3);
                    bossFinal = true;
                    bossBattle = true;
                }
                #endregion

                break;
            // Same four handlers as Fácil, with Normal data: trash items 7 and 8, fixed experience
            // items 57 and 58, a fixed ascend base of 24, trap damage of 3 to 7, and no sound when
            // the choice panel opens.
            case "Normal":
                #region Easy, Mid, Hard, Special Items(MID)
                // As on Fácil, code 1 is tested first and cleared, so the blocks below skip this
                // slot.
                if (eventSlotsId[num] == 1)
                {
                    ControlSfx(num, 2);
                    eventSlotsId[num] = 0;
                    combate = true;
                }
                if (eventSlotsId[num] == 2)
                {
                    // Restarts the drop animation on the slot, clearing to null first as on Fácil.
                    animatorSlots[num].runtimeAnimatorController = null;
                    animatorSlots[num].runtimeAnimatorController = eventAnimations[1];
                    ObtainedItemAnimator.runtimeAnimatorController = null;
                    ObtainedItemBGAnimator.runtimeAnimatorController = null;
                    ObtainedItem.sprite = transparente;
                    ObtainedItemText.text = string.Empty;
                    ObtainedItemDescriptionText.text = string.Empty;
                    obtainedItemFlag = false;

                    randomEvent = UnityEngine.Random.Range(0, 101);
                    randomForestK = UnityEngine.Random.Range(0, 101);
                    randomUnknownMage = UnityEngine.Random.Range(0, 101);
                    // With one fixed base, Normal's ascend items are currency 24, 29, 34 and 39
                    // (ascendItems 2, 7, 12 and 17), plus the shared currency 42.
                    randomAscend = 24;
                    DataBase.randomExtraLoot = UnityEngine.Random.Range(0, 101);

                    ControlSfx(num, 0);

                    if (randomEvent > 60)
                    {
                        // The pendant goes to trashItems[7] when randomForestK is 26 to 100, and
                        // the crown to trashItems[8] otherwise. Each is shown with the goldItems
                        // sprite of the same index.
                        if (randomForestK > 25)
                        {
                            if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                DataBase.trashItems[7] += 1;
                            else
                                DataBase.trashItems[7] += 2;                            
                            ObtainedItem.sprite = goldItems[7];
                            Traduccion(ObtainedItemText, "Gold Treasure Pendant", "Pendiente de Oro");
                            Traduccion(ObtainedItemDescriptionText, "Gold item", "Objeto de Oro");
                            ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                            ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;

                            obtainedItemFlag = true;
                            ObtainedItemGameObject.SetActive(true);
                            ObtainedItemGameObjectBG.SetActive(true);
                        }
                        else
                        {
                            if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                DataBase.trashItems[8] += 1;
                            else
                                DataBase.trashItems[8] += 2;
                            ObtainedItem.sprite = goldItems[8];
                            Traduccion(ObtainedItemText, "Gold Treasure Crown", "Corona de Oro");
                            Traduccion(ObtainedItemDescriptionText, "Gold item", "Objeto de Oro");
                            ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                            ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;

                            obtainedItemFlag = true;
                            ObtainedItemGameObject.SetActive(true);
                            ObtainedItemGameObjectBG.SetActive(true);
                        }
                    }
                    else if (randomEvent <= 60 && randomEvent > 20)
                    {
                        if (randomForestK < 40)
                        {
                            // Currency 57 pairs with expItems[2] and 58 with expItems[3]. As on
                            // Fácil, the currency id minus 55 gives the expItems slot.
                            if (randomUnknownMage > 25)
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[57] += 1;
                                    DataBase.expItems[2] += 1;
                                }
                                else
                                {
                                    DataBase.currency[57] += 2;
                                    DataBase.expItems[2] += 2;
                                }                               
                                ObtainedItem.sprite = expItems[2];
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 57).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 57).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 57).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 57).FirstOrDefault().Descripcion);
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;

                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                            else
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[58] += 1;
                                    DataBase.expItems[3] += 1;
                                }
                                else
                                {
                                    DataBase.currency[58] += 2;
                                    DataBase.expItems[3] += 2;
                                }                                
                                ObtainedItem.sprite = expItems[3];
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 58).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 58).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 58).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 58).FirstOrDefault().Descripcion);
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;

                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                        }
                        else
                        {
                            // The random experience pool is the same as on Fácil. Only the order
                            // of the two counter updates differs, which leaves the result
                            // unchanged.
                            randomExp = UnityEngine.Random.Range(43, 55);

                            if (DataBase.randomExtraLoot > DataBase.extraLoot)
                            {
                                DataBase.expItems[randomExp - 37] += 1;
                                DataBase.currency[randomExp] += 1;
                            }
                            else
                            {
                                DataBase.expItems[randomExp - 37] += 2;
                                DataBase.currency[randomExp] += 2;
                            }                            
                            ObtainedItem.sprite = expItems[randomExp - 37];
                            Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Nombre);
                            Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Descripcion);
                            ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                            ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;

                            obtainedItemFlag = true;
                            ObtainedItemGameObject.SetActive(true);
                            ObtainedItemGameObjectBG.SetActive(true);
                        }
                    }
                    else if (randomEvent <= 20)
                    {
                        // The tier offsets are the same as on Fácil, and the boundary rolls 20,
                        // 40, 60 and 80 again keep offset 0.
                        if (randomForestK > 80)
                            randomSpecial = 0;
                        else if (randomForestK < 80 && randomForestK > 60)
                            randomSpecial = 5;
                        else if (randomForestK < 60 && randomForestK > 40)
                            randomSpecial = 10;
                        else if (randomForestK < 40 && randomForestK > 20)
                            randomSpecial = 15;
                        else if (randomForestK < 20)
                            randomSpecial = 20;

                        if (randomSpecial != 20)
                        {
                            if (DataBase.randomExtraLoot > DataBase.extraLoot)
                            {
                                // With base 24 and offset 10, this raises currency[34] and
                                // ascendItems[12].
                                DataBase.currency[randomAscend + randomSpecial] += 1;
                                DataBase.ascendItems[randomAscend + randomSpecial - 22] += 1;
                            }
                            else
                            {
                                DataBase.currency[randomAscend + randomSpecial] += 2;
                                DataBase.ascendItems[randomAscend + randomSpecial - 22] += 2;
                            }                            
                            ObtainedItem.sprite = ascendItems[randomAscend + randomSpecial - 22];
                            ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                            ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                            Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + randomSpecial).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomAscend + randomSpecial).FirstOrDefault().Nombre);
                            Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + randomSpecial).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomAscend + randomSpecial).FirstOrDefault().Descripcion);
                        }
                        else
                        {
                            // Offset 20 again gives currency[42] and ascendItems[20] rather than
                            // the base plus 20.
                            if (DataBase.randomExtraLoot > DataBase.extraLoot)
                            {
                                DataBase.currency[42] += 1;
                                DataBase.ascendItems[20] += 1;
                            }
                            else
                            {
                                DataBase.currency[42] += 2;
                                DataBase.ascendItems[20] += 2;
                            }                            
                            ObtainedItem.sprite = ascendItems[20];
                            ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                            ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                            Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Nombre);
                            Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Descripcion);
                        }

                        obtainedItemFlag = true;
                        ObtainedItemGameObject.SetActive(true);
                        ObtainedItemGameObjectBG.SetActive(true);
                    }

                    // Clearing the code keeps the trap and event blocks below from matching this
                    // slot in the same call.
                    eventSlotsId[num] = 0;
                }
                #endregion

                #region Trap Events
                // Trap on Normal: one avoid roll is shared by the whole party, as on Fácil, but
                // the damage range is higher.
                if (eventSlotsId[num] == 3)
                {
                    ControlSfx(num, 1);

                    DataBase.randomAvoidTrap = UnityEngine.Random.Range(0, 101);

                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            if (DataBase.randomAvoidTrap > DataBase.avoidTrap)
                            {
                                allyPortraitsAnimator[i].runtimeAnimatorController = null;
                                allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[0];

                                if (DataBase.lessDmgTrap > 0)
                                {
                                    // Range(3, 8) gives 3 to 7. With lessDmgTrap 50, a roll of 6
                                    // costs 3 HP.
                                    InitManager.allies[i].Hp -= UnityEngine.Random.Range(3, 8) * DataBase.lessDmgTrap / 100;

                                    if (InitManager.allies[i].Hp < 1)
                                    {
                                        InitManager.allies[i].Hp = 1;
                                    }
                                }
                                else
                                {
                                    // Raw Normal damage of 3 to 7. An ally at 5 Hp hit for 7
                                    // reaches -2 and is lifted to 1 by the check below.
                                    InitManager.allies[i].Hp -= UnityEngine.Random.Range(3, 8);

                                    if (InitManager.allies[i].Hp < 1)
                                    {
                                        InitManager.allies[i].Hp = 1;
                                    }
                                }
                            }
                        }
                    }

                    // Called after all four slots are handled, so it sees every Hp change from
                    // this trap.
                    ActuHPAlliesMap();

                    animatorSlots[num].runtimeAnimatorController = null;
                    animatorSlots[num].runtimeAnimatorController = eventAnimations[0];
                    // Cleared last, after the slot animation changes to eventAnimations[0].
                    eventSlotsId[num] = 0;
                }
                #endregion

                #region Fixed Events- Knight + Chest + Ambush + Mage
                // Choice event on Normal: the same fight threshold, events and AfterEvent codes as
                // Fácil. The only difference is that sound 4 does not play when the panel opens.
                if (eventSlotsId[num] == 4)
                {
                    animatorSlots[num].runtimeAnimatorController = null;
                    animatorSlots[num].runtimeAnimatorController = eventAnimations[1];

                    ObtainedItemBGAnimator.runtimeAnimatorController = null;

                    eventFlag = false;

                    randomEvent = UnityEngine.Random.Range(0, 101);
                    randomForestK = UnityEngine.Random.Range(0, 101);

                    // With noCombatAfterEvent 5 and combatAfterEvent 15, the threshold is 70, and
                    // the rolls 71 to 100 (30 of 101) start a fight.
                    if (randomEvent > 80 + DataBase.noCombatAfterEvent - DataBase.combatAfterEvent)
                    {
                        ControlSfx(num, 2);
                        eventSlotsId[num] = 0;
                        combate = true;
                    }
                    else
                    {
                        // No ControlSfx call comes before the panel opens on this path.
                        eventFlag = true;

                        eventBGAnimator.runtimeAnimatorController = eventBGAnimation;
                        ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;

                        eventBG.SetActive(true);
                        ObtainedItemGameObjectBG.SetActive(true);

                        // Clearing first leaves exactly one AfterEvent call on each button after
                        // the listeners below are added.
                        eventOptionsBtnFunction[0].onClick.RemoveAllListeners();
                        eventOptionsBtnFunction[1].onClick.RemoveAllListeners();
                        eventOptionsBtnFunction[2].onClick.RemoveAllListeners();

                        // The same four ranges as on Fácil: knight above 75, chest 51 to 75,
                        // ambush 26 to 50, mage 25 or below.
                        if (randomForestK > 75)
                        {
                            eventImage.sprite = eventSprites[0];
                            eventOptionsBtnFunction[0].onClick.AddListener(() => AfterEvent(0));
                            eventOptionsBtnFunction[1].onClick.AddListener(() => AfterEvent(1));
                            eventOptionsBtnFunction[2].onClick.AddListener(() => AfterEvent(2));

                            switch (Application.systemLanguage)
                            {
                                case SystemLanguage.English:
                                    eventTitle.text = "Forgotten Knight";
                                    eventText.text = "You found a dead knight with a few coins in his hand ... Will you remove the little fortune that remains to the memory of the forgotten knight or " +
                                        "will you honor his memory leaving him alone?";
                                    eventOptions[0].text = "You steal his money and you dishonor his memory. (+150 Gold)";
                                    eventOptions[1].text = "You leave his belongings and bury his remains.";
                                    eventOptions[2].text = "You run away.";
                                    break;
                                case SystemLanguage.Spanish:
                                    eventTitle.text = "Caballero Olvidado";
                                    eventText.text = "Encuentras un caballero muerto con unas pocas monedas en su mano... ¿Serás capaz de quitar la poca fortuna que le queda al recuerdo del caballero olvidado u" +
                                        " honrarás su memoría dejándole en paz?";
                                    eventOptions[0].text = "Robas su dinero y deshonras su memoria. (+150 Oro)";
                                    eventOptions[1].text = "Dejas sus pertenencias y entierras sus restos.";
                                    eventOptions[2].text = "Huyes.";
                                    break;
                                default:
                                    eventTitle.text = "Forgotten Knight";
                                    eventText.text = "You found a dead knight with a few coins in his hand ... Will you remove the little fortune that remains to the memory of the forgotten knight or will you honor his memory leaving him alone?";
                                    eventOptions[0].text = "You steal his money and you dishonor his memory. (+150 Gold)";
                                    eventOptions[1].text = "You leave his belongings and bury his remains.";
                                    eventOptions[2].text = "You run away.";
                                    break;
                            }
                        }
                        else if (randomForestK > 50 && randomForestK <= 75)
                        {
                            eventImage.sprite = eventSprites[3];
                            eventOptionsBtnFunction[0].onClick.AddListener(() => AfterEvent(3));
                            eventOptionsBtnFunction[1].onClick.AddListener(() => AfterEvent(4));
                            eventOptionsBtnFunction[2].onClick.AddListener(() => AfterEvent(5));

                            switch (Application.systemLanguage)
                            {
                                case SystemLanguage.English:
                                    eventTitle.text = "Thorny Chest";
                                    eventText.text = "You find a chest among brambles. Will you be reckless enough to open it?";
                                    eventOptions[0].text = "You remove all brambles by force. (-7 HP) (+100 Gold)";
                                    eventOptions[1].text = "You try to remove the brambles without hurting yourself. (60% prob. -10 HP) (+100 Gold)";
                                    eventOptions[2].text = "You ignore the chest.";
                                    break;
                                case SystemLanguage.Spanish:
                                    eventTitle.text = "Cofre Espinoso";
                                    eventText.text = "Te encuentras un cofre entre zarzas. ¿Serás lo suficientemente imprudente como para abrirlo?";
                                    eventOptions[0].text = "Quitas todas las zarzas a la fuerza. (-7 PV)(+100 Oro)";
                                    eventOptions[1].text = "Intentas quitar las zarzas sin hacerte daño. (60% prob. -10 PV)(+100 Oro)";
                                    eventOptions[2].text = "Ignoras el cofre.";
                                    break;
                                default:
                                    eventTitle.text = "Thorny Chest";
                                    eventText.text = "You find a chest among brambles. Will you be reckless enough to open it?";
                                    eventOptions[0].text = "You remove all brambles by force. (-7 HP) (+100 Gold)";
                                    eventOptions[1].text = "You try to remove the brambles without hurting yourself. (60% prob. -10 HP) (+100 Gold)";
                                    eventOptions[2].text = "You ignore the chest.";
                                    break;
                            }
                        }
                        else if (randomForestK > 25 && randomForestK <= 50)
                        {
                            eventImage.sprite = eventSprites[1];
                            eventOptionsBtnFunction[0].onClick.AddListener(() => AfterEvent(6));
                            eventOptionsBtnFunction[1].onClick.AddListener(() => AfterEvent(7));
                            eventOptionsBtnFunction[2].onClick.AddListener(() => AfterEvent(8));

                            switch (Application.systemLanguage)
                            {
                                case SystemLanguage.English:
                                    eventTitle.text = "Ambush";
                                    eventText.text = "Bloodthirsty eyes have been chasing you through the forest to find all your money. Will you run away in terror or will you face them?";
                                    eventOptions[0].text = "You fight!";
                                    if (TurnBehaviour.obtainedGold <= 0)
                                    {
                                        eventOptions[1].text = "You gave them all of your money and you run away.";
                                    }
                                    else
                                    {
                                        eventOptions[1].text = "You gave them all of your money and you run away. (-" + TurnBehaviour.obtainedGold + " Gold)";
                                    }
                                    eventOptions[2].text = "You try to run away. (50% of running away)";
                                    break;
                                case SystemLanguage.Spanish:
                                    eventTitle.text = "Emboscada";
                                    eventText.text = "Unos ojos sedientos de sangre han estado persiguiéndote por el bosque para dar con todo tu dinero. ¿Huirás despavorido o te enfrentarás a ellos?";
                                    eventOptions[0].text = "¡Luchas!";
                                    if (TurnBehaviour.obtainedGold <= 0)
                                    {
                                        eventOptions[1].text = "Das todo tu dinero y huyes.";
                                    }
                                    else
                                    {
                                        eventOptions[1].text = "Das todo tu dinero y huyes. (-" + TurnBehaviour.obtainedGold + " Oro)";
                                    }
                                    eventOptions[2].text = "Intentas huir. (50% de escapar)";
                                    break;
                                default:
                                    eventTitle.text = "Ambush";
                                    eventText.text = "Bloodthirsty eyes have been chasing you through the forest to find all your money. Will you run away in terror or will you face them?";
                                    eventOptions[0].text = "You fight!";
                                    if (TurnBehaviour.obtainedGold <= 0)
                                    {
                                        eventOptions[1].text = "You gave them all of your money and you run away.";
                                    }
                                    else
                                    {
                                        eventOptions[1].text = "You gave them all of your money and you run away. (-" + TurnBehaviour.obtainedGold + " Gold)";
                                    }
                                    eventOptions[2].text = "You try to run away. (50% of running away)";
                                    break;
                            }

                            // The ambush option to give up gold is marked at half alpha when
                            // obtainedGold is 0 or negative.
                            if (TurnBehaviour.obtainedGold <= 0)
                            {
                                eventButtonsTransparente[1].SetActive(true);
                                eventOptionsBtnFunction[1].GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                                eventOptions[1].color = new Color(1, 1, 1, 0.5f);
                            }
                        }
                        else if (randomForestK <= 25)
                        {
                            eventImage.sprite = eventSprites[2];
                            eventOptionsBtnFunction[0].onClick.AddListener(() => AfterEvent(9));
                            eventOptionsBtnFunction[1].onClick.AddListener(() => AfterEvent(10));
                            eventOptionsBtnFunction[2].onClick.AddListener(() => AfterEvent(11));

                            switch (Application.systemLanguage)
                            {
                                case SystemLanguage.English:
                                    eventTitle.text = "Unknown Mage";
                                    eventText.text = "You met an old friend, the Unknown Mage. He can heal you in exchange for a few coins.";
                                    eventOptions[0].text = "You give him 200 Gold. (Heals 15)";
                                    eventOptions[1].text = "You beg him. (25% prob. of Healing 10)";
                                    eventOptions[2].text = "You ignore him.";
                                    break;
                                case SystemLanguage.Spanish:
                                    eventTitle.text = "Mago Desconocido";
                                    eventText.text = "Te encuentras con un viejo amigo, el Mago Desconocido, capaz de sanarte a cambio de unas pocas monedas.";
                                    eventOptions[0].text = "Le das 200 de Oro. (Cura 15)";
                                    eventOptions[1].text = "Le suplicas. (25% prob. de Cura 10)";
                                    eventOptions[2].text = "Le ignoras.";
                                    break;
                                default:
                                    eventTitle.text = "Unknown Mage";
                                    eventText.text = "You met an old friend, the Unknown Mage. He can heal you in exchange for a few coins.";
                                    eventOptions[0].text = "You give him 200 Gold. (Heals 15)";
                                    eventOptions[1].text = "You beg him. (25% prob. of Healing 10)";
                                    eventOptions[2].text = "You ignore him.";
                                    break;
                            }
                            // The mage's paid option is marked when obtainedGold is under 200.
                            if (TurnBehaviour.obtainedGold < 200)
                            {
                                eventButtonsTransparente[0].SetActive(true);
                                eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                                eventOptions[0].color = new Color(1, 1, 1, 0.5f);
                            }
                        }
                    }

                    eventSlotsId[num] = 0;
                }
                #endregion

                #region BOSS
                // The boss check runs after the slot handlers on Normal too, so it can also apply
                // after a drop, trap or event in the same call.
                if (btnMap == bossSlot)
                {
                    ControlSfx(num, 3);
                    bossFinal = true;
                    bossBattle = true;
                }
                #endregion

                break;
            #endregion 
            // Difícil data: trash items 12 and 13, fixed experience items 59 and 60, a fixed
            // ascend base of 25, and trap damage of 5 to 10. The choice panel opens without sound
            // 4, as on Normal.
            case "Difícil":
                #region Easy, Mid, Hard, Special Items (HARD)
                // Code 1 is handled and cleared before the other tests, as in the other cases.
                if (eventSlotsId[num] == 1)
                {
                    ControlSfx(num, 2);
                    eventSlotsId[num] = 0;
                    combate = true;
                }
                if (eventSlotsId[num] == 2)
                {
                    animatorSlots[num].runtimeAnimatorController = null;
                    animatorSlots[num].runtimeAnimatorController = eventAnimations[1];
                    ObtainedItemAnimator.runtimeAnimatorController = null;
                    ObtainedItemBGAnimator.runtimeAnimatorController = null;
                    ObtainedItem.sprite = transparente;
                    ObtainedItemText.text = string.Empty;
                    ObtainedItemDescriptionText.text = string.Empty;
                    obtainedItemFlag = false;

                    randomEvent = UnityEngine.Random.Range(0, 101);
                    randomForestK = UnityEngine.Random.Range(0, 101);
                    randomUnknownMage = UnityEngine.Random.Range(0, 101);
                    // Ascend items on Difícil are currency 25, 30, 35 and 40 (ascendItems 3, 8, 13
                    // and 18), plus the shared currency 42.
                    randomAscend = 25;
                    DataBase.randomExtraLoot = UnityEngine.Random.Range(0, 101);

                    ControlSfx(num, 0);

                    if (randomEvent > 60)
                    {
                        if (randomForestK > 25)
                        {
                            // Pendant rolls (randomForestK above 25) raise trashItems[12] by 1 or
                            // 2 against extraLoot.
                            if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                DataBase.trashItems[12] += 1;
                            else
                                DataBase.trashItems[12] += 2;
                            ObtainedItem.sprite = goldItems[12];
                            // On this difficulty the trash item's name is written straight into
                            // the text in English, and Traduccion is not called. The description
                            // label keeps the empty text set during the reset above.
                            ObtainedItemText.text = "Diamond Treasure Pendant";
                            ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                            ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;

                            obtainedItemFlag = true;
                            ObtainedItemGameObject.SetActive(true);
                            ObtainedItemGameObjectBG.SetActive(true);
                        }
                        else
                        {
                            if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                DataBase.trashItems[13] += 1;
                            else
                                DataBase.trashItems[13] += 2;
                            // The crown uses goldItems[13], the same index as its trashItems
                            // counter.
                            ObtainedItem.sprite = goldItems[13];
                            ObtainedItemText.text = "Diamond Treasure Crown";
                            ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                            ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;

                            obtainedItemFlag = true;
                            ObtainedItemGameObject.SetActive(true);
                            ObtainedItemGameObjectBG.SetActive(true);
                        }
                    }
                    else if (randomEvent <= 60 && randomEvent > 20)
                    {
                        if (randomForestK < 40)
                        {
                            // Currency 59 with expItems[4] when randomUnknownMage is above 25,
                            // otherwise currency 60 with expItems[5]. Both pairs keep the offset
                            // of 55.
                            if (randomUnknownMage > 25)
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[59] += 1;
                                    DataBase.expItems[4] += 1;
                                }
                                else
                                {
                                    DataBase.currency[59] += 2;
                                    DataBase.expItems[4] += 2;
                                }                                
                                ObtainedItem.sprite = expItems[4];
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 59).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 59).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 59).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 59).FirstOrDefault().Descripcion);
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;

                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                            else
                            {
                                if (DataBase.randomExtraLoot > DataBase.extraLoot)
                                {
                                    DataBase.currency[60] += 1;
                                    DataBase.expItems[5] += 1;
                                }
                                else
                                {
                                    DataBase.currency[60] += 2;
                                    DataBase.expItems[5] += 2;
                                }
                                ObtainedItem.sprite = expItems[5];
                                Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 60).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 60).FirstOrDefault().Nombre);
                                Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 60).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 60).FirstOrDefault().Descripcion);
                                ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                                ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;

                                obtainedItemFlag = true;
                                ObtainedItemGameObject.SetActive(true);
                                ObtainedItemGameObjectBG.SetActive(true);
                            }
                        }
                        else
                        {
                            // The same shared pool of ids 43 to 54 as on the other difficulties,
                            // mapped to expItems 6 to 17.
                            randomExp = UnityEngine.Random.Range(43, 55);

                            if (DataBase.randomExtraLoot > DataBase.extraLoot)
                            {
                                DataBase.expItems[randomExp - 37] += 1;
                                DataBase.currency[randomExp] += 1;
                            }
                            else
                            {
                                DataBase.expItems[randomExp - 37] += 2;
                                DataBase.currency[randomExp] += 2;
                            }                            
                            ObtainedItem.sprite = expItems[randomExp - 37];
                            Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Nombre);
                            Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomExp).FirstOrDefault().Descripcion);
                            ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                            ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;

                            obtainedItemFlag = true;
                            ObtainedItemGameObject.SetActive(true);
                            ObtainedItemGameObjectBG.SetActive(true);
                        }
                    }
                    else if (randomEvent <= 20)
                    {
                        // The same tier chain, so boundary rolls of randomForestK keep the
                        // starting offset of 0.
                        if (randomForestK > 80)
                            randomSpecial = 0;
                        else if (randomForestK < 80 && randomForestK > 60)
                            randomSpecial = 5;
                        else if (randomForestK < 60 && randomForestK > 40)
                            randomSpecial = 10;
                        else if (randomForestK < 40 && randomForestK > 20)
                            randomSpecial = 15;
                        else if (randomForestK < 20)
                            randomSpecial = 20;

                        // With base 25 and offset 15, this raises currency[40] and
                        // ascendItems[18].
                        if (randomSpecial != 20)
                        {
                            if (DataBase.randomExtraLoot > DataBase.extraLoot)
                            {
                                DataBase.currency[randomAscend + randomSpecial] += 1;
                                DataBase.ascendItems[randomAscend + randomSpecial - 22] += 1;
                            }
                            else
                            {
                                DataBase.currency[randomAscend + randomSpecial] += 2;
                                DataBase.ascendItems[randomAscend + randomSpecial - 22] += 2;
                            }                            
                            ObtainedItem.sprite = ascendItems[randomAscend + randomSpecial - 22];
                            ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                            ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                            Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + randomSpecial).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == randomAscend + randomSpecial).FirstOrDefault().Nombre);
                            Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == randomAscend + randomSpecial).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == randomAscend + randomSpecial).FirstOrDefault().Descripcion);
                        }
                        else
                        {
                            // Offset 20 goes to currency[42] and ascendItems[20], the same as on
                            // the other difficulties.
                            if (DataBase.randomExtraLoot > DataBase.extraLoot)
                            {
                                DataBase.currency[42] += 1;
                                DataBase.ascendItems[20] += 1;
                            }
                            else
                            {
                                DataBase.currency[42] += 2;
                                DataBase.ascendItems[20] += 2;
                            }                            
                            ObtainedItem.sprite = ascendItems[20];
                            ObtainedItemAnimator.runtimeAnimatorController = ObtainedItemAnimation;
                            ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;
                            Traduccion(ObtainedItemText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Name, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Nombre);
                            Traduccion(ObtainedItemDescriptionText, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Description, InitManager.currencyRoster.Where(p => p.Id == 42).FirstOrDefault().Descripcion);
                        }

                        obtainedItemFlag = true;
                        ObtainedItemGameObject.SetActive(true);
                        ObtainedItemGameObjectBG.SetActive(true);
                    }

                    // The slot is cleared after the drop, so this call's later blocks and later
                    // visits skip it.
                    eventSlotsId[num] = 0;
                }
                #endregion

                #region Trap Events
                // Trap on Difícil: a shared avoid roll against DataBase.avoidTrap, then 5 to 10
                // damage for each ally present.
                if (eventSlotsId[num] == 3)
                {
                    ControlSfx(num, 1);

                    DataBase.randomAvoidTrap = UnityEngine.Random.Range(0, 101);

                    for (int i = 0; i < 4; i++)
                    {
                        if (InitManager.allies[i] != null)
                        {
                            if (DataBase.randomAvoidTrap > DataBase.avoidTrap)
                            {
                                allyPortraitsAnimator[i].runtimeAnimatorController = null;
                                allyPortraitsAnimator[i].runtimeAnimatorController = allyPortraitsAnimations[0];

                                if (DataBase.lessDmgTrap > 0)
                                {
                                    // Range(5, 11) gives 5 to 10. With lessDmgTrap 20, a roll of
                                    // 10 costs 2 HP.
                                    InitManager.allies[i].Hp -= +UnityEngine.Random.Range(5, 11) * DataBase.lessDmgTrap / 100;

                                    if (InitManager.allies[i].Hp < 1)
                                    {
                                        InitManager.allies[i].Hp = 1;
                                    }
                                }
                                else
                                {
                                    // Raw Difícil damage of 5 to 10. An ally at 8 Hp hit for 10
                                    // reaches -2, and the floor below sets it to 1.
                                    InitManager.allies[i].Hp -= UnityEngine.Random.Range(5, 11);

                                    if (InitManager.allies[i].Hp < 1)
                                    {
                                        InitManager.allies[i].Hp = 1;
                                    }
                                }
                            }
                        }
                    }

                    // Called once after the loop, as in the other cases.
                    ActuHPAlliesMap();

                    animatorSlots[num].runtimeAnimatorController = null;
                    animatorSlots[num].runtimeAnimatorController = eventAnimations[0];
                    eventSlotsId[num] = 0;
                }
                #endregion

                #region Fixed Events- Knight + Chest + Ambush + Mage
                // Choice event on Difícil: the same threshold, events, button codes and gold
                // markings as the other difficulties, and no sound 4 when the panel opens.
                if (eventSlotsId[num] == 4)
                {
                    animatorSlots[num].runtimeAnimatorController = null;
                    animatorSlots[num].runtimeAnimatorController = eventAnimations[1];

                    ObtainedItemBGAnimator.runtimeAnimatorController = null;

                    eventFlag = false;

                    randomEvent = UnityEngine.Random.Range(0, 101);
                    randomForestK = UnityEngine.Random.Range(0, 101);

                    // The same threshold formula: with both modifiers at 0, only rolls of 81 and
                    // above replace the panel with a fight.
                    if (randomEvent > 80 + DataBase.noCombatAfterEvent - DataBase.combatAfterEvent)
                    {
                        ControlSfx(num, 2);
                        eventSlotsId[num] = 0;
                        combate = true;
                    }
                    else
                    {
                        eventFlag = true;

                        eventBGAnimator.runtimeAnimatorController = eventBGAnimation;
                        ObtainedItemBGAnimator.runtimeAnimatorController = ObtainedItemBGAnimation;

                        eventBG.SetActive(true);
                        ObtainedItemGameObjectBG.SetActive(true);

                        // Runtime listeners from earlier events are dropped before new ones are
                        // added.
                        eventOptionsBtnFunction[0].onClick.RemoveAllListeners();
                        eventOptionsBtnFunction[1].onClick.RemoveAllListeners();
                        eventOptionsBtnFunction[2].onClick.RemoveAllListeners();

                        // The same event ranges as on Fácil and Normal, so the AfterEvent codes 0
                        // to 11 mean the same events on every difficulty.
                        if (randomForestK > 75)
                        {
                            eventImage.sprite = eventSprites[0];
                            eventOptionsBtnFunction[0].onClick.AddListener(() => AfterEvent(0));
                            eventOptionsBtnFunction[1].onClick.AddListener(() => AfterEvent(1));
                            eventOptionsBtnFunction[2].onClick.AddListener(() => AfterEvent(2));

                            switch (Application.systemLanguage)
                            {
                                case SystemLanguage.English:
                                    eventTitle.text = "Forgotten Knight";
                                    eventText.text = "You found a dead knight with a few coins in his hand ... Will you remove the little fortune that remains to the memory of the forgotten knight or " +
                                        "will you honor his memory leaving him alone?";
                                    eventOptions[0].text = "You steal his money and you dishonor his memory. (+150 Gold)";
                                    eventOptions[1].text = "You leave his belongings and bury his remains.";
                                    eventOptions[2].text = "You run away.";
                                    break;
                                case SystemLanguage.Spanish:
                                    eventTitle.text = "Caballero Olvidado";
                                    eventText.text = "Encuentras un caballero muerto con unas pocas monedas en su mano... ¿Serás capaz de quitar la poca fortuna que le queda al recuerdo del caballero olvidado u" +
                                        " honrarás su memoría dejándole en paz?";
                                    eventOptions[0].text = "Robas su dinero y deshonras su memoria. (+150 Oro)";
                                    eventOptions[1].text = "Dejas sus pertenencias y entierras sus restos.";
                                    eventOptions[2].text = "Huyes.";
                                    break;
                                default:
                                    eventTitle.text = "Forgotten Knight";
                                    eventText.text = "You found a dead knight with a few coins in his hand ... Will you remove the little fortune that remains to the memory of the forgotten knight or will you honor his memory leaving him alone?";
                                    eventOptions[0].text = "You steal his money and you dishonor his memory. (+150 Gold)";
                                    eventOptions[1].text = "You leave his belongings and bury his remains.";
                                    eventOptions[2].text = "You run away.";
                                    break;
                            }
                        }
                        else if (randomForestK > 50 && randomForestK <= 75)
                        {
                            eventImage.sprite = eventSprites[3];
                            eventOptionsBtnFunction[0].onClick.AddListener(() => AfterEvent(3));
                            eventOptionsBtnFunction[1].onClick.AddListener(() => AfterEvent(4));
                            eventOptionsBtnFunction[2].onClick.AddListener(() => AfterEvent(5));

                            switch (Application.systemLanguage)
                            {
                                case SystemLanguage.English:
                                    eventTitle.text = "Thorny Chest";
                                    eventText.text = "You find a chest among brambles. Will you be reckless enough to open it?";
                                    eventOptions[0].text = "You remove all brambles by force. (-7 HP) (+100 Gold)";
                                    eventOptions[1].text = "You try to remove the brambles without hurting yourself. (60% prob. -10 HP) (+100 Gold)";
                                    eventOptions[2].text = "You ignore the chest.";
                                    break;
                                case SystemLanguage.Spanish:
                                    eventTitle.text = "Cofre Espinoso";
                                    eventText.text = "Te encuentras un cofre entre zarzas. ¿Serás lo suficientemente imprudente como para abrirlo?";
                                    eventOptions[0].text = "Quitas todas las zarzas a la fuerza. (-7 PV)(+100 Oro)";
                                    eventOptions[1].text = "Intentas quitar las zarzas sin hacerte daño. (60% prob. -10 PV)(+100 Oro)";
                                    eventOptions[2].text = "Ignoras el cofre.";
                                    break;
                                default:
                                    eventTitle.text = "Thorny Chest";
                                    eventText.text = "You find a chest among brambles. Will you be reckless enough to open it?";
                                    eventOptions[0].text = "You remove all brambles by force. (-7 HP) (+100 Gold)";
                                    eventOptions[1].text = "You try to remove the brambles without hurting yourself. (60% prob. -10 HP) (+100 Gold)";
                                    eventOptions[2].text = "You ignore the chest.";
                                    break;
                            }
                        }
                        else if (randomForestK > 25 && randomForestK <= 50)
                        {
                            eventImage.sprite = eventSprites[1];
                            eventOptionsBtnFunction[0].onClick.AddListener(() => AfterEvent(6));
                            eventOptionsBtnFunction[1].onClick.AddListener(() => AfterEvent(7));
                            eventOptionsBtnFunction[2].onClick.AddListener(() => AfterEvent(8));

                            switch (Application.systemLanguage)
                            {
                                case SystemLanguage.English:
                                    eventTitle.text = "Ambush";
                                    eventText.text = "Bloodthirsty eyes have been chasing you through the forest to find all your money. Will you run away in terror or will you face them?";
                                    eventOptions[0].text = "You fight!";
                                    if (TurnBehaviour.obtainedGold <= 0)
                                    {
                                        eventOptions[1].text = "You gave them all of your money and you run away.";
                                    }
                                    else
                                    {
                                        eventOptions[1].text = "You gave them all of your money and you run away. (-" + TurnBehaviour.obtainedGold + " Gold)";
                                    }
                                    eventOptions[2].text = "You try to run away. (50% of running away)";
                                    break;
                                case SystemLanguage.Spanish:
                                    eventTitle.text = "Emboscada";
                                    eventText.text = "Unos ojos sedientos de sangre han estado persiguiéndote por el bosque para dar con todo tu dinero. ¿Huirás despavorido o te enfrentarás a ellos?";
                                    eventOptions[0].text = "¡Luchas!";
                                    if (TurnBehaviour.obtainedGold <= 0)
                                    {
                                        eventOptions[1].text = "Das todo tu dinero y huyes.";
                                    }
                                    else
                                    {
                                        eventOptions[1].text = "Das todo tu dinero y huyes. (-" + TurnBehaviour.obtainedGold + " Oro)";
                                    }
                                    eventOptions[2].text = "Intentas huir. (50% de escapar)";
                                    break;
                                default:
                                    eventTitle.text = "Ambush";
                                    eventText.text = "Bloodthirsty eyes have been chasing you through the forest to find all your money. Will you run away in terror or will you face them?";
                                    eventOptions[0].text = "You fight!";
                                    if (TurnBehaviour.obtainedGold <= 0)
                                    {
                                        eventOptions[1].text = "You gave them all of your money and you run away.";
                                    }
                                    else
                                    {
                                        eventOptions[1].text = "You gave them all of your money and you run away. (-" + TurnBehaviour.obtainedGold + " Gold)";
                                    }
                                    eventOptions[2].text = "You try to run away. (50% of running away)";
                                    break;
                            }


                            // Marks the ambush's give-gold option when obtainedGold is 0 or below.
                            if (TurnBehaviour.obtainedGold <= 0)
                            {
                                eventButtonsTransparente[1].SetActive(true);
                                eventOptionsBtnFunction[1].GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                                eventOptions[1].color = new Color(1, 1, 1, 0.5f);
                            }
                        }
                        else if (randomForestK <= 25)
                        {
                            eventImage.sprite = eventSprites[2];
                            eventOptionsBtnFunction[0].onClick.AddListener(() => AfterEvent(9));
                            eventOptionsBtnFunction[1].onClick.AddListener(() => AfterEvent(10));
                            eventOptionsBtnFunction[2].onClick.AddListener(() => AfterEvent(11));

                            switch (Application.systemLanguage)
                            {
                                case SystemLanguage.English:
                                    eventTitle.text = "Unknown Mage";
                                    eventText.text = "You met an old friend, the Unknown Mage. He can heal you in exchange for a few coins.";
                                    eventOptions[0].text = "You give him 200 Gold. (Heals 15)";
                                    eventOptions[1].text = "You beg him. (25% prob. of Healing 10)";
                                    eventOptions[2].text = "You ignore him.";
                                    break;
                                case SystemLanguage.Spanish:
                                    eventTitle.text = "Mago Desconocido";
                                    eventText.text = "Te encuentras con un viejo amigo, el Mago Desconocido, capaz de sanarte a cambio de unas pocas monedas.";
                                    eventOptions[0].text = "Le das 200 de Oro. (Cura 15)";
                                    eventOptions[1].text = "Le suplicas. (25% prob. de Cura 10)";
                                    eventOptions[2].text = "Le ignoras.";
                                    break;
                                default:
                                    eventTitle.text = "Unknown Mage";
                                    eventText.text = "You met an old friend, the Unknown Mage. He can heal you in exchange for a few coins.";
                                    eventOptions[0].text = "You give him 200 Gold. (Heals 15)";
                                    eventOptions[1].text = "You beg him. (25% prob. of Healing 10)";
                                    eventOptions[2].text = "You ignore him.";
                                    break;
                            }

                            // Marks the mage's paid option when obtainedGold is under 200.
                            if (TurnBehaviour.obtainedGold < 200)
                            {
                                eventButtonsTransparente[0].SetActive(true);
                                eventOptionsBtnFunction[0].GetComponent<Image>().color = new Color(1, 1, 1, 0.5f);
                                eventOptions[0].color = new Color(1, 1, 1, 0.5f);
                            }
                        }
                    }

                    // Cleared on both outcomes of the fight roll.
                    eventSlotsId[num] = 0;
                }
                #endregion

                #region BOSS
                // The boss flags are set here after any slot handler, the same as on the other
                // difficulties.
                if (btnMap == bossSlot)
                {
                    ControlSfx(num, 3);
                    bossFinal = true;
                    bossBattle = true;
                }
                #endregion
                break;
        }
    }
}
