/*
 * Fills the reward preview panel for the currently selected ally. The ally is found in the shared
 * roster by the id held in the temporary slot array, and the panel object is switched on. A tier
 * switch nested over a class switch then picks which sprites and labels go into ten fixed reward
 * slots. Sprites come from one shared array: the orb for a class and tier sits at the class offset
 * plus the tier, its medal sits twenty places later, and index 0 holds the Summon Stone. Labels
 * are chosen by the device language: Spanish gets its own wording, and every other language falls
 * back to a copy of the English text. The method only writes to existing UI references and returns
 * nothing, so the slot index, roster and arrays must be ready before it is called.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Networking;
using UnityEngine.Purchasing;

public partial class MenuKepperManager : MonoBehaviour
{
    /// <summary>
    /// Builds the ten-slot reward preview from two values of the looked-up ally: its Tier (1 to 5)
    /// and its Class string (STR, DEX, RNG or WIS). Each pair imageRewardsInfo[i] and
    /// textInfoRewards[i] shows the same item, so sprite and label indexes must stay aligned when
    /// either is edited. Every handled combination uses the same slot pattern: orbs in slots 0, 3,
    /// 5, 7 and 8, medals in slots 2 and 6, and Summon Stones in slots 1, 4 and 9. Only the orb and
    /// medal sprites and the stat and size words change between branches. Both UI arrays need at
    /// least ten entries.
    /// </summary>
    public void ImgRewardsInfo()
    {
        //Obtengo el aliado para disponer de su tier y clase
        var allyAtId = InitManager.allyRoster.FirstOrDefault(p => p.Id == allySlotIdTemp[allyIdTemp]);
        //Hago visible el objeto donde van los sprites a mostrar de las recompensas, sus cantidades y sus descripciones
        backReward.SetActive(true);

        // The lookup above needs allySlotIdTemp[allyIdTemp] to name an Id that exists in
        // InitManager.allyRoster. If nothing matches, FirstOrDefault returns null and reading Tier
        // here throws a NullReferenceException, and by then backReward has already been made
        // active. A Tier outside 1 to 5 matches no case, so no slot is rewritten and the panel
        // keeps the sprites and texts from the previous call. Example: a tier 3 WIS ally goes into
        // case 3 and then that tier's WIS block.
        switch (allyAtId.Tier)
        {
            // Tier 1 picks the first entry of each class group of five orb sprites: STR 1, DEX 6,
            // RNG 11 and WIS 16. Its medals are at 21, 26, 31 and 36.
            case 1: //tier 1 (Small)
                // Class is matched by exact, case-sensitive string comparison. A value such as
                // "str" or "Str" therefore skips all four cases and leaves every slot as it was,
                // the same as an unknown tier.
                switch (allyAtId.Class)
                {
                    //STR
                    case "STR":
                        // STR has class offset 0, so the tier 1 orb is spritesRewards[0 + 1] =
                        // spritesRewards[1]. The same sprite goes into slots 0, 3, 5, 7 and 8.
                        imageRewardsInfo[0].sprite = spritesRewards[1];
                        // Index 0 of spritesRewards is the Summon Stone sprite. Every tier and
                        // class block in this method puts it into slots 1, 4 and 9, so changing
                        // that entry changes three slots in all twenty previews.
                        imageRewardsInfo[1].sprite = spritesRewards[0];
                        // A medal is kept twenty places after its orb: 1 + 20 = 21, which fills
                        // slots 2 and 6. Moving sprites inside spritesRewards would break this
                        // offset for every block at once.
                        imageRewardsInfo[2].sprite = spritesRewards[21];
                        imageRewardsInfo[3].sprite = spritesRewards[1];
                        imageRewardsInfo[4].sprite = spritesRewards[0];
                        imageRewardsInfo[5].sprite = spritesRewards[1];
                        imageRewardsInfo[6].sprite = spritesRewards[21];
                        imageRewardsInfo[7].sprite = spritesRewards[1];
                        imageRewardsInfo[8].sprite = spritesRewards[1];
                        imageRewardsInfo[9].sprite = spritesRewards[0];

                        // The labels are picked only after all ten sprites are set. Each label
                        // written below at index i must name the item whose sprite was just placed
                        // in imageRewardsInfo[i].
                        switch (Application.systemLanguage)
                        {
                            // English labels join the class stat word (Power for STR) with the
                            // tier 1 size word Dwarf, and end with Orb or Medal to match the
                            // sprite in the same slot.
                            case SystemLanguage.English:
                                textInfoRewards[0].text = "Power Dwarf Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Power Dwarf Medal";
                                textInfoRewards[3].text = "Power Dwarf Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Power Dwarf Orb";
                                textInfoRewards[6].text = "Power Dwarf Medal";
                                textInfoRewards[7].text = "Power Dwarf Orb";
                                textInfoRewards[8].text = "Power Dwarf Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;

                            // Spanish puts the noun first, as in "Orbe enano de Poder". Tier 1
                            // uses enano for both the orb and the medal, while tiers 2 and 3
                            // change the adjective to a feminine form for Medalla.
                            case SystemLanguage.Spanish:
                                textInfoRewards[0].text = "Orbe enano de Poder";
                                textInfoRewards[1].text = "Piedra de invocación";
                                textInfoRewards[2].text = "Medalla enana de Poder";
                                textInfoRewards[3].text = "Orbe enano de Poder";
                                textInfoRewards[4].text = "Piedra de invocación";
                                textInfoRewards[5].text = "Orbe enano de Poder";
                                textInfoRewards[6].text = "Medalla enana de Poder";
                                textInfoRewards[7].text = "Orbe enano de Poder";
                                textInfoRewards[8].text = "Orbe enano de Poder";
                                textInfoRewards[9].text = "Piedra de invocación";
                            break;

                            // Any system language other than English or Spanish ends up here and
                            // gets a copy of the English STR tier 1 labels. A change to the
                            // English wording must be repeated in this branch too.
                            default:
                                textInfoRewards[0].text = "Power Dwarf Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Power Dwarf Medal";
                                textInfoRewards[3].text = "Power Dwarf Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Power Dwarf Orb";
                                textInfoRewards[6].text = "Power Dwarf Medal";
                                textInfoRewards[7].text = "Power Dwarf Orb";
                                textInfoRewards[8].text = "Power Dwarf Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;
                        }
                    // Closes the STR block. C# does not allow falling through into the DEX case,
                    // so every class block needs its own break.
                    break;

                    //DEX
                    case "DEX":
                        // DEX has class offset 5, so the tier 1 orb is at 5 + 1 = 6. It fills the
                        // five orb slots 0, 3, 5, 7 and 8.
                        imageRewardsInfo[0].sprite = spritesRewards[6];
                        // Slot 1 takes the shared Summon Stone at index 0, the same as in the STR
                        // block.
                        imageRewardsInfo[1].sprite = spritesRewards[0];
                        // Medal index 6 + 20 = 26, used in slots 2 and 6.
                        imageRewardsInfo[2].sprite = spritesRewards[26];
                        imageRewardsInfo[3].sprite = spritesRewards[6];
                        imageRewardsInfo[4].sprite = spritesRewards[0];
                        imageRewardsInfo[5].sprite = spritesRewards[6];
                        imageRewardsInfo[6].sprite = spritesRewards[26];
                        imageRewardsInfo[7].sprite = spritesRewards[6];
                        imageRewardsInfo[8].sprite = spritesRewards[6];
                        imageRewardsInfo[9].sprite = spritesRewards[0];

                        // Application.systemLanguage is read again in each class block rather than
                        // once per call. The result is the same because all three language
                        // branches here write all ten labels.
                        switch (Application.systemLanguage)
                        {
                            // The DEX stat word in English is Ability, giving "Ability Dwarf Orb"
                            // and "Ability Dwarf Medal". Slots 1, 4 and 9 keep the Summon Stone
                            // text.
                            case SystemLanguage.English:
                                textInfoRewards[0].text = "Ability Dwarf Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Ability Dwarf Medal";
                                textInfoRewards[3].text = "Ability Dwarf Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Ability Dwarf Orb";
                                textInfoRewards[6].text = "Ability Dwarf Medal";
                                textInfoRewards[7].text = "Ability Dwarf Orb";
                                textInfoRewards[8].text = "Ability Dwarf Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;

                            // Habilidad is the Spanish stat word for DEX. The Summon Stone label
                            // "Piedra de invocación" is the same text in every class and tier.
                            case SystemLanguage.Spanish:
                                textInfoRewards[0].text = "Orbe enano de Habilidad";
                                textInfoRewards[1].text = "Piedra de invocación";
                                textInfoRewards[2].text = "Medalla enana de Habilidad";
                                textInfoRewards[3].text = "Orbe enano de Habilidad";
                                textInfoRewards[4].text = "Piedra de invocación";
                                textInfoRewards[5].text = "Orbe enano de Habilidad";
                                textInfoRewards[6].text = "Medalla enana de Habilidad";
                                textInfoRewards[7].text = "Orbe enano de Habilidad";
                                textInfoRewards[8].text = "Orbe enano de Habilidad";
                                textInfoRewards[9].text = "Piedra de invocación";
                            break;

                            // Unlisted languages get the English DEX tier 1 labels unchanged, so
                            // this branch mirrors the English case line for line.
                            default:
                                textInfoRewards[0].text = "Ability Dwarf Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Ability Dwarf Medal";
                                textInfoRewards[3].text = "Ability Dwarf Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Ability Dwarf Orb";
                                textInfoRewards[6].text = "Ability Dwarf Medal";
                                textInfoRewards[7].text = "Ability Dwarf Orb";
                                textInfoRewards[8].text = "Ability Dwarf Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;
                        }
                    // Closes the DEX block; the RNG block below follows the same ten-slot pattern
                    // with a different class offset.
                    break;

                    //RNG
                    case "RNG":
                        // RNG has class offset 10, so the tier 1 orb is at 10 + 1 = 11. Tiers 2 to
                        // 5 of RNG use indexes 12 to 15.
                        imageRewardsInfo[0].sprite = spritesRewards[11];
                        imageRewardsInfo[1].sprite = spritesRewards[0];
                        // Medal index 11 + 20 = 31 for slots 2 and 6. The RNG medals run from 31
                        // to 35 across the five tiers.
                        imageRewardsInfo[2].sprite = spritesRewards[31];
                        imageRewardsInfo[3].sprite = spritesRewards[11];
                        imageRewardsInfo[4].sprite = spritesRewards[0];
                        imageRewardsInfo[5].sprite = spritesRewards[11];
                        imageRewardsInfo[6].sprite = spritesRewards[31];
                        imageRewardsInfo[7].sprite = spritesRewards[11];
                        imageRewardsInfo[8].sprite = spritesRewards[11];
                        imageRewardsInfo[9].sprite = spritesRewards[0];

                        switch (Application.systemLanguage)
                        {
                            // The RNG stat word in English is Aim, giving "Aim Dwarf Orb" and "Aim
                            // Dwarf Medal".
                            case SystemLanguage.English:
                                textInfoRewards[0].text = "Aim Dwarf Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Aim Dwarf Medal";
                                textInfoRewards[3].text = "Aim Dwarf Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Aim Dwarf Orb";
                                textInfoRewards[6].text = "Aim Dwarf Medal";
                                textInfoRewards[7].text = "Aim Dwarf Orb";
                                textInfoRewards[8].text = "Aim Dwarf Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;

                            // Puntería is the Spanish stat word for RNG; the accented letter is
                            // part of the string that gets shown.
                            case SystemLanguage.Spanish:
                                textInfoRewards[0].text = "Orbe enano de Puntería";
                                textInfoRewards[1].text = "Piedra de invocación";
                                textInfoRewards[2].text = "Medalla enana de Puntería";
                                textInfoRewards[3].text = "Orbe enano de Puntería";
                                textInfoRewards[4].text = "Piedra de invocación";
                                textInfoRewards[5].text = "Orbe enano de Puntería";
                                textInfoRewards[6].text = "Medalla enana de Puntería";
                                textInfoRewards[7].text = "Orbe enano de Puntería";
                                textInfoRewards[8].text = "Orbe enano de Puntería";
                                textInfoRewards[9].text = "Piedra de invocación";
                            break;

                            // Languages other than English and Spanish fall back to the English
                            // RNG tier 1 strings.
                            default:
                                textInfoRewards[0].text = "Aim Dwarf Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Aim Dwarf Medal";
                                textInfoRewards[3].text = "Aim Dwarf Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Aim Dwarf Orb";
                                textInfoRewards[6].text = "Aim Dwarf Medal";
                                textInfoRewards[7].text = "Aim Dwarf Orb";
                                textInfoRewards[8].text = "Aim Dwarf Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;
                        }
                    // Closes the RNG block.
                    break;

                    //WIS
                    case "WIS":
                        // WIS has the last class offset, 15, so the tier 1 orb is at 15 + 1 = 16.
                        // WIS orbs run from 16 to 20 across the tiers.
                        imageRewardsInfo[0].sprite = spritesRewards[16];
                        imageRewardsInfo[1].sprite = spritesRewards[0];
                        // Medal index 16 + 20 = 36. WIS medals run from 36 up to 40, the highest
                        // index this method reads.
                        imageRewardsInfo[2].sprite = spritesRewards[36];
                        imageRewardsInfo[3].sprite = spritesRewards[16];
                        imageRewardsInfo[4].sprite = spritesRewards[0];
                        imageRewardsInfo[5].sprite = spritesRewards[16];
                        imageRewardsInfo[6].sprite = spritesRewards[36];
                        imageRewardsInfo[7].sprite = spritesRewards[16];
                        imageRewardsInfo[8].sprite = spritesRewards[16];
                        imageRewardsInfo[9].sprite = spritesRewards[0];

                        switch (Application.systemLanguage)
                        {
                            // The WIS stat word in English is Magic, giving "Magic Dwarf Orb" and
                            // "Magic Dwarf Medal".
                            case SystemLanguage.English:
                                textInfoRewards[0].text = "Magic Dwarf Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Magic Dwarf Medal";
                                textInfoRewards[3].text = "Magic Dwarf Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Magic Dwarf Orb";
                                textInfoRewards[6].text = "Magic Dwarf Medal";
                                textInfoRewards[7].text = "Magic Dwarf Orb";
                                textInfoRewards[8].text = "Magic Dwarf Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;

                            // Magia is the Spanish stat word for WIS. It keeps the same "Orbe
                            // enano de …" form as the other tier 1 classes.
                            case SystemLanguage.Spanish:
                                textInfoRewards[0].text = "Orbe enano de Magia";
                                textInfoRewards[1].text = "Piedra de invocación";
                                textInfoRewards[2].text = "Medalla enana de Magia";
                                textInfoRewards[3].text = "Orbe enano de Magia";
                                textInfoRewards[4].text = "Piedra de invocación";
                                textInfoRewards[5].text = "Orbe enano de Magia";
                                textInfoRewards[6].text = "Medalla enana de Magia";
                                textInfoRewards[7].text = "Orbe enano de Magia";
                                textInfoRewards[8].text = "Orbe enano de Magia";
                                textInfoRewards[9].text = "Piedra de invocación";
                            break;

                            // Fallback copy of the English WIS tier 1 labels for all other system
                            // languages.
                            default:
                                textInfoRewards[0].text = "Magic Dwarf Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Magic Dwarf Medal";
                                textInfoRewards[3].text = "Magic Dwarf Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Magic Dwarf Orb";
                                textInfoRewards[6].text = "Magic Dwarf Medal";
                                textInfoRewards[7].text = "Magic Dwarf Orb";
                                textInfoRewards[8].text = "Magic Dwarf Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;
                        }
                    // Closes the last class of tier 1. A class string that is not one of the four
                    // listed jumps past this block with nothing written.
                    break;
                }
            // Leaves tier 1. Nothing in the method runs after the tier switch, so each tier case
            // ends the call once its labels are set.
            break;

            //tier 2 (Little)
            case 2:
                //switch para obtener la clase del heroe
                switch(allyAtId.Class)
                {
                    //STR
                    case "STR":
                        // Tier 2 moves each class one step along its group of five. For STR the
                        // orb index is 0 + 2 = 2, placed in slots 0, 3, 5, 7 and 8.
                        imageRewardsInfo[0].sprite = spritesRewards[2];
                        // The Summon Stone stays at index 0 at tier 2; only the orb and medal
                        // sprites depend on tier.
                        imageRewardsInfo[1].sprite = spritesRewards[0];
                        // Medal index 2 + 20 = 22 for slots 2 and 6.
                        imageRewardsInfo[2].sprite = spritesRewards[22];
                        imageRewardsInfo[3].sprite = spritesRewards[2];
                        imageRewardsInfo[4].sprite = spritesRewards[0];
                        imageRewardsInfo[5].sprite = spritesRewards[2];
                        imageRewardsInfo[6].sprite = spritesRewards[22];
                        imageRewardsInfo[7].sprite = spritesRewards[2];
                        imageRewardsInfo[8].sprite = spritesRewards[2];
                        imageRewardsInfo[9].sprite = spritesRewards[0];

                        // The language chosen here only changes the label text. The sprites above
                        // are the same for every language.
                        switch (Application.systemLanguage)
                        {
                            // The tier 2 English size word is Little, giving "Power Little Orb"
                            // and "Power Little Medal" for STR.
                            case SystemLanguage.English:
                                textInfoRewards[0].text = "Power Little Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Power Little Medal";
                                textInfoRewards[3].text = "Power Little Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Power Little Orb";
                                textInfoRewards[6].text = "Power Little Medal";
                                textInfoRewards[7].text = "Power Little Orb";
                                textInfoRewards[8].text = "Power Little Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;

                            // From tier 2 the Spanish size adjective agrees with the noun: pequeño
                            // for Orbe and pequeña for Medalla, both "de Poder" for STR.
                            case SystemLanguage.Spanish:
                                textInfoRewards[0].text = "Orbe pequeño de Poder";
                                textInfoRewards[1].text = "Piedra de invocación";
                                textInfoRewards[2].text = "Medalla pequeña de Poder";
                                textInfoRewards[3].text = "Orbe pequeño de Poder";
                                textInfoRewards[4].text = "Piedra de invocación";
                                textInfoRewards[5].text = "Orbe pequeño de Poder";
                                textInfoRewards[6].text = "Medalla pequeña de Poder";
                                textInfoRewards[7].text = "Orbe pequeño de Poder";
                                textInfoRewards[8].text = "Orbe pequeño de Poder";
                                textInfoRewards[9].text = "Piedra de invocación";
                            break;

                            // Other languages get a copy of the English STR tier 2 labels; keep it
                            // equal to the English case when editing.
                            default:
                                textInfoRewards[0].text = "Power Little Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Power Little Medal";
                                textInfoRewards[3].text = "Power Little Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Power Little Orb";
                                textInfoRewards[6].text = "Power Little Medal";
                                textInfoRewards[7].text = "Power Little Orb";
                                textInfoRewards[8].text = "Power Little Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;
                        }
                    // Closes the STR tier 2 block.
                    break;

                    //DEX
                    case "DEX":
                        // DEX tier 2 orb index is 5 + 2 = 7, shown in the five orb slots.
                        imageRewardsInfo[0].sprite = spritesRewards[7];
                        imageRewardsInfo[1].sprite = spritesRewards[0];
                        // Medal index 7 + 20 = 27, shown in slots 2 and 6.
                        imageRewardsInfo[2].sprite = spritesRewards[27];
                        imageRewardsInfo[3].sprite = spritesRewards[7];
                        imageRewardsInfo[4].sprite = spritesRewards[0];
                        imageRewardsInfo[5].sprite = spritesRewards[7];
                        imageRewardsInfo[6].sprite = spritesRewards[27];
                        imageRewardsInfo[7].sprite = spritesRewards[7];
                        imageRewardsInfo[8].sprite = spritesRewards[7];
                        imageRewardsInfo[9].sprite = spritesRewards[0];

                        // Picks the label language for DEX tier 2; the sprite choices above stay
                        // the same whichever branch runs.
                        switch (Application.systemLanguage)
                        {
                            // English DEX tier 2 labels read "Ability Little Orb" and "Ability
                            // Little Medal".
                            case SystemLanguage.English:
                                textInfoRewards[0].text = "Ability Little Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Ability Little Medal";
                                textInfoRewards[3].text = "Ability Little Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Ability Little Orb";
                                textInfoRewards[6].text = "Ability Little Medal";
                                textInfoRewards[7].text = "Ability Little Orb";
                                textInfoRewards[8].text = "Ability Little Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;

                            // Spanish DEX tier 2 labels use pequeño with Orbe and pequeña with
                            // Medalla, followed by "de Habilidad".
                            case SystemLanguage.Spanish:
                                textInfoRewards[0].text = "Orbe pequeño de Habilidad";
                                textInfoRewards[1].text = "Piedra de invocación";
                                textInfoRewards[2].text = "Medalla pequeña de Habilidad";
                                textInfoRewards[3].text = "Orbe pequeño de Habilidad";
                                textInfoRewards[4].text = "Piedra de invocación";
                                textInfoRewards[5].text = "Orbe pequeño de Habilidad";
                                textInfoRewards[6].text = "Medalla pequeña de Habilidad";
                                textInfoRewards[7].text = "Orbe pequeño de Habilidad";
                                textInfoRewards[8].text = "Orbe pequeño de Habilidad";
                                textInfoRewards[9].text = "Piedra de invocación";
                            break;

                            // Fallback for unlisted languages repeats the English DEX tier 2
                            // labels.
                            default:
                                textInfoRewards[0].text = "Ability Little Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Ability Little Medal";
                                textInfoRewards[3].text = "Ability Little Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Ability Little Orb";
                                textInfoRewards[6].text = "Ability Little Medal";
                                textInfoRewards[7].text = "Ability Little Orb";
                                textInfoRewards[8].text = "Ability Little Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;
                        }
                    // Closes the DEX tier 2 block.
                    break;

                    //RNG
                    case "RNG":
                        // RNG tier 2 orb index is 10 + 2 = 12, for slots 0, 3, 5, 7 and 8.
                        imageRewardsInfo[0].sprite = spritesRewards[12];
                        imageRewardsInfo[1].sprite = spritesRewards[0];
                        // Medal index 12 + 20 = 32, for slots 2 and 6.
                        imageRewardsInfo[2].sprite = spritesRewards[32];
                        imageRewardsInfo[3].sprite = spritesRewards[12];
                        imageRewardsInfo[4].sprite = spritesRewards[0];
                        imageRewardsInfo[5].sprite = spritesRewards[12];
                        imageRewardsInfo[6].sprite = spritesRewards[32];
                        imageRewardsInfo[7].sprite = spritesRewards[12];
                        imageRewardsInfo[8].sprite = spritesRewards[12];
                        imageRewardsInfo[9].sprite = spritesRewards[0];

                        switch (Application.systemLanguage)
                        {
                            // English RNG tier 2 labels read "Aim Little Orb" and "Aim Little
                            // Medal".
                            case SystemLanguage.English:
                                textInfoRewards[0].text = "Aim Little Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Aim Little Medal";
                                textInfoRewards[3].text = "Aim Little Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Aim Little Orb";
                                textInfoRewards[6].text = "Aim Little Medal";
                                textInfoRewards[7].text = "Aim Little Orb";
                                textInfoRewards[8].text = "Aim Little Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;

                            // Spanish RNG tier 2 labels use the agreeing pair pequeño and pequeña,
                            // followed by "de Puntería".
                            case SystemLanguage.Spanish:
                                textInfoRewards[0].text = "Orbe pequeño de Puntería";
                                textInfoRewards[1].text = "Piedra de invocación";
                                textInfoRewards[2].text = "Medalla pequeña de Puntería";
                                textInfoRewards[3].text = "Orbe pequeño de Puntería";
                                textInfoRewards[4].text = "Piedra de invocación";
                                textInfoRewards[5].text = "Orbe pequeño de Puntería";
                                textInfoRewards[6].text = "Medalla pequeña de Puntería";
                                textInfoRewards[7].text = "Orbe pequeño de Puntería";
                                textInfoRewards[8].text = "Orbe pequeño de Puntería";
                                textInfoRewards[9].text = "Piedra de invocación";
                            break;

                            // Any other language gets the English RNG tier 2 strings.
                            default:
                                textInfoRewards[0].text = "Aim Little Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Aim Little Medal";
                                textInfoRewards[3].text = "Aim Little Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Aim Little Orb";
                                textInfoRewards[6].text = "Aim Little Medal";
                                textInfoRewards[7].text = "Aim Little Orb";
                                textInfoRewards[8].text = "Aim Little Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;
                        }
                    // Closes the RNG tier 2 block.
                    break;

                    //WIS
                    case "WIS":
                        // WIS tier 2 orb index is 15 + 2 = 17.
                        imageRewardsInfo[0].sprite = spritesRewards[17];
                        imageRewardsInfo[1].sprite = spritesRewards[0];
                        // Medal index 17 + 20 = 37.
                        imageRewardsInfo[2].sprite = spritesRewards[37];
                        imageRewardsInfo[3].sprite = spritesRewards[17];
                        imageRewardsInfo[4].sprite = spritesRewards[0];
                        imageRewardsInfo[5].sprite = spritesRewards[17];
                        imageRewardsInfo[6].sprite = spritesRewards[37];
                        imageRewardsInfo[7].sprite = spritesRewards[17];
                        imageRewardsInfo[8].sprite = spritesRewards[17];
                        imageRewardsInfo[9].sprite = spritesRewards[0];

                        switch (Application.systemLanguage)
                        {
                            // English WIS tier 2 labels read "Magic Little Orb" and "Magic Little
                            // Medal".
                            case SystemLanguage.English:
                                textInfoRewards[0].text = "Magic Little Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Magic Little Medal";
                                textInfoRewards[3].text = "Magic Little Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Magic Little Orb";
                                textInfoRewards[6].text = "Magic Little Medal";
                                textInfoRewards[7].text = "Magic Little Orb";
                                textInfoRewards[8].text = "Magic Little Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;

                            // Spanish WIS tier 2 labels are "Orbe pequeño de Magia" and "Medalla
                            // pequeña de Magia".
                            case SystemLanguage.Spanish:
                                textInfoRewards[0].text = "Orbe pequeño de Magia";
                                textInfoRewards[1].text = "Piedra de invocación";
                                textInfoRewards[2].text = "Medalla pequeña de Magia";
                                textInfoRewards[3].text = "Orbe pequeño de Magia";
                                textInfoRewards[4].text = "Piedra de invocación";
                                textInfoRewards[5].text = "Orbe pequeño de Magia";
                                textInfoRewards[6].text = "Medalla pequeña de Magia";
                                textInfoRewards[7].text = "Orbe pequeño de Magia";
                                textInfoRewards[8].text = "Orbe pequeño de Magia";
                                textInfoRewards[9].text = "Piedra de invocación";
                            break;

                            // Fallback copy of the English WIS tier 2 labels.
                            default:
                                textInfoRewards[0].text = "Magic Little Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Magic Little Medal";
                                textInfoRewards[3].text = "Magic Little Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Magic Little Orb";
                                textInfoRewards[6].text = "Magic Little Medal";
                                textInfoRewards[7].text = "Magic Little Orb";
                                textInfoRewards[8].text = "Magic Little Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;
                        }
                    // Closes the WIS block; a tier 2 ally with any other class string leaves the
                    // class switch with no slot written.
                    break;
                }
            // Leaves tier 2; the remaining tiers repeat the same structure with the tier number
            // added to each class offset.
            break;

            //tier 3 (Medium)
            case 3:
                //switch para obtener la clase del heroe
                switch(allyAtId.Class)
                {
                    //STR
                    case "STR":
                        // Tier 3 STR orb index is 0 + 3 = 3. Example trace: a tier 3 STR ally
                        // shows spritesRewards[3] five times, [23] twice and [0] three times.
                        imageRewardsInfo[0].sprite = spritesRewards[3];
                        // Slot 1 keeps the shared Summon Stone at index 0.
                        imageRewardsInfo[1].sprite = spritesRewards[0];
                        // Medal index 3 + 20 = 23.
                        imageRewardsInfo[2].sprite = spritesRewards[23];
                        imageRewardsInfo[3].sprite = spritesRewards[3];
                        imageRewardsInfo[4].sprite = spritesRewards[0];
                        imageRewardsInfo[5].sprite = spritesRewards[3];
                        imageRewardsInfo[6].sprite = spritesRewards[23];
                        imageRewardsInfo[7].sprite = spritesRewards[3];
                        imageRewardsInfo[8].sprite = spritesRewards[3];
                        imageRewardsInfo[9].sprite = spritesRewards[0];
                        
                        // Chooses the tier 3 STR labels by device language; the sprites above stay
                        // the same.
                        switch (Application.systemLanguage)
                        {
                            // The tier 3 English size word is Medium, giving "Power Medium Orb"
                            // and "Power Medium Medal".
                            case SystemLanguage.English:
                                textInfoRewards[0].text = "Power Medium Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Power Medium Medal";
                                textInfoRewards[3].text = "Power Medium Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Power Medium Orb";
                                textInfoRewards[6].text = "Power Medium Medal";
                                textInfoRewards[7].text = "Power Medium Orb";
                                textInfoRewards[8].text = "Power Medium Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;

                            // Spanish tier 3 uses mediano with Orbe and mediana with Medalla, so
                            // the two label forms differ by one letter.
                            case SystemLanguage.Spanish:
                                textInfoRewards[0].text = "Orbe mediano de Poder";
                                textInfoRewards[1].text = "Piedra de invocación";
                                textInfoRewards[2].text = "Medalla mediana de Poder";
                                textInfoRewards[3].text = "Orbe mediano de Poder";
                                textInfoRewards[4].text = "Piedra de invocación";
                                textInfoRewards[5].text = "Orbe mediano de Poder";
                                textInfoRewards[6].text = "Medalla mediana de Poder";
                                textInfoRewards[7].text = "Orbe mediano de Poder";
                                textInfoRewards[8].text = "Orbe mediano de Poder";
                                textInfoRewards[9].text = "Piedra de invocación";
                            break;

                            // Other languages get a copy of the English STR tier 3 strings.
                            default:
                                textInfoRewards[0].text = "Power Medium Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Power Medium Medal";
                                textInfoRewards[3].text = "Power Medium Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Power Medium Orb";
                                textInfoRewards[6].text = "Power Medium Medal";
                                textInfoRewards[7].text = "Power Medium Orb";
                                textInfoRewards[8].text = "Power Medium Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;
                        }
                    // Closes the STR tier 3 block.
                    break;

                    //DEX
                    case "DEX":
                        // DEX tier 3 orb index is 5 + 3 = 8.
                        imageRewardsInfo[0].sprite = spritesRewards[8];
                        imageRewardsInfo[1].sprite = spritesRewards[0];
                        // Medal index 8 + 20 = 28.
                        imageRewardsInfo[2].sprite = spritesRewards[28];
                        imageRewardsInfo[3].sprite = spritesRewards[8];
                        imageRewardsInfo[4].sprite = spritesRewards[0];
                        imageRewardsInfo[5].sprite = spritesRewards[8];
                        imageRewardsInfo[6].sprite = spritesRewards[28];
                        imageRewardsInfo[7].sprite = spritesRewards[8];
                        imageRewardsInfo[8].sprite = spritesRewards[8];
                        imageRewardsInfo[9].sprite = spritesRewards[0];

                        switch (Application.systemLanguage)
                        {
                            // English DEX tier 3 labels read "Ability Medium Orb" and "Ability
                            // Medium Medal".
                            case SystemLanguage.English:
                                textInfoRewards[0].text = "Ability Medium Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Ability Medium Medal";
                                textInfoRewards[3].text = "Ability Medium Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Ability Medium Orb";
                                textInfoRewards[6].text = "Ability Medium Medal";
                                textInfoRewards[7].text = "Ability Medium Orb";
                                textInfoRewards[8].text = "Ability Medium Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;

                            // Spanish DEX tier 3 labels are "Orbe mediano de Habilidad" and
                            // "Medalla mediana de Habilidad".
                            case SystemLanguage.Spanish:
                                textInfoRewards[0].text = "Orbe mediano de Habilidad";
                                textInfoRewards[1].text = "Piedra de invocación";
                                textInfoRewards[2].text = "Medalla mediana de Habilidad";
                                textInfoRewards[3].text = "Orbe mediano de Habilidad";
                                textInfoRewards[4].text = "Piedra de invocación";
                                textInfoRewards[5].text = "Orbe mediano de Habilidad";
                                textInfoRewards[6].text = "Medalla mediana de Habilidad";
                                textInfoRewards[7].text = "Orbe mediano de Habilidad";
                                textInfoRewards[8].text = "Orbe mediano de Habilidad";
                                textInfoRewards[9].text = "Piedra de invocación";
                            break;

                            // Fallback repeats the English DEX tier 3 labels for languages not
                            // listed.
                            default:
                                textInfoRewards[0].text = "Ability Medium Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Ability Medium Medal";
                                textInfoRewards[3].text = "Ability Medium Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Ability Medium Orb";
                                textInfoRewards[6].text = "Ability Medium Medal";
                                textInfoRewards[7].text = "Ability Medium Orb";
                                textInfoRewards[8].text = "Ability Medium Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;
                        }
                    // Closes the DEX tier 3 block.
                    break;

                    //RNG
                    case "RNG":
                        // RNG tier 3 orb index is 10 + 3 = 13.
                        imageRewardsInfo[0].sprite = spritesRewards[13];
                        imageRewardsInfo[1].sprite = spritesRewards[0];
                        // Medal index 13 + 20 = 33.
                        imageRewardsInfo[2].sprite = spritesRewards[33];
                        imageRewardsInfo[3].sprite = spritesRewards[13];
                        imageRewardsInfo[4].sprite = spritesRewards[0];
                        imageRewardsInfo[5].sprite = spritesRewards[13];
                        imageRewardsInfo[6].sprite = spritesRewards[33];
                        imageRewardsInfo[7].sprite = spritesRewards[13];
                        imageRewardsInfo[8].sprite = spritesRewards[13];
                        imageRewardsInfo[9].sprite = spritesRewards[0];

                        switch (Application.systemLanguage)
                        {
                            // English RNG tier 3 labels read "Aim Medium Orb" and "Aim Medium
                            // Medal".
                            case SystemLanguage.English:
                                textInfoRewards[0].text = "Aim Medium Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Aim Medium Medal";
                                textInfoRewards[3].text = "Aim Medium Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Aim Medium Orb";
                                textInfoRewards[6].text = "Aim Medium Medal";
                                textInfoRewards[7].text = "Aim Medium Orb";
                                textInfoRewards[8].text = "Aim Medium Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;

                            // Spanish RNG tier 3 labels are "Orbe mediano de Puntería" and
                            // "Medalla mediana de Puntería".
                            case SystemLanguage.Spanish:
                                textInfoRewards[0].text = "Orbe mediano de Puntería";
                                textInfoRewards[1].text = "Piedra de invocación";
                                textInfoRewards[2].text = "Medalla mediana de Puntería";
                                textInfoRewards[3].text = "Orbe mediano de Puntería";
                                textInfoRewards[4].text = "Piedra de invocación";
                                textInfoRewards[5].text = "Orbe mediano de Puntería";
                                textInfoRewards[6].text = "Medalla mediana de Puntería";
                                textInfoRewards[7].text = "Orbe mediano de Puntería";
                                textInfoRewards[8].text = "Orbe mediano de Puntería";
                                textInfoRewards[9].text = "Piedra de invocación";
                            break;

                            // Any other language gets the English RNG tier 3 strings.
                            default:
                                textInfoRewards[0].text = "Aim Medium Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Aim Medium Medal";
                                textInfoRewards[3].text = "Aim Medium Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Aim Medium Orb";
                                textInfoRewards[6].text = "Aim Medium Medal";
                                textInfoRewards[7].text = "Aim Medium Orb";
                                textInfoRewards[8].text = "Aim Medium Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;
                        }
                    // Closes the RNG tier 3 block.
                    break;

                    //WIS
                    case "WIS":
                        // WIS tier 3 orb index is 15 + 3 = 18.
                        imageRewardsInfo[0].sprite = spritesRewards[18];
                        imageRewardsInfo[1].sprite = spritesRewards[0];
                        // Medal index 18 + 20 = 38.
                        imageRewardsInfo[2].sprite = spritesRewards[38];
                        imageRewardsInfo[3].sprite = spritesRewards[18];
                        imageRewardsInfo[4].sprite = spritesRewards[0];
                        imageRewardsInfo[5].sprite = spritesRewards[18];
                        imageRewardsInfo[6].sprite = spritesRewards[38];
                        imageRewardsInfo[7].sprite = spritesRewards[18];
                        imageRewardsInfo[8].sprite = spritesRewards[18];
                        imageRewardsInfo[9].sprite = spritesRewards[0];

                        switch (Application.systemLanguage)
                        {
                            // English WIS tier 3 labels read "Magic Medium Orb" and "Magic Medium
                            // Medal".
                            case SystemLanguage.English:
                                textInfoRewards[0].text = "Magic Medium Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Magic Medium Medal";
                                textInfoRewards[3].text = "Magic Medium Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Magic Medium Orb";
                                textInfoRewards[6].text = "Magic Medium Medal";
                                textInfoRewards[7].text = "Magic Medium Orb";
                                textInfoRewards[8].text = "Magic Medium Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;

                            // Spanish WIS tier 3 labels are "Orbe mediano de Magia" and "Medalla
                            // mediana de Magia".
                            case SystemLanguage.Spanish:
                                textInfoRewards[0].text = "Orbe mediano de Magia";
                                textInfoRewards[1].text = "Piedra de invocación";
                                textInfoRewards[2].text = "Medalla mediana de Magia";
                                textInfoRewards[3].text = "Orbe mediano de Magia";
                                textInfoRewards[4].text = "Piedra de invocación";
                                textInfoRewards[5].text = "Orbe mediano de Magia";
                                textInfoRewards[6].text = "Medalla mediana de Magia";
                                textInfoRewards[7].text = "Orbe mediano de Magia";
                                textInfoRewards[8].text = "Orbe mediano de Magia";
                                textInfoRewards[9].text = "Piedra de invocación";
                            break;

                            // Fallback copy of the English WIS tier 3 labels.
                            default:
                                textInfoRewards[0].text = "Magic Medium Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Magic Medium Medal";
                                textInfoRewards[3].text = "Magic Medium Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Magic Medium Orb";
                                textInfoRewards[6].text = "Magic Medium Medal";
                                textInfoRewards[7].text = "Magic Medium Orb";
                                textInfoRewards[8].text = "Magic Medium Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;
                        }
                    // Closes the WIS tier 3 block.
                    break;
                }
            // Leaves tier 3.
            break;

            //tier 4 (Grand)
            case 4:
                //switch para obtener la clase del heroe
                switch(allyAtId.Class)
                {
                    //STR
                    case "STR":
                        // Tier 4 STR orb index is 0 + 4 = 4, for the five orb slots.
                        imageRewardsInfo[0].sprite = spritesRewards[4];
                        // The Summon Stone at index 0 is unchanged by tier, so slot 1 matches
                        // every other tier.
                        imageRewardsInfo[1].sprite = spritesRewards[0];
                        // Medal index 4 + 20 = 24, for slots 2 and 6.
                        imageRewardsInfo[2].sprite = spritesRewards[24];
                        imageRewardsInfo[3].sprite = spritesRewards[4];
                        imageRewardsInfo[4].sprite = spritesRewards[0];
                        imageRewardsInfo[5].sprite = spritesRewards[4];
                        imageRewardsInfo[6].sprite = spritesRewards[24];
                        imageRewardsInfo[7].sprite = spritesRewards[4];
                        imageRewardsInfo[8].sprite = spritesRewards[4];
                        imageRewardsInfo[9].sprite = spritesRewards[0];

                        // Chooses the tier 4 STR labels by device language.
                        switch (Application.systemLanguage)
                        {
                            // The tier 4 English size word is Grand, giving "Power Grand Orb" and
                            // "Power Grand Medal".
                            case SystemLanguage.English:
                                textInfoRewards[0].text = "Power Grand Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Power Grand Medal";
                                textInfoRewards[3].text = "Power Grand Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Power Grand Orb";
                                textInfoRewards[6].text = "Power Grand Medal";
                                textInfoRewards[7].text = "Power Grand Orb";
                                textInfoRewards[8].text = "Power Grand Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;

                            // Spanish tier 4 uses grande for both nouns, since that adjective has
                            // the same form for Orbe and Medalla.
                            case SystemLanguage.Spanish:
                                textInfoRewards[0].text = "Orbe grande de Poder";
                                textInfoRewards[1].text = "Piedra de invocación";
                                textInfoRewards[2].text = "Medalla grande de Poder";
                                textInfoRewards[3].text = "Orbe grande de Poder";
                                textInfoRewards[4].text = "Piedra de invocación";
                                textInfoRewards[5].text = "Orbe grande de Poder";
                                textInfoRewards[6].text = "Medalla grande de Poder";
                                textInfoRewards[7].text = "Orbe grande de Poder";
                                textInfoRewards[8].text = "Orbe grande de Poder";
                                textInfoRewards[9].text = "Piedra de invocación";
                            break;

                            // Other languages get a copy of the English STR tier 4 strings.
                            default:
                                textInfoRewards[0].text = "Power Grand Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Power Grand Medal";
                                textInfoRewards[3].text = "Power Grand Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Power Grand Orb";
                                textInfoRewards[6].text = "Power Grand Medal";
                                textInfoRewards[7].text = "Power Grand Orb";
                                textInfoRewards[8].text = "Power Grand Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;
                        }
                    // Closes the STR tier 4 block.
                    break;

                    //DEX
                    case "DEX":
                        // DEX tier 4 orb index is 5 + 4 = 9.
                        imageRewardsInfo[0].sprite = spritesRewards[9];
                        imageRewardsInfo[1].sprite = spritesRewards[0];
                        // Medal index 9 + 20 = 29.
                        imageRewardsInfo[2].sprite = spritesRewards[29];
                        imageRewardsInfo[3].sprite = spritesRewards[9];
                        imageRewardsInfo[4].sprite = spritesRewards[0];
                        imageRewardsInfo[5].sprite = spritesRewards[9];
                        imageRewardsInfo[6].sprite = spritesRewards[29];
                        imageRewardsInfo[7].sprite = spritesRewards[9];
                        imageRewardsInfo[8].sprite = spritesRewards[9];
                        imageRewardsInfo[9].sprite = spritesRewards[0];

                        switch (Application.systemLanguage)
                        {
                            // English DEX tier 4 labels read "Ability Grand Orb" and "Ability
                            // Grand Medal".
                            case SystemLanguage.English:
                                textInfoRewards[0].text = "Ability Grand Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Ability Grand Medal";
                                textInfoRewards[3].text = "Ability Grand Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Ability Grand Orb";
                                textInfoRewards[6].text = "Ability Grand Medal";
                                textInfoRewards[7].text = "Ability Grand Orb";
                                textInfoRewards[8].text = "Ability Grand Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;

                            // Spanish DEX tier 4 labels are "Orbe grande de Habilidad" and
                            // "Medalla grande de Habilidad".
                            case SystemLanguage.Spanish:
                                textInfoRewards[0].text = "Orbe grande de Habilidad";
                                textInfoRewards[1].text = "Piedra de invocación";
                                textInfoRewards[2].text = "Medalla grande de Habilidad";
                                textInfoRewards[3].text = "Orbe grande de Habilidad";
                                textInfoRewards[4].text = "Piedra de invocación";
                                textInfoRewards[5].text = "Orbe grande de Habilidad";
                                textInfoRewards[6].text = "Medalla grande de Habilidad";
                                textInfoRewards[7].text = "Orbe grande de Habilidad";
                                textInfoRewards[8].text = "Orbe grande de Habilidad";
                                textInfoRewards[9].text = "Piedra de invocación";
                            break;

                            // Fallback repeats the English DEX tier 4 labels.
                            default:
                                textInfoRewards[0].text = "Ability Grand Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Ability Grand Medal";
                                textInfoRewards[3].text = "Ability Grand Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Ability Grand Orb";
                                textInfoRewards[6].text = "Ability Grand Medal";
                                textInfoRewards[7].text = "Ability Grand Orb";
                                textInfoRewards[8].text = "Ability Grand Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;
                        }
                    // Closes the DEX tier 4 block.
                    break;

                    //RNG
                    case "RNG":
                        // RNG tier 4 orb index is 10 + 4 = 14.
                        imageRewardsInfo[0].sprite = spritesRewards[14];
                        imageRewardsInfo[1].sprite = spritesRewards[0];
                        // Medal index 14 + 20 = 34.
                        imageRewardsInfo[2].sprite = spritesRewards[34];
                        imageRewardsInfo[3].sprite = spritesRewards[14];
                        imageRewardsInfo[4].sprite = spritesRewards[0];
                        imageRewardsInfo[5].sprite = spritesRewards[14];
                        imageRewardsInfo[6].sprite = spritesRewards[34];
                        imageRewardsInfo[7].sprite = spritesRewards[14];
                        imageRewardsInfo[8].sprite = spritesRewards[14];
                        imageRewardsInfo[9].sprite = spritesRewards[0];

                        switch (Application.systemLanguage)
                        {
                            // English RNG tier 4 labels read "Aim Grand Orb" and "Aim Grand
                            // Medal".
                            case SystemLanguage.English:
                                textInfoRewards[0].text = "Aim Grand Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Aim Grand Medal";
                                textInfoRewards[3].text = "Aim Grand Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Aim Grand Orb";
                                textInfoRewards[6].text = "Aim Grand Medal";
                                textInfoRewards[7].text = "Aim Grand Orb";
                                textInfoRewards[8].text = "Aim Grand Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;

                            // Spanish RNG tier 4 labels are "Orbe grande de Puntería" and "Medalla
                            // grande de Puntería".
                            case SystemLanguage.Spanish:
                                textInfoRewards[0].text = "Orbe grande de Puntería";
                                textInfoRewards[1].text = "Piedra de invocación";
                                textInfoRewards[2].text = "Medalla grande de Puntería";
                                textInfoRewards[3].text = "Orbe grande de Puntería";
                                textInfoRewards[4].text = "Piedra de invocación";
                                textInfoRewards[5].text = "Orbe grande de Puntería";
                                textInfoRewards[6].text = "Medalla grande de Puntería";
                                textInfoRewards[7].text = "Orbe grande de Puntería";
                                textInfoRewards[8].text = "Orbe grande de Puntería";
                                textInfoRewards[9].text = "Piedra de invocación";
                            break;

                            // Any other language gets the English RNG tier 4 strings.
                            default:
                                textInfoRewards[0].text = "Aim Grand Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Aim Grand Medal";
                                textInfoRewards[3].text = "Aim Grand Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Aim Grand Orb";
                                textInfoRewards[6].text = "Aim Grand Medal";
                                textInfoRewards[7].text = "Aim Grand Orb";
                                textInfoRewards[8].text = "Aim Grand Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;
                        }
                    // Closes the RNG tier 4 block.
                    break;

                    //WIS
                    case "WIS":
                        // WIS tier 4 orb index is 15 + 4 = 19.
                        imageRewardsInfo[0].sprite = spritesRewards[19];
                        imageRewardsInfo[1].sprite = spritesRewards[0];
                        // Medal index 19 + 20 = 39.
                        imageRewardsInfo[2].sprite = spritesRewards[39];
                        imageRewardsInfo[3].sprite = spritesRewards[19];
                        imageRewardsInfo[4].sprite = spritesRewards[0];
                        imageRewardsInfo[5].sprite = spritesRewards[19];
                        imageRewardsInfo[6].sprite = spritesRewards[39];
                        imageRewardsInfo[7].sprite = spritesRewards[19];
                        imageRewardsInfo[8].sprite = spritesRewards[19];
                        imageRewardsInfo[9].sprite = spritesRewards[0];

                        switch (Application.systemLanguage)
                        {
                            // English WIS tier 4 labels read "Magic Grand Orb" and "Magic Grand
                            // Medal".
                            case SystemLanguage.English:
                                textInfoRewards[0].text = "Magic Grand Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Magic Grand Medal";
                                textInfoRewards[3].text = "Magic Grand Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Magic Grand Orb";
                                textInfoRewards[6].text = "Magic Grand Medal";
                                textInfoRewards[7].text = "Magic Grand Orb";
                                textInfoRewards[8].text = "Magic Grand Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;

                            // Spanish WIS tier 4 labels are "Orbe grande de Magia" and "Medalla
                            // grande de Magia".
                            case SystemLanguage.Spanish:
                                textInfoRewards[0].text = "Orbe grande de Magia";
                                textInfoRewards[1].text = "Piedra de invocación";
                                textInfoRewards[2].text = "Medalla grande de Magia";
                                textInfoRewards[3].text = "Orbe grande de Magia";
                                textInfoRewards[4].text = "Piedra de invocación";
                                textInfoRewards[5].text = "Orbe grande de Magia";
                                textInfoRewards[6].text = "Medalla grande de Magia";
                                textInfoRewards[7].text = "Orbe grande de Magia";
                                textInfoRewards[8].text = "Orbe grande de Magia";
                                textInfoRewards[9].text = "Piedra de invocación";
                            break;

                            // Fallback copy of the English WIS tier 4 labels.
                            default:
                                textInfoRewards[0].text = "Magic Grand Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Magic Grand Medal";
                                textInfoRewards[3].text = "Magic Grand Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Magic Grand Orb";
                                textInfoRewards[6].text = "Magic Grand Medal";
                                textInfoRewards[7].text = "Magic Grand Orb";
                                textInfoRewards[8].text = "Magic Grand Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;
                        }
                    // Closes the WIS tier 4 block.
                    break;
                }
            // Leaves tier 4; tier 5 is the highest tier handled, so any larger Tier value changes
            // nothing.
            break;

            //tier 5 (Huge)
            case 5:
                //switch para obtener la clase del heroe
                switch(allyAtId.Class)
                {
                    //STR
                    case "STR":
                        // Tier 5 STR orb index is 0 + 5 = 5, the last orb in the STR group before
                        // DEX starts at 6.
                        imageRewardsInfo[0].sprite = spritesRewards[5];
                        // Slot 1 keeps the Summon Stone at index 0, as in every block.
                        imageRewardsInfo[1].sprite = spritesRewards[0];
                        // Medal index 5 + 20 = 25, the last STR medal before the DEX medals start
                        // at 26.
                        imageRewardsInfo[2].sprite = spritesRewards[25];
                        imageRewardsInfo[3].sprite = spritesRewards[5];
                        imageRewardsInfo[4].sprite = spritesRewards[0];
                        imageRewardsInfo[5].sprite = spritesRewards[5];
                        imageRewardsInfo[6].sprite = spritesRewards[25];
                        imageRewardsInfo[7].sprite = spritesRewards[5];
                        imageRewardsInfo[8].sprite = spritesRewards[5];
                        imageRewardsInfo[9].sprite = spritesRewards[0];
                        
                        // Chooses the tier 5 STR labels by device language.
                        switch (Application.systemLanguage)
                        {
                            // The tier 5 English size word is Huge, giving "Power Huge Orb" and
                            // "Power Huge Medal".
                            case SystemLanguage.English:
                                textInfoRewards[0].text = "Power Huge Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Power Huge Medal";
                                textInfoRewards[3].text = "Power Huge Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Power Huge Orb";
                                textInfoRewards[6].text = "Power Huge Medal";
                                textInfoRewards[7].text = "Power Huge Orb";
                                textInfoRewards[8].text = "Power Huge Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;

                            // Spanish tier 5 uses enorme for both nouns, since it has the same
                            // form for Orbe and Medalla.
                            case SystemLanguage.Spanish:
                                textInfoRewards[0].text = "Orbe enorme de Poder";
                                textInfoRewards[1].text = "Piedra de invocación";
                                textInfoRewards[2].text = "Medalla enorme de Poder";
                                textInfoRewards[3].text = "Orbe enorme de Poder";
                                textInfoRewards[4].text = "Piedra de invocación";
                                textInfoRewards[5].text = "Orbe enorme de Poder";
                                textInfoRewards[6].text = "Medalla enorme de Poder";
                                textInfoRewards[7].text = "Orbe enorme de Poder";
                                textInfoRewards[8].text = "Orbe enorme de Poder";
                                textInfoRewards[9].text = "Piedra de invocación";
                            break;

                            // Other languages get a copy of the English STR tier 5 strings.
                            default:
                                textInfoRewards[0].text = "Power Huge Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Power Huge Medal";
                                textInfoRewards[3].text = "Power Huge Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Power Huge Orb";
                                textInfoRewards[6].text = "Power Huge Medal";
                                textInfoRewards[7].text = "Power Huge Orb";
                                textInfoRewards[8].text = "Power Huge Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;
                        }
                    // Closes the STR tier 5 block.
                    break;

                    //DEX
                    case "DEX":
                        // DEX tier 5 orb index is 5 + 5 = 10, the top of the DEX group 6 to 10.
                        imageRewardsInfo[0].sprite = spritesRewards[10];
                        imageRewardsInfo[1].sprite = spritesRewards[0];
                        // Medal index 10 + 20 = 30.
                        imageRewardsInfo[2].sprite = spritesRewards[30];
                        imageRewardsInfo[3].sprite = spritesRewards[10];
                        imageRewardsInfo[4].sprite = spritesRewards[0];
                        imageRewardsInfo[5].sprite = spritesRewards[10];
                        imageRewardsInfo[6].sprite = spritesRewards[30];
                        imageRewardsInfo[7].sprite = spritesRewards[10];
                        imageRewardsInfo[8].sprite = spritesRewards[10];
                        imageRewardsInfo[9].sprite = spritesRewards[0];

                        switch (Application.systemLanguage)
                        {
                            // English DEX tier 5 labels read "Ability Huge Orb" and "Ability Huge
                            // Medal".
                            case SystemLanguage.English:
                                textInfoRewards[0].text = "Ability Huge Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Ability Huge Medal";
                                textInfoRewards[3].text = "Ability Huge Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Ability Huge Orb";
                                textInfoRewards[6].text = "Ability Huge Medal";
                                textInfoRewards[7].text = "Ability Huge Orb";
                                textInfoRewards[8].text = "Ability Huge Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;

                            // Spanish DEX tier 5 labels are "Orbe enorme de Habilidad" and
                            // "Medalla enorme de Habilidad".
                            case SystemLanguage.Spanish:
                                textInfoRewards[0].text = "Orbe enorme de Habilidad";
                                textInfoRewards[1].text = "Piedra de invocación";
                                textInfoRewards[2].text = "Medalla enorme de Habilidad";
                                textInfoRewards[3].text = "Orbe enorme de Habilidad";
                                textInfoRewards[4].text = "Piedra de invocación";
                                textInfoRewards[5].text = "Orbe enorme de Habilidad";
                                textInfoRewards[6].text = "Medalla enorme de Habilidad";
                                textInfoRewards[7].text = "Orbe enorme de Habilidad";
                                textInfoRewards[8].text = "Orbe enorme de Habilidad";
                                textInfoRewards[9].text = "Piedra de invocación";
                            break;

                            // Fallback repeats the English DEX tier 5 labels.
                            default:
                                textInfoRewards[0].text = "Ability Huge Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Ability Huge Medal";
                                textInfoRewards[3].text = "Ability Huge Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Ability Huge Orb";
                                textInfoRewards[6].text = "Ability Huge Medal";
                                textInfoRewards[7].text = "Ability Huge Orb";
                                textInfoRewards[8].text = "Ability Huge Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;
                        }
                    // Closes the DEX tier 5 block.
                    break;

                    //RNG
                    case "RNG":
                        // RNG tier 5 orb index is 10 + 5 = 15, the top of the RNG group 11 to 15.
                        imageRewardsInfo[0].sprite = spritesRewards[15];
                        imageRewardsInfo[1].sprite = spritesRewards[0];
                        // Medal index 15 + 20 = 35.
                        imageRewardsInfo[2].sprite = spritesRewards[35];
                        imageRewardsInfo[3].sprite = spritesRewards[15];
                        imageRewardsInfo[4].sprite = spritesRewards[0];
                        imageRewardsInfo[5].sprite = spritesRewards[15];
                        imageRewardsInfo[6].sprite = spritesRewards[35];
                        imageRewardsInfo[7].sprite = spritesRewards[15];
                        imageRewardsInfo[8].sprite = spritesRewards[15];
                        imageRewardsInfo[9].sprite = spritesRewards[0];

                        switch (Application.systemLanguage)
                        {
                            // English RNG tier 5 labels read "Aim Huge Orb" and "Aim Huge Medal".
                            case SystemLanguage.English:
                                textInfoRewards[0].text = "Aim Huge Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Aim Huge Medal";
                                textInfoRewards[3].text = "Aim Huge Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Aim Huge Orb";
                                textInfoRewards[6].text = "Aim Huge Medal";
                                textInfoRewards[7].text = "Aim Huge Orb";
                                textInfoRewards[8].text = "Aim Huge Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;

                            // Spanish RNG tier 5 labels are "Orbe enorme de Puntería" and "Medalla
                            // enorme de Puntería".
                            case SystemLanguage.Spanish:
                                textInfoRewards[0].text = "Orbe enorme de Puntería";
                                textInfoRewards[1].text = "Piedra de invocación";
                                textInfoRewards[2].text = "Medalla enorme de Puntería";
                                textInfoRewards[3].text = "Orbe enorme de Puntería";
                                textInfoRewards[4].text = "Piedra de invocación";
                                textInfoRewards[5].text = "Orbe enorme de Puntería";
                                textInfoRewards[6].text = "Medalla enorme de Puntería";
                                textInfoRewards[7].text = "Orbe enorme de Puntería";
                                textInfoRewards[8].text = "Orbe enorme de Puntería";
                                textInfoRewards[9].text = "Piedra de invocación";
                            break;

                            // Any other language gets the English RNG tier 5 strings.
                            default:
                                textInfoRewards[0].text = "Aim Huge Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Aim Huge Medal";
                                textInfoRewards[3].text = "Aim Huge Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Aim Huge Orb";
                                textInfoRewards[6].text = "Aim Huge Medal";
                                textInfoRewards[7].text = "Aim Huge Orb";
                                textInfoRewards[8].text = "Aim Huge Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;
                        }
                    // Closes the RNG tier 5 block.
                    break;

                    //WIS
                    case "WIS":
                        // WIS tier 5 orb index is 15 + 5 = 20, the highest orb index; orbs fill
                        // indexes 1 to 20 of spritesRewards.
                        imageRewardsInfo[0].sprite = spritesRewards[20];
                        imageRewardsInfo[1].sprite = spritesRewards[0];
                        // Medal index 20 + 20 = 40 is the largest index read anywhere in the
                        // method, so spritesRewards needs at least 41 entries for this branch to
                        // work.
                        imageRewardsInfo[2].sprite = spritesRewards[40];
                        imageRewardsInfo[3].sprite = spritesRewards[20];
                        imageRewardsInfo[4].sprite = spritesRewards[0];
                        imageRewardsInfo[5].sprite = spritesRewards[20];
                        imageRewardsInfo[6].sprite = spritesRewards[40];
                        imageRewardsInfo[7].sprite = spritesRewards[20];
                        imageRewardsInfo[8].sprite = spritesRewards[20];
                        imageRewardsInfo[9].sprite = spritesRewards[0];

                        switch (Application.systemLanguage)
                        {
                            // English WIS tier 5 labels read "Magic Huge Orb" and "Magic Huge
                            // Medal".
                            case SystemLanguage.English:
                                textInfoRewards[0].text = "Magic Huge Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Magic Huge Medal";
                                textInfoRewards[3].text = "Magic Huge Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Magic Huge Orb";
                                textInfoRewards[6].text = "Magic Huge Medal";
                                textInfoRewards[7].text = "Magic Huge Orb";
                                textInfoRewards[8].text = "Magic Huge Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;

                            // Spanish WIS tier 5 labels are "Orbe enorme de Magia" and "Medalla
                            // enorme de Magia".
                            case SystemLanguage.Spanish:
                                textInfoRewards[0].text = "Orbe enorme de Magia";
                                textInfoRewards[1].text = "Piedra de invocación";
                                textInfoRewards[2].text = "Medalla enorme de Magia";
                                textInfoRewards[3].text = "Orbe enorme de Magia";
                                textInfoRewards[4].text = "Piedra de invocación";
                                textInfoRewards[5].text = "Orbe enorme de Magia";
                                textInfoRewards[6].text = "Medalla enorme de Magia";
                                textInfoRewards[7].text = "Orbe enorme de Magia";
                                textInfoRewards[8].text = "Orbe enorme de Magia";
                                textInfoRewards[9].text = "Piedra de invocación";
                            break;

                            // Fallback copy of the English WIS tier 5 labels for all other system
                            // languages.
                            default:
                                textInfoRewards[0].text = "Magic Huge Orb";
                                textInfoRewards[1].text = "Summon Stone";
                                textInfoRewards[2].text = "Magic Huge Medal";
                                textInfoRewards[3].text = "Magic Huge Orb";
                                textInfoRewards[4].text = "Summon Stone";
                                textInfoRewards[5].text = "Magic Huge Orb";
                                textInfoRewards[6].text = "Magic Huge Medal";
                                textInfoRewards[7].text = "Magic Huge Orb";
                                textInfoRewards[8].text = "Magic Huge Orb";
                                textInfoRewards[9].text = "Summon Stone";
                            break;
                        }
                    // Closes the last class block of the last tier.
                    break;
                }
            // Leaves tier 5; the method ends right after the tier switch and returns nothing.
            break;
        }
    }
}
