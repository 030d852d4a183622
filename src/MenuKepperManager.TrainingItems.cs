/*
 * Handles the choice of a training item for one of three training slots. It records the item in
 * the chosen slot, prices the training in gold, projects the ally's experience and level after
 * training, and redraws the slot, gold, experience, level and rune widgets. Control enters through
 * ItemSelectedTraining. That method requires the player to own the item, looks up the current
 * ally, and sends ids 43 to 54 through a class switch that admits only that class's three ids,
 * while all other ids skip the class check. Each admitted path runs the same sequence: store the
 * id, price, fetch the three slot records, add their experience to the ally's, fill the bar, step
 * levels by tier, then relabel. Results stay in shared fields such as itemIdSlotTraining,
 * goldTraining, experienceTemp and levelTemp, and expRequiredTemp, slotTrainingSelected and the
 * ally selection fields must be set before the call.
 */
using System.Security.Cryptography;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Purchasing;
using UnityEngine.Networking;


public partial class MenuKepperManager : MonoBehaviour {
	/// <summary>
	/// item is a currency id that serves as an index twice: into DataBase.currency for the owned
	/// count, and, after subtracting 42, into spritesTraining. So id 43 uses sprite 1 and id 60
	/// sprite 18. The method returns nothing; its effect is the slot state and widgets it changes,
	/// and a call that fails any gate below changes nothing at all.
	/// </summary>
	public void ItemSelectedTraining(int item)
	{
		// The player must hold at least one of the chosen item. With a count of zero or less the
		// call ends here and the slot keeps its previous id. Only ownership is tested, so nothing
		// shown here stops the same id from being placed in two slots.
		if (DataBase.currency[item] > 0) {
			// The ally is the roster entry whose Id equals the id stored in allySlotIdTemp at
			// index allyIdTemp. FirstOrDefault yields null when no entry matches, and the lines
			// below read Class, Level, Experience and Tier directly. The caller must therefore
			// have selected an ally that exists in InitManager.allyRoster.
			Ally allyPlayer1 = InitManager.allyRoster.Where (p => p.Id == allySlotIdTemp [allyIdTemp]).FirstOrDefault ();
			// Ids 43 to 54 are class-bound, with each of the four classes owning three consecutive
			// ids. Any other id goes to the else branch at the end, which places it for every
			// class.
			if (item >= 43 && item <= 54) {
				// Class is compared as a string, so only the exact values STR, DEX, RNG and WIS
				// match, and any other value falls to default without placing anything. An id from
				// another class's range, such as 46 for an STR ally, fails the inner test and is
				// ignored as well, leaving the item menu open.
				switch (allyPlayer1.Class)
				{
				case "STR":
					// STR admits only 43, 44 and 45.
					if (item == 43 || item == 44 || item == 45) {
						// The new id replaces whatever this slot held. The tests below read
						// itemIdSlotTraining at indices 0, 1 and 2 only, so those are the slots
						// that count toward price, experience and runes.
						itemIdSlotTraining [slotTrainingSelected] = item;
						// Subtracting 42 maps 43 to sprite 1, 44 to sprite 2 and 45 to sprite 3.
						imgSlotTraining [slotTrainingSelected].sprite = spritesTraining [item - 42];
						// Closing this slot's item menu and showing accept and cancel marks the
						// choice as made. The gold check below may hide both buttons again in the
						// same call.
						menusItemsTraining [slotTrainingSelected].SetActive (false);
						acceptTraning.SetActive (true);
						cancelTraining.SetActive (true);
						// Rune image 1 is the starting state for every accepted selection. It is
						// raised to 2 or 3 further down when two or all three of the set sit in
						// their own slots.
						runesImg.sprite = runesSprite[1];

						// A full set in slot order earns the set price priceGoldTraining[1];
						// otherwise each filled slot costs priceGoldTraining[0], and a slot counts
						// as empty when it holds 0. Order matters: 43, 44, 45 in slots 0, 1, 2 is
						// a set, but 44, 43, 45 is charged three single prices. Example with
						// priceGoldTraining[0] = 100: two filled slots cost 200, and three
						// unordered slots cost 300.
						if ( (itemIdSlotTraining [0] == 43 && itemIdSlotTraining [1] == 44 && itemIdSlotTraining [2] == 45) || (itemIdSlotTraining [0] == 55 && itemIdSlotTraining [1] == 56 && itemIdSlotTraining [2] == 57) || (itemIdSlotTraining [0] == 58 && itemIdSlotTraining [1] == 59 && itemIdSlotTraining [2] == 60)) {
							goldTraining = priceGoldTraining[1];
						}
						else if (itemIdSlotTraining [0] != 0 && itemIdSlotTraining [1] != 0 && itemIdSlotTraining [2] != 0) {
							goldTraining = priceGoldTraining[0] * 3;
						}
						else if ((itemIdSlotTraining [0] != 0 && itemIdSlotTraining [1] != 0) || (itemIdSlotTraining [1] != 0 && itemIdSlotTraining [2] != 0) || (itemIdSlotTraining [2] != 0 && itemIdSlotTraining [0] != 0)) {
							// Any two filled slots, whichever pair, are charged double. The test
							// covers the pairs 0-1, 1-2 and 2-0.
							goldTraining = priceGoldTraining[0] * 2;
						}
						else if (itemIdSlotTraining [0] != 0 || itemIdSlotTraining [1] != 0 || itemIdSlotTraining [2] != 0) {
							// Reached with exactly one filled slot. The slot just written holds
							// 43, 44 or 45, which is nonzero, so one of these four cases always
							// matches here and goldTraining is always updated.
							goldTraining = priceGoldTraining[0];
						}			

						// The balance at DataBase.currency[0] is compared with the price. When it
						// falls short, accept and cancel are both hidden and the price turns red.
						// When it is enough, the price turns white, which also undoes a red colour
						// left by an earlier selection.
						if (DataBase.currency[0] < goldTraining) {
							acceptTraning.SetActive (false);
							cancelTraining.SetActive (false);
							goldTrainingText.color = Color.red; 
						}else
						{
							goldTrainingText.color = Color.white;
						}

						// Concatenating with an empty string turns the integer price into text.
						goldTrainingText.text = "" + goldTraining;

						// Each slot's id is resolved to its Currency record. An empty slot is
						// looked up by Id 0, and the sums below read Experience from all three
						// records. The roster therefore needs a record for every id a slot can
						// hold, 0 included, and that record's Experience is counted like any
						// other.
						Currency itm1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
						Currency itm2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
						Currency itm3 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();
						// The projected level starts from the ally's current level and is raised
						// by the tier walk below. The ally's own Level is not changed in this
						// method.
						levelTemp = allyPlayer1.Level;
						// This uses the same ordered set test as the pricing; a full set adds a 50
						// percent experience bonus. The multiply happens before the integer
						// divide, so fractions are dropped: 40 + 40 + 41 = 121, then 121 * 50 /
						// 100 = 60, for a total gain of 181.
						if ( (itemIdSlotTraining [0] == 43 && itemIdSlotTraining [1] == 44 && itemIdSlotTraining [2] == 45) || (itemIdSlotTraining [0] == 55 && itemIdSlotTraining [1] == 56 && itemIdSlotTraining [2] == 57) || (itemIdSlotTraining [0] == 58 && itemIdSlotTraining [1] == 59 && itemIdSlotTraining [2] == 60)) {
							// Adding the ally's current Experience makes the level walk start from
							// the ally's existing progress rather than from zero.
							experienceTemp = itm1.Experience + itm2.Experience + itm3.Experience + (itm1.Experience + itm2.Experience + itm3.Experience) * 50 / 100 + allyPlayer1.Experience;
							// A Spanish system language gets the Spanish label, and every other
							// language, English included, gets the English one. The label shows
							// only the gain, not the ally's existing experience.
							switch (Application.systemLanguage) {
							case SystemLanguage.English:
								textExp.text = "Obtained Exp: " + (itm1.Experience + itm2.Experience + itm3.Experience + (itm1.Experience + itm2.Experience + itm3.Experience) * 50 / 100);
								break;
							case SystemLanguage.Spanish: 
								textExp.text = "Exp Obtenida: " + (itm1.Experience + itm2.Experience + itm3.Experience + (itm1.Experience + itm2.Experience + itm3.Experience) * 50 / 100);
								break;
							default: 
								textExp.text = "Obtained Exp: " + (itm1.Experience + itm2.Experience + itm3.Experience + (itm1.Experience + itm2.Experience + itm3.Experience) * 50 / 100);
								break;
							}
							// The remaining-experience label is blanked on every accepted
							// selection.
							textExpRemaining.text = string.Empty;	
							// experienceTemp already holds the ally's Experience, so it is divided
							// alone; the float division keeps a fractional bar. The value is capped
							// at 1 so the bar reads full once the ratio passes it. expRequiredTemp is
							// not set in this method, so it must already hold the value for this
							// ally. A zero expRequiredTemp gives Infinity, which the cap also
							// turns into 1.
							fillamountTemp = (float)experienceTemp/expRequiredTemp;
							if(fillamountTemp > 1){
								fillamountTemp = 1;
							}
							barExp.fillAmount = fillamountTemp;
						} else {
							// Without a full ordered set the gain is the plain sum, with no bonus,
							// which is 121 in the example above.
							experienceTemp = itm1.Experience + itm2.Experience + itm3.Experience + allyPlayer1.Experience;
							switch (Application.systemLanguage) {
							case SystemLanguage.English:
								textExp.text = "Obtained Exp: " + (itm1.Experience + itm2.Experience + itm3.Experience);
								break;
							case SystemLanguage.Spanish: 
								textExp.text = "Exp Obtenida: " + (itm1.Experience + itm2.Experience + itm3.Experience);
								break;
							default: 
								textExp.text = "Obtained Exp: " + (itm1.Experience + itm2.Experience + itm3.Experience);
								break;
							}
							textExpRemaining.text = string.Empty;	
							// The fill rule matches the set case: total over expRequiredTemp,
							// capped at 1.
							fillamountTemp = (float)experienceTemp/expRequiredTemp;
							if(fillamountTemp > 1){
								fillamountTemp = 1;
							}
							barExp.fillAmount = fillamountTemp;
						}
						// Levels are projected by tier. Each tier walks five bands of ten levels
						// (1-9, 10-19, 20-29, 30-39, 40-49), and band b of tier t costs
						// experienceRequiredforLvlUp[4 * (t - 1) + b] per level. Tier 1 uses
						// indices 0 to 4 and tier 5 uses 16 to 20, so the last index of one tier
						// is the first of the next, and the array needs at least 21 entries. A
						// tier outside 1 to 5 leaves levelTemp at the ally's level.
						switch (allyPlayer1.Tier) {
						case 1:
							// The bands run in order, and each leaves whatever it did not spend in
							// experienceTemp, so leftover experience flows into the next band at
							// that band's cost. An ally at level 0 or below fails this first test,
							// and because every later band starts at 10 or more, it gains no
							// levels.
							if (levelTemp >= 1 && levelTemp < 10) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[0]) {
									// Each pass spends one level's cost and adds one level. At the
									// band cap the flag ends the loop without spending, so the
									// next band starts from the cap. Trace with cost[0] = 100 and
									// cost[1] = 200, level 8 and experienceTemp 400: the walk
									// reaches 300 at level 9, then 200 at level 10, and the flag
									// stops the loop. The next band then spends 200 for level 11
									// and leaves 0.
									while (experienceTemp >= experienceRequiredforLvlUp[0] && aux == false) {
										if (levelTemp >= 10) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[0];
											levelTemp++;
										}
									}
								}
							}
							// The second band covers levels 10 to 19 at cost index 1. It also
							// picks up the level-10 result handed on by the band above.
							if (levelTemp >= 10 && levelTemp < 20) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[1]) {
									// The outer if and this while test the same condition, so a
									// band whose cost exceeds experienceTemp is skipped at once
									// and the level is left as it was.
									while (experienceTemp >= experienceRequiredforLvlUp[1] && aux == false) {
										if (levelTemp >= 20) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[1];
											levelTemp++;
										}
									}
								}
							}
							// The third band covers levels 20 to 29 at index 2. It runs only if
							// the previous bands ended at exactly 20, or if the ally already
							// started in this range.
							if (levelTemp >= 20 && levelTemp < 30) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[2]) {
									// A cost of 0 does not loop forever. The level still climbs
									// one per pass until the cap sets the flag, so a zero entry
									// lifts the ally straight to the band's upper limit.
									while (experienceTemp >= experienceRequiredforLvlUp[2] && aux == false) {
										if (levelTemp >= 30) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[2];
											levelTemp++;
										}
									}
								}
							}
							// The fourth band covers levels 30 to 39 at index 3, with the same
							// cap-and-carry rule.
							if (levelTemp >= 30 && levelTemp < 40) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[3]) {
									while (experienceTemp >= experienceRequiredforLvlUp[3] && aux == false) {
										if (levelTemp >= 40) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[3];
											levelTemp++;
										}
									}
								}
							}
							// The last band covers 40 to 49 and stops at 50, so experience beyond
							// that stays in experienceTemp, and an ally already at 50 or above
							// skips every band. Its cost index 4 is the same one tier 2 uses for
							// levels 1 to 9.
							if (levelTemp >= 40 && levelTemp < 50) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[4]) {
									while (experienceTemp >= experienceRequiredforLvlUp[4] && aux == false) {
										if (levelTemp >= 50) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[4];
											levelTemp++;
										}
									}
								}
							}
							break;
						// Tier 2 repeats the tier 1 walk with indices 4 to 8. A tier 2 ally at
						// level 1 therefore pays experienceRequiredforLvlUp[4] per level, the same
						// cost a tier 1 ally pays from 40 to 49.
						case 2:
							if (levelTemp >= 1 && levelTemp < 10) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[4]) {
									while (experienceTemp >= experienceRequiredforLvlUp[4] && aux == false) {
										if (levelTemp >= 10) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[4];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 10 && levelTemp < 20) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[5]) {
									while (experienceTemp >= experienceRequiredforLvlUp[5] && aux == false) {
										if (levelTemp >= 20) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[5];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 20 && levelTemp < 30) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[6]) {
									while (experienceTemp >= experienceRequiredforLvlUp[6] && aux == false) {
										if (levelTemp >= 30) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[6];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 30 && levelTemp < 40) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[7]) {
									while (experienceTemp >= experienceRequiredforLvlUp[7] && aux == false) {
										if (levelTemp >= 40) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[7];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 40 && levelTemp < 50) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[8]) {
									while (experienceTemp >= experienceRequiredforLvlUp[8] && aux == false) {
										if (levelTemp >= 50) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[8];
											levelTemp++;
										}
									}
								}
							}
							break;
						// Tier 3 uses indices 8 to 12. Example with cost[8] = 500, level 5 and
						// experienceTemp 1200: two passes spend 1000 for levels 6 and 7 and keep
						// 200. That is less than a level, and no later band runs because the level
						// is still below 10.
						case 3:
							if (levelTemp >= 1 && levelTemp < 10) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[8]) {
									while (experienceTemp >= experienceRequiredforLvlUp[8] && aux == false) {
										if (levelTemp >= 10) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[8];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 10 && levelTemp < 20) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[9]) {
									while (experienceTemp >= experienceRequiredforLvlUp[9] && aux == false) {
										if (levelTemp >= 20) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[9];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 20 && levelTemp < 30) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[10]) {
									while (experienceTemp >= experienceRequiredforLvlUp[10] && aux == false) {
										if (levelTemp >= 30) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[10];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 30 && levelTemp < 40) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[11]) {
									while (experienceTemp >= experienceRequiredforLvlUp[11] && aux == false) {
										if (levelTemp >= 40) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[11];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 40 && levelTemp < 50) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[12]) {
									while (experienceTemp >= experienceRequiredforLvlUp[12] && aux == false) {
										if (levelTemp >= 50) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[12];
											levelTemp++;
										}
									}
								}
							}
							break;
						// Tier 4 uses indices 12 to 16. As in every tier, the projected level
						// cannot pass 50 however much experience there is, because the last band's
						// flag stops at 50.
						case 4:
							if (levelTemp >= 1 && levelTemp < 10) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[12]) {
									while (experienceTemp >= experienceRequiredforLvlUp[12] && aux == false) {
										if (levelTemp >= 10) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[12];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 10 && levelTemp < 20) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[13]) {
									while (experienceTemp >= experienceRequiredforLvlUp[13] && aux == false) {
										if (levelTemp >= 20) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[13];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 20 && levelTemp < 30) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[14]) {
									while (experienceTemp >= experienceRequiredforLvlUp[14] && aux == false) {
										if (levelTemp >= 30) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[14];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 30 && levelTemp < 40) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[15]) {
									while (experienceTemp >= experienceRequiredforLvlUp[15] && aux == false) {
										if (levelTemp >= 40) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[15];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 40 && levelTemp < 50) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[16]) {
									while (experienceTemp >= experienceRequiredforLvlUp[16] && aux == false) {
										if (levelTemp >= 50) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[16];
											levelTemp++;
										}
									}
								}
							}
							break;
						// Tier 5 uses indices 16 to 20, the highest index this method reads from
						// experienceRequiredforLvlUp.
						case 5:
							if (levelTemp >= 1 && levelTemp < 10) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[16]) {
									while (experienceTemp >= experienceRequiredforLvlUp[16] && aux == false) {
										if (levelTemp >= 10) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[16];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 10 && levelTemp < 20) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[17]) {
									while (experienceTemp >= experienceRequiredforLvlUp[17] && aux == false) {
										if (levelTemp >= 20) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[17];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 20 && levelTemp < 30) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[18]) {
									while (experienceTemp >= experienceRequiredforLvlUp[18] && aux == false) {
										if (levelTemp >= 30) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[18];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 30 && levelTemp < 40) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[19]) {
									while (experienceTemp >= experienceRequiredforLvlUp[19] && aux == false) {
										if (levelTemp >= 40) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[19];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 40 && levelTemp < 50) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[20]) {
									while (experienceTemp >= experienceRequiredforLvlUp[20] && aux == false) {
										if (levelTemp >= 50) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[20];
											levelTemp++;
										}
									}
								}
							}
							break;
						// Unknown tiers leave levelTemp and experienceTemp as computed above.
						default:
							break;
						}
						// textLvl shows the ally's stored level and textLvlSiguiente the projected
						// one, so equal numbers mean the chosen items do not reach the next level.
						textLvl.text = allyPlayer1.Level.ToString ();
						textLvlSiguiente.text = levelTemp.ToString ();
						// Rune image 3 marks the full ordered set. Otherwise image 2 marks any two
						// of the set in their own slots, for example 43 in slot 0 with 45 in slot
						// 2. Because && binds tighter than ||, each pair is tested on its own.
						// With fewer matches the image stays at 1 from above.
						if (itemIdSlotTraining [0] == 43 && itemIdSlotTraining [1] == 44 && itemIdSlotTraining [2] == 45) {
							runesImg.sprite = runesSprite [3];
						} else if (itemIdSlotTraining [0] == 43 && itemIdSlotTraining [1] == 44 || itemIdSlotTraining [0] == 43 && itemIdSlotTraining [2] == 45 || itemIdSlotTraining [1] == 44 && itemIdSlotTraining [2] == 45) {
							runesImg.sprite = runesSprite [2];
						}
						// Each filled slot gets its item name and experience, and a slot still
						// holding 0 is skipped, so its labels keep whatever they showed before.
						// Spanish reads the Nombre field and every other language reads Name.
						if (itemIdSlotTraining [0] != 0) {
							switch (Application.systemLanguage) {
							case SystemLanguage.English:
								textSlotTraining [0].text = itm1.Name;
								break;
							case SystemLanguage.Spanish: 
								textSlotTraining [0].text = itm1.Nombre;
								break;
							default: 
								textSlotTraining [0].text = itm1.Name;
								break;
							}
							// The per-slot text shows the item's base experience, without the set
							// bonus.
							textExpSlotTraining[0].text = "Exp: " + itm1.Experience;
						}
						if (itemIdSlotTraining [1] != 0) {
							switch (Application.systemLanguage) {
							case SystemLanguage.English:
								textSlotTraining [1].text = itm2.Name;
								break;
							case SystemLanguage.Spanish: 
								textSlotTraining [1].text = itm2.Nombre;
								break;
							default: 
								textSlotTraining [1].text = itm2.Name;
								break;
							}
							textExpSlotTraining[1].text = "Exp: " + itm2.Experience;
						}
						if (itemIdSlotTraining [2] != 0) {
							switch (Application.systemLanguage) {
							case SystemLanguage.English:
								textSlotTraining [2].text = itm3.Name;
								break;
							case SystemLanguage.Spanish: 
								textSlotTraining [2].text = itm3.Nombre;
								break;
							default: 
								textSlotTraining [2].text = itm3.Name;
								break;
							}
							textExpSlotTraining[2].text = "Exp: " + itm3.Experience;
						}
						// DesactiveBlackBg(1) runs last and only after a placement was accepted,
						// so rejected selections never reach it.
						DesactiveBlackBg (1);		
					}
					break;
				// The DEX branch differs from STR only in its ids (46-48), which it accepts and which
				// make its set in the pricing, bonus and rune tests. The level bands are the same code
				// repeated, so a change to one of them has to be made in all four class branches
				// and in the else branch.
				case "DEX":
					// DEX admits only 46, 47 and 48, which item - 42 maps to sprites 4, 5 and 6.
					// The other ids in 43 to 54 do nothing for a DEX ally.
					if (item == 46 || item == 47 || item == 48) {
						itemIdSlotTraining [slotTrainingSelected] = item;
						imgSlotTraining [slotTrainingSelected].sprite = spritesTraining [item - 42];
						menusItemsTraining [slotTrainingSelected].SetActive (false);
						acceptTraning.SetActive (true);
						cancelTraining.SetActive (true);
						runesImg.sprite = runesSprite[1];

						// Same pricing rule as in the STR branch, with the DEX set 46-48 in place
						// of 43-45.
						if ( (itemIdSlotTraining [0] == 46 && itemIdSlotTraining [1] == 47 && itemIdSlotTraining [2] == 48) || (itemIdSlotTraining [0] == 55 && itemIdSlotTraining [1] == 56 && itemIdSlotTraining [2] == 57) || (itemIdSlotTraining [0] == 58 && itemIdSlotTraining [1] == 59 && itemIdSlotTraining [2] == 60)) {
							goldTraining = priceGoldTraining[1];
						}
						else if (itemIdSlotTraining [0] != 0 && itemIdSlotTraining [1] != 0 && itemIdSlotTraining [2] != 0) {
							goldTraining = priceGoldTraining[0] * 3;
						}
						else if ((itemIdSlotTraining [0] != 0 && itemIdSlotTraining [1] != 0) || (itemIdSlotTraining [1] != 0 && itemIdSlotTraining [2] != 0) || (itemIdSlotTraining [2] != 0 && itemIdSlotTraining [0] != 0)) {
							// Pair pricing works for DEX as for STR. For example, 46 in slot 0 and
							// 48 in slot 2 with slot 1 empty costs priceGoldTraining[0] * 2.
							goldTraining = priceGoldTraining[0] * 2;
						}
						else if (itemIdSlotTraining [0] != 0 || itemIdSlotTraining [1] != 0 || itemIdSlotTraining [2] != 0) {
							goldTraining = priceGoldTraining[0];
						}			

						// A balance equal to the price is enough. Only a strictly smaller balance
						// hides the buttons and turns the price red.
						if (DataBase.currency[0] < goldTraining) {
							acceptTraning.SetActive (false);
							cancelTraining.SetActive (false);
							goldTrainingText.color = Color.red; 
						}else
						{
							goldTrainingText.color = Color.white;
						}

						goldTrainingText.text = "" + goldTraining;


						// All three slots are resolved again on every call, not just the one that
						// changed, so items chosen earlier in the other slots still add their
						// experience and get their labels.
						Currency itm1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
						Currency itm2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
						Currency itm3 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();
						levelTemp = allyPlayer1.Level;
						// The DEX bonus needs 46, 47, 48 in that slot order. Example with 30
						// experience each: the sum is 90, the bonus is 90 * 50 / 100 = 45, and the
						// gain is 135 on top of the ally's experience.
						if ( (itemIdSlotTraining [0] == 46 && itemIdSlotTraining [1] == 47 && itemIdSlotTraining [2] == 48) || (itemIdSlotTraining [0] == 55 && itemIdSlotTraining [1] == 56 && itemIdSlotTraining [2] == 57) || (itemIdSlotTraining [0] == 58 && itemIdSlotTraining [1] == 59 && itemIdSlotTraining [2] == 60)) {
							experienceTemp = itm1.Experience + itm2.Experience + itm3.Experience + (itm1.Experience + itm2.Experience + itm3.Experience) * 50 / 100 + allyPlayer1.Experience;
							switch (Application.systemLanguage) {
							case SystemLanguage.English:
								textExp.text = "Obtained Exp: " + (itm1.Experience + itm2.Experience + itm3.Experience + (itm1.Experience + itm2.Experience + itm3.Experience) * 50 / 100);
								break;
							case SystemLanguage.Spanish: 
								textExp.text = "Exp Obtenida: " + (itm1.Experience + itm2.Experience + itm3.Experience + (itm1.Experience + itm2.Experience + itm3.Experience) * 50 / 100);
								break;
							default: 
								textExp.text = "Obtained Exp: " + (itm1.Experience + itm2.Experience + itm3.Experience + (itm1.Experience + itm2.Experience + itm3.Experience) * 50 / 100);
								break;
							}
							textExpRemaining.text = string.Empty;	
							fillamountTemp = (float)experienceTemp/expRequiredTemp;
							if(fillamountTemp > 1){
								fillamountTemp = 1;
							}
							barExp.fillAmount = fillamountTemp;
						} else {
							// Mixed or partial DEX slots add only the raw sum. This includes all
							// three DEX ids placed in another order.
							experienceTemp = itm1.Experience + itm2.Experience + itm3.Experience + allyPlayer1.Experience;
							switch (Application.systemLanguage) {
							case SystemLanguage.English:
								textExp.text = "Obtained Exp: " + (itm1.Experience + itm2.Experience + itm3.Experience);
								break;
							case SystemLanguage.Spanish: 
								textExp.text = "Exp Obtenida: " + (itm1.Experience + itm2.Experience + itm3.Experience);
								break;
							default: 
								textExp.text = "Obtained Exp: " + (itm1.Experience + itm2.Experience + itm3.Experience);
								break;
							}
							textExpRemaining.text = string.Empty;	

							fillamountTemp = (float)experienceTemp/expRequiredTemp;
							if(fillamountTemp > 1){
								fillamountTemp = 1;
							}
							barExp.fillAmount = fillamountTemp;
						}
						// Tier 1 example with cost[0] = 100: level 9 and experienceTemp 150 give
						// level 10 with 50 left, and the second band then needs a full cost[1]
						// before the level moves again.
						switch (allyPlayer1.Tier) {
						case 1:
							if (levelTemp >= 1 && levelTemp < 10) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[0]) {
									while (experienceTemp >= experienceRequiredforLvlUp[0] && aux == false) {
										if (levelTemp >= 10) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[0];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 10 && levelTemp < 20) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[1]) {
									while (experienceTemp >= experienceRequiredforLvlUp[1] && aux == false) {
										if (levelTemp >= 20) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[1];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 20 && levelTemp < 30) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[2]) {
									while (experienceTemp >= experienceRequiredforLvlUp[2] && aux == false) {
										if (levelTemp >= 30) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[2];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 30 && levelTemp < 40) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[3]) {
									while (experienceTemp >= experienceRequiredforLvlUp[3] && aux == false) {
										if (levelTemp >= 40) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[3];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 40 && levelTemp < 50) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[4]) {
									while (experienceTemp >= experienceRequiredforLvlUp[4] && aux == false) {
										if (levelTemp >= 50) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[4];
											levelTemp++;
										}
									}
								}
							}
							break;
						// Tier 2 example with cost[4] = 300: level 1 and experienceTemp 950 climb
						// to level 4 with 50 left, after three passes spend 900.
						case 2:
							if (levelTemp >= 1 && levelTemp < 10) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[4]) {
									while (experienceTemp >= experienceRequiredforLvlUp[4] && aux == false) {
										if (levelTemp >= 10) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[4];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 10 && levelTemp < 20) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[5]) {
									while (experienceTemp >= experienceRequiredforLvlUp[5] && aux == false) {
										if (levelTemp >= 20) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[5];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 20 && levelTemp < 30) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[6]) {
									while (experienceTemp >= experienceRequiredforLvlUp[6] && aux == false) {
										if (levelTemp >= 30) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[6];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 30 && levelTemp < 40) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[7]) {
									while (experienceTemp >= experienceRequiredforLvlUp[7] && aux == false) {
										if (levelTemp >= 40) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[7];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 40 && levelTemp < 50) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[8]) {
									while (experienceTemp >= experienceRequiredforLvlUp[8] && aux == false) {
										if (levelTemp >= 50) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[8];
											levelTemp++;
										}
									}
								}
							}
							break;
						// Tier 3 example with cost[8] = 400 and cost[9] = 600: level 9 and
						// experienceTemp 1000 give level 10 with 600 left, and one pass at cost[9]
						// then gives level 11 with 0 left.
						case 3:
							if (levelTemp >= 1 && levelTemp < 10) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[8]) {
									while (experienceTemp >= experienceRequiredforLvlUp[8] && aux == false) {
										if (levelTemp >= 10) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[8];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 10 && levelTemp < 20) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[9]) {
									while (experienceTemp >= experienceRequiredforLvlUp[9] && aux == false) {
										if (levelTemp >= 20) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[9];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 20 && levelTemp < 30) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[10]) {
									while (experienceTemp >= experienceRequiredforLvlUp[10] && aux == false) {
										if (levelTemp >= 30) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[10];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 30 && levelTemp < 40) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[11]) {
									while (experienceTemp >= experienceRequiredforLvlUp[11] && aux == false) {
										if (levelTemp >= 40) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[11];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 40 && levelTemp < 50) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[12]) {
									while (experienceTemp >= experienceRequiredforLvlUp[12] && aux == false) {
										if (levelTemp >= 50) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[12];
											levelTemp++;
										}
									}
								}
							}
							break;
						// Tier 4 starts at index 12, which tier 3 uses for levels 40 to 49. A tier
						// 3 ally at level 45 and a tier 4 ally at level 5 therefore pay the same
						// per level.
						case 4:
							if (levelTemp >= 1 && levelTemp < 10) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[12]) {
									while (experienceTemp >= experienceRequiredforLvlUp[12] && aux == false) {
										if (levelTemp >= 10) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[12];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 10 && levelTemp < 20) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[13]) {
									while (experienceTemp >= experienceRequiredforLvlUp[13] && aux == false) {
										if (levelTemp >= 20) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[13];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 20 && levelTemp < 30) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[14]) {
									while (experienceTemp >= experienceRequiredforLvlUp[14] && aux == false) {
										if (levelTemp >= 30) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[14];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 30 && levelTemp < 40) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[15]) {
									while (experienceTemp >= experienceRequiredforLvlUp[15] && aux == false) {
										if (levelTemp >= 40) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[15];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 40 && levelTemp < 50) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[16]) {
									while (experienceTemp >= experienceRequiredforLvlUp[16] && aux == false) {
										if (levelTemp >= 50) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[16];
											levelTemp++;
										}
									}
								}
							}
							break;
						// Tier 5 walks indices 16 to 20 with the same carry between bands.
						case 5:
							if (levelTemp >= 1 && levelTemp < 10) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[16]) {
									while (experienceTemp >= experienceRequiredforLvlUp[16] && aux == false) {
										if (levelTemp >= 10) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[16];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 10 && levelTemp < 20) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[17]) {
									while (experienceTemp >= experienceRequiredforLvlUp[17] && aux == false) {
										if (levelTemp >= 20) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[17];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 20 && levelTemp < 30) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[18]) {
									while (experienceTemp >= experienceRequiredforLvlUp[18] && aux == false) {
										if (levelTemp >= 30) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[18];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 30 && levelTemp < 40) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[19]) {
									while (experienceTemp >= experienceRequiredforLvlUp[19] && aux == false) {
										if (levelTemp >= 40) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[19];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 40 && levelTemp < 50) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[20]) {
									while (experienceTemp >= experienceRequiredforLvlUp[20] && aux == false) {
										if (levelTemp >= 50) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[20];
											levelTemp++;
										}
									}
								}
							}
							break;
						default:
							break;
						}
						textLvl.text = allyPlayer1.Level.ToString ();
						textLvlSiguiente.text = levelTemp.ToString ();
						// DEX runes are 3 for 46, 47, 48 in order and 2 for an in-slot pair, such
						// as 47 in slot 1 with 48 in slot 2.
						if (itemIdSlotTraining [0] == 46 && itemIdSlotTraining [1] == 47 && itemIdSlotTraining [2] == 48) {
							runesImg.sprite = runesSprite [3];
						} else if (itemIdSlotTraining [0] == 46 && itemIdSlotTraining [1] == 47 || itemIdSlotTraining [0] == 46 && itemIdSlotTraining [2] == 48 || itemIdSlotTraining [1] == 47 && itemIdSlotTraining [2] == 48) {
							runesImg.sprite = runesSprite [2];
						}
						if (itemIdSlotTraining [0] != 0) {
							switch (Application.systemLanguage) {
							case SystemLanguage.English:
								textSlotTraining [0].text = itm1.Name;
								break;
							case SystemLanguage.Spanish: 
								textSlotTraining [0].text = itm1.Nombre;
								break;
							default: 
								textSlotTraining [0].text = itm1.Name;
								break;
							}
							textExpSlotTraining[0].text = "Exp: " + itm1.Experience;
						}
						if (itemIdSlotTraining [1] != 0) {
							switch (Application.systemLanguage) {
							case SystemLanguage.English:
								textSlotTraining [1].text = itm2.Name;
								break;
							case SystemLanguage.Spanish: 
								textSlotTraining [1].text = itm2.Nombre;
								break;
							default: 
								textSlotTraining [1].text = itm2.Name;
								break;
							}
							textExpSlotTraining[1].text = "Exp: " + itm2.Experience;
						}
						if (itemIdSlotTraining [2] != 0) {
							switch (Application.systemLanguage) {
							case SystemLanguage.English:
								textSlotTraining [2].text = itm3.Name;
								break;
							case SystemLanguage.Spanish: 
								textSlotTraining [2].text = itm3.Nombre;
								break;
							default: 
								textSlotTraining [2].text = itm3.Name;
								break;
							}
							textExpSlotTraining[2].text = "Exp: " + itm3.Experience;
						}
						// As with STR, this call happens only once a DEX placement has been
						// accepted.
						DesactiveBlackBg (1);	
					}
					break;
				// The RNG branch differs from STR only in its ids (49-51), accepted and tested as its
				// set in the pricing, bonus and rune tests.
				case "RNG":
					// RNG admits only 49, 50 and 51, shown with sprites 7, 8 and 9.
					if (item == 49 || item == 50 || item == 51) {
						itemIdSlotTraining [slotTrainingSelected] = item;
						imgSlotTraining [slotTrainingSelected].sprite = spritesTraining [item - 42];
						menusItemsTraining [slotTrainingSelected].SetActive (false);
						acceptTraning.SetActive (true);
						cancelTraining.SetActive (true);
						runesImg.sprite = runesSprite[1];

						// The set price for RNG needs 49, 50, 51 in slots 0, 1, 2. The order 51,
						// 50, 49, for example, is charged three single prices.
						if ( (itemIdSlotTraining [0] == 49 && itemIdSlotTraining [1] == 50 && itemIdSlotTraining [2] == 51) || (itemIdSlotTraining [0] == 55 && itemIdSlotTraining [1] == 56 && itemIdSlotTraining [2] == 57) || (itemIdSlotTraining [0] == 58 && itemIdSlotTraining [1] == 59 && itemIdSlotTraining [2] == 60)) {
							goldTraining = priceGoldTraining[1];
						}
						else if (itemIdSlotTraining [0] != 0 && itemIdSlotTraining [1] != 0 && itemIdSlotTraining [2] != 0) {
							goldTraining = priceGoldTraining[0] * 3;
						}
						else if ((itemIdSlotTraining [0] != 0 && itemIdSlotTraining [1] != 0) || (itemIdSlotTraining [1] != 0 && itemIdSlotTraining [2] != 0) || (itemIdSlotTraining [2] != 0 && itemIdSlotTraining [0] != 0)) {
							goldTraining = priceGoldTraining[0] * 2;
						}
						else if (itemIdSlotTraining [0] != 0 || itemIdSlotTraining [1] != 0 || itemIdSlotTraining [2] != 0) {
							goldTraining = priceGoldTraining[0];
						}			

						if (DataBase.currency[0] < goldTraining) {
							acceptTraning.SetActive (false);
							cancelTraining.SetActive (false);
							goldTrainingText.color = Color.red; 
						}else
						{
							goldTrainingText.color = Color.white;
						}

						// The price label is rewritten on every accepted selection, even when it
						// stays red and the buttons stay hidden.
						goldTrainingText.text = "" + goldTraining;


						Currency itm1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
						Currency itm2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
						Currency itm3 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();
						levelTemp = allyPlayer1.Level;
						// RNG bonus example: experience 20, 25 and 26 sums to 71, and 71 * 50 /
						// 100 truncates to 35, so the gain is 106.
						if ( (itemIdSlotTraining [0] == 49 && itemIdSlotTraining [1] == 50 && itemIdSlotTraining [2] == 51) || (itemIdSlotTraining [0] == 55 && itemIdSlotTraining [1] == 56 && itemIdSlotTraining [2] == 57) || (itemIdSlotTraining [0] == 58 && itemIdSlotTraining [1] == 59 && itemIdSlotTraining [2] == 60)) {
							experienceTemp = itm1.Experience + itm2.Experience + itm3.Experience + (itm1.Experience + itm2.Experience + itm3.Experience) * 50 / 100 + allyPlayer1.Experience;
							switch (Application.systemLanguage) {
							case SystemLanguage.English:
								textExp.text = "Obtained Exp: " + (itm1.Experience + itm2.Experience + itm3.Experience + (itm1.Experience + itm2.Experience + itm3.Experience) * 50 / 100);
								break;
							case SystemLanguage.Spanish: 
								textExp.text = "Exp Obtenida: " + (itm1.Experience + itm2.Experience + itm3.Experience + (itm1.Experience + itm2.Experience + itm3.Experience) * 50 / 100);
								break;
							default: 
								textExp.text = "Obtained Exp: " + (itm1.Experience + itm2.Experience + itm3.Experience + (itm1.Experience + itm2.Experience + itm3.Experience) * 50 / 100);
								break;
							}
							textExpRemaining.text = string.Empty;	
							fillamountTemp = (float)experienceTemp/expRequiredTemp;
							if(fillamountTemp > 1){
								fillamountTemp = 1;
							}
							barExp.fillAmount = fillamountTemp;
						} else {
							// Any RNG arrangement other than the ordered set gains only the raw
							// sum.
							experienceTemp = itm1.Experience + itm2.Experience + itm3.Experience + allyPlayer1.Experience;
							switch (Application.systemLanguage) {
							case SystemLanguage.English:
								textExp.text = "Obtained Exp: " + (itm1.Experience + itm2.Experience + itm3.Experience);
								break;
							case SystemLanguage.Spanish: 
								textExp.text = "Exp Obtenida: " + (itm1.Experience + itm2.Experience + itm3.Experience);
								break;
							default: 
								textExp.text = "Obtained Exp: " + (itm1.Experience + itm2.Experience + itm3.Experience);
								break;
							}
							textExpRemaining.text = string.Empty;	
							fillamountTemp = (float)experienceTemp/expRequiredTemp;
							if(fillamountTemp > 1){
								fillamountTemp = 1;
							}
							barExp.fillAmount = fillamountTemp;
						}
						// A tier 1 ally at level 49 with enough experience for several levels
						// gains only one. The last band stops at 50, and the rest stays in
						// experienceTemp.
						switch (allyPlayer1.Tier) {
						case 1:
							if (levelTemp >= 1 && levelTemp < 10) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[0]) {
									while (experienceTemp >= experienceRequiredforLvlUp[0] && aux == false) {
										if (levelTemp >= 10) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[0];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 10 && levelTemp < 20) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[1]) {
									while (experienceTemp >= experienceRequiredforLvlUp[1] && aux == false) {
										if (levelTemp >= 20) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[1];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 20 && levelTemp < 30) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[2]) {
									while (experienceTemp >= experienceRequiredforLvlUp[2] && aux == false) {
										if (levelTemp >= 30) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[2];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 30 && levelTemp < 40) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[3]) {
									while (experienceTemp >= experienceRequiredforLvlUp[3] && aux == false) {
										if (levelTemp >= 40) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[3];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 40 && levelTemp < 50) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[4]) {
									while (experienceTemp >= experienceRequiredforLvlUp[4] && aux == false) {
										if (levelTemp >= 50) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[4];
											levelTemp++;
										}
									}
								}
							}
							break;
						// A tier 2 RNG ally walks indices 4 to 8, the same table as tier 2 in the
						// other classes.
						case 2:
							if (levelTemp >= 1 && levelTemp < 10) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[4]) {
									while (experienceTemp >= experienceRequiredforLvlUp[4] && aux == false) {
										if (levelTemp >= 10) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[4];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 10 && levelTemp < 20) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[5]) {
									while (experienceTemp >= experienceRequiredforLvlUp[5] && aux == false) {
										if (levelTemp >= 20) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[5];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 20 && levelTemp < 30) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[6]) {
									while (experienceTemp >= experienceRequiredforLvlUp[6] && aux == false) {
										if (levelTemp >= 30) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[6];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 30 && levelTemp < 40) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[7]) {
									while (experienceTemp >= experienceRequiredforLvlUp[7] && aux == false) {
										if (levelTemp >= 40) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[7];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 40 && levelTemp < 50) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[8]) {
									while (experienceTemp >= experienceRequiredforLvlUp[8] && aux == false) {
										if (levelTemp >= 50) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[8];
											levelTemp++;
										}
									}
								}
							}
							break;
						// Tier 3 walks indices 8 to 12, so its first band costs what tier 2
						// charges for 40 to 49.
						case 3:
							if (levelTemp >= 1 && levelTemp < 10) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[8]) {
									while (experienceTemp >= experienceRequiredforLvlUp[8] && aux == false) {
										if (levelTemp >= 10) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[8];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 10 && levelTemp < 20) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[9]) {
									while (experienceTemp >= experienceRequiredforLvlUp[9] && aux == false) {
										if (levelTemp >= 20) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[9];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 20 && levelTemp < 30) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[10]) {
									while (experienceTemp >= experienceRequiredforLvlUp[10] && aux == false) {
										if (levelTemp >= 30) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[10];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 30 && levelTemp < 40) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[11]) {
									while (experienceTemp >= experienceRequiredforLvlUp[11] && aux == false) {
										if (levelTemp >= 40) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[11];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 40 && levelTemp < 50) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[12]) {
									while (experienceTemp >= experienceRequiredforLvlUp[12] && aux == false) {
										if (levelTemp >= 50) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[12];
											levelTemp++;
										}
									}
								}
							}
							break;
						case 4:
							if (levelTemp >= 1 && levelTemp < 10) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[12]) {
									while (experienceTemp >= experienceRequiredforLvlUp[12] && aux == false) {
										if (levelTemp >= 10) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[12];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 10 && levelTemp < 20) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[13]) {
									while (experienceTemp >= experienceRequiredforLvlUp[13] && aux == false) {
										if (levelTemp >= 20) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[13];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 20 && levelTemp < 30) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[14]) {
									while (experienceTemp >= experienceRequiredforLvlUp[14] && aux == false) {
										if (levelTemp >= 30) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[14];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 30 && levelTemp < 40) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[15]) {
									while (experienceTemp >= experienceRequiredforLvlUp[15] && aux == false) {
										if (levelTemp >= 40) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[15];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 40 && levelTemp < 50) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[16]) {
									while (experienceTemp >= experienceRequiredforLvlUp[16] && aux == false) {
										if (levelTemp >= 50) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[16];
											levelTemp++;
										}
									}
								}
							}
							break;
						case 5:
							if (levelTemp >= 1 && levelTemp < 10) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[16]) {
									while (experienceTemp >= experienceRequiredforLvlUp[16] && aux == false) {
										if (levelTemp >= 10) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[16];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 10 && levelTemp < 20) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[17]) {
									while (experienceTemp >= experienceRequiredforLvlUp[17] && aux == false) {
										if (levelTemp >= 20) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[17];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 20 && levelTemp < 30) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[18]) {
									while (experienceTemp >= experienceRequiredforLvlUp[18] && aux == false) {
										if (levelTemp >= 30) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[18];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 30 && levelTemp < 40) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[19]) {
									while (experienceTemp >= experienceRequiredforLvlUp[19] && aux == false) {
										if (levelTemp >= 40) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[19];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 40 && levelTemp < 50) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[20]) {
									while (experienceTemp >= experienceRequiredforLvlUp[20] && aux == false) {
										if (levelTemp >= 50) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[20];
											levelTemp++;
										}
									}
								}
							}
							break;
						default:
							break;
						}
						// Both level labels are rewritten on every accepted selection, so
						// replacing an item in a slot also refreshes the projection.
						textLvl.text = allyPlayer1.Level.ToString ();
						textLvlSiguiente.text = levelTemp.ToString ();
						// RNG runes are 3 for 49, 50, 51 in order and 2 for a pair in its own
						// slots. A pair out of place, such as 50 in slot 0, leaves image 1.
						if (itemIdSlotTraining [0] == 49 && itemIdSlotTraining [1] == 50 && itemIdSlotTraining [2] == 51) {
							runesImg.sprite = runesSprite [3];
						} else if (itemIdSlotTraining [0] == 49 && itemIdSlotTraining [1] == 50 || itemIdSlotTraining [0] == 49 && itemIdSlotTraining [2] == 51 || itemIdSlotTraining [1] == 50 && itemIdSlotTraining [2] == 51) {
							runesImg.sprite = runesSprite [2];
						}
						if (itemIdSlotTraining [0] != 0) {
							switch (Application.systemLanguage) {
							case SystemLanguage.English:
								textSlotTraining [0].text = itm1.Name;
								break;
							case SystemLanguage.Spanish: 
								textSlotTraining [0].text = itm1.Nombre;
								break;
							default: 
								textSlotTraining [0].text = itm1.Name;
								break;
							}
							textExpSlotTraining[0].text = "Exp: " + itm1.Experience;
						}
						if (itemIdSlotTraining [1] != 0) {
							switch (Application.systemLanguage) {
							case SystemLanguage.English:
								textSlotTraining [1].text = itm2.Name;
								break;
							case SystemLanguage.Spanish: 
								textSlotTraining [1].text = itm2.Nombre;
								break;
							default: 
								textSlotTraining [1].text = itm2.Name;
								break;
							}
							textExpSlotTraining[1].text = "Exp: " + itm2.Experience;
						}
						if (itemIdSlotTraining [2] != 0) {
							switch (Application.systemLanguage) {
							case SystemLanguage.English:
								textSlotTraining [2].text = itm3.Name;
								break;
							case SystemLanguage.Spanish: 
								textSlotTraining [2].text = itm3.Nombre;
								break;
							default: 
								textSlotTraining [2].text = itm3.Name;
								break;
							}
							textExpSlotTraining[2].text = "Exp: " + itm3.Experience;
						}
						// This call happens only once an RNG placement has been accepted.
						DesactiveBlackBg (1);	
					}
					break;
				// The WIS branch differs from STR only in its ids (52-54), accepted and tested as its
				// set in the pricing, bonus and rune tests.
				case "WIS":
					// WIS admits only 52, 53 and 54, shown with sprites 10, 11 and 12.
					if (item == 52 || item == 53 || item == 54) {
						itemIdSlotTraining [slotTrainingSelected] = item;
						imgSlotTraining [slotTrainingSelected].sprite = spritesTraining [item - 42];
						menusItemsTraining [slotTrainingSelected].SetActive (false);
						acceptTraning.SetActive (true);
						cancelTraining.SetActive (true);
						runesImg.sprite = runesSprite[1];

						// The WIS set price needs 52, 53, 54 in slot order; any other full
						// arrangement costs three single prices.
						if ( (itemIdSlotTraining [0] == 52 && itemIdSlotTraining [1] == 53 && itemIdSlotTraining [2] == 54) || (itemIdSlotTraining [0] == 55 && itemIdSlotTraining [1] == 56 && itemIdSlotTraining [2] == 57) || (itemIdSlotTraining [0] == 58 && itemIdSlotTraining [1] == 59 && itemIdSlotTraining [2] == 60)) {
							goldTraining = priceGoldTraining[1];
						}
						else if (itemIdSlotTraining [0] != 0 && itemIdSlotTraining [1] != 0 && itemIdSlotTraining [2] != 0) {
							goldTraining = priceGoldTraining[0] * 3;
						}
						else if ((itemIdSlotTraining [0] != 0 && itemIdSlotTraining [1] != 0) || (itemIdSlotTraining [1] != 0 && itemIdSlotTraining [2] != 0) || (itemIdSlotTraining [2] != 0 && itemIdSlotTraining [0] != 0)) {
							goldTraining = priceGoldTraining[0] * 2;
						}
						else if (itemIdSlotTraining [0] != 0 || itemIdSlotTraining [1] != 0 || itemIdSlotTraining [2] != 0) {
							goldTraining = priceGoldTraining[0];
						}			

						if (DataBase.currency[0] < goldTraining) {
							acceptTraning.SetActive (false);
							cancelTraining.SetActive (false);
							goldTrainingText.color = Color.red; 
						}else
						{
							goldTrainingText.color = Color.white;
						}

						// The price text is written after the colour, so a short balance shows the
						// red price alongside the hidden buttons.
						goldTrainingText.text = "" + goldTraining;

						Currency itm1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
						Currency itm2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
						Currency itm3 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();
						levelTemp = allyPlayer1.Level;
						// WIS bonus example: experience 60 in each slot sums to 180, the bonus is
						// 90, and the gain is 270.
						if ( (itemIdSlotTraining [0] == 52 && itemIdSlotTraining [1] == 53 && itemIdSlotTraining [2] == 54) || (itemIdSlotTraining [0] == 55 && itemIdSlotTraining [1] == 56 && itemIdSlotTraining [2] == 57) || (itemIdSlotTraining [0] == 58 && itemIdSlotTraining [1] == 59 && itemIdSlotTraining [2] == 60)) {
							experienceTemp = itm1.Experience + itm2.Experience + itm3.Experience + (itm1.Experience + itm2.Experience + itm3.Experience) * 50 / 100 + allyPlayer1.Experience;
							switch (Application.systemLanguage) {
							case SystemLanguage.English:
								textExp.text = "Obtained Exp: " + (itm1.Experience + itm2.Experience + itm3.Experience + (itm1.Experience + itm2.Experience + itm3.Experience) * 50 / 100);
								break;
							case SystemLanguage.Spanish: 
								textExp.text = "Exp Obtenida: " + (itm1.Experience + itm2.Experience + itm3.Experience + (itm1.Experience + itm2.Experience + itm3.Experience) * 50 / 100);
								break;
							default: 
								textExp.text = "Obtained Exp: " + (itm1.Experience + itm2.Experience + itm3.Experience + (itm1.Experience + itm2.Experience + itm3.Experience) * 50 / 100);
								break;
							}
							textExpRemaining.text = string.Empty;	
							fillamountTemp = (float)experienceTemp/expRequiredTemp;
							if(fillamountTemp > 1){
								fillamountTemp = 1;
							}
							barExp.fillAmount = fillamountTemp;
						} else {
							// Without the ordered WIS set, the gain is the raw sum of the three
							// slot records.
							experienceTemp = itm1.Experience + itm2.Experience + itm3.Experience + allyPlayer1.Experience;
							switch (Application.systemLanguage) {
							case SystemLanguage.English:
								textExp.text = "Obtained Exp: " + (itm1.Experience + itm2.Experience + itm3.Experience);
								break;
							case SystemLanguage.Spanish: 
								textExp.text = "Exp Obtenida: " + (itm1.Experience + itm2.Experience + itm3.Experience);
								break;
							default: 
								textExp.text = "Obtained Exp: " + (itm1.Experience + itm2.Experience + itm3.Experience);
								break;
							}
							textExpRemaining.text = string.Empty;	
							fillamountTemp = (float)experienceTemp/expRequiredTemp;
							if(fillamountTemp > 1){
								fillamountTemp = 1;
							}
							barExp.fillAmount = fillamountTemp;
						}
						// The WIS tier walk uses the same index rule: 4 * (tier - 1) plus the band
						// number.
						switch (allyPlayer1.Tier) {
						case 1:
							if (levelTemp >= 1 && levelTemp < 10) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[0]) {
									while (experienceTemp >= experienceRequiredforLvlUp[0] && aux == false) {
										if (levelTemp >= 10) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[0];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 10 && levelTemp < 20) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[1]) {
									while (experienceTemp >= experienceRequiredforLvlUp[1] && aux == false) {
										if (levelTemp >= 20) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[1];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 20 && levelTemp < 30) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[2]) {
									while (experienceTemp >= experienceRequiredforLvlUp[2] && aux == false) {
										if (levelTemp >= 30) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[2];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 30 && levelTemp < 40) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[3]) {
									while (experienceTemp >= experienceRequiredforLvlUp[3] && aux == false) {
										if (levelTemp >= 40) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[3];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 40 && levelTemp < 50) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[4]) {
									while (experienceTemp >= experienceRequiredforLvlUp[4] && aux == false) {
										if (levelTemp >= 50) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[4];
											levelTemp++;
										}
									}
								}
							}
							break;
						// Tier 2 example with cost[4] = 250 and cost[5] = 400: level 8 and
						// experienceTemp 900 give level 10 with 400 left, then one level at
						// cost[5] gives level 11 with 0 left.
						case 2:
							if (levelTemp >= 1 && levelTemp < 10) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[4]) {
									while (experienceTemp >= experienceRequiredforLvlUp[4] && aux == false) {
										if (levelTemp >= 10) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[4];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 10 && levelTemp < 20) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[5]) {
									while (experienceTemp >= experienceRequiredforLvlUp[5] && aux == false) {
										if (levelTemp >= 20) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[5];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 20 && levelTemp < 30) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[6]) {
									while (experienceTemp >= experienceRequiredforLvlUp[6] && aux == false) {
										if (levelTemp >= 30) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[6];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 30 && levelTemp < 40) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[7]) {
									while (experienceTemp >= experienceRequiredforLvlUp[7] && aux == false) {
										if (levelTemp >= 40) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[7];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 40 && levelTemp < 50) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[8]) {
									while (experienceTemp >= experienceRequiredforLvlUp[8] && aux == false) {
										if (levelTemp >= 50) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[8];
											levelTemp++;
										}
									}
								}
							}
							break;
						case 3:
							if (levelTemp >= 1 && levelTemp < 10) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[8]) {
									while (experienceTemp >= experienceRequiredforLvlUp[8] && aux == false) {
										if (levelTemp >= 10) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[8];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 10 && levelTemp < 20) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[9]) {
									while (experienceTemp >= experienceRequiredforLvlUp[9] && aux == false) {
										if (levelTemp >= 20) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[9];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 20 && levelTemp < 30) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[10]) {
									while (experienceTemp >= experienceRequiredforLvlUp[10] && aux == false) {
										if (levelTemp >= 30) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[10];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 30 && levelTemp < 40) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[11]) {
									while (experienceTemp >= experienceRequiredforLvlUp[11] && aux == false) {
										if (levelTemp >= 40) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[11];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 40 && levelTemp < 50) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[12]) {
									while (experienceTemp >= experienceRequiredforLvlUp[12] && aux == false) {
										if (levelTemp >= 50) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[12];
											levelTemp++;
										}
									}
								}
							}
							break;
						case 4:
							if (levelTemp >= 1 && levelTemp < 10) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[12]) {
									while (experienceTemp >= experienceRequiredforLvlUp[12] && aux == false) {
										if (levelTemp >= 10) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[12];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 10 && levelTemp < 20) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[13]) {
									while (experienceTemp >= experienceRequiredforLvlUp[13] && aux == false) {
										if (levelTemp >= 20) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[13];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 20 && levelTemp < 30) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[14]) {
									while (experienceTemp >= experienceRequiredforLvlUp[14] && aux == false) {
										if (levelTemp >= 30) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[14];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 30 && levelTemp < 40) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[15]) {
									while (experienceTemp >= experienceRequiredforLvlUp[15] && aux == false) {
										if (levelTemp >= 40) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[15];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 40 && levelTemp < 50) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[16]) {
									while (experienceTemp >= experienceRequiredforLvlUp[16] && aux == false) {
										if (levelTemp >= 50) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[16];
											levelTemp++;
										}
									}
								}
							}
							break;
						case 5:
							if (levelTemp >= 1 && levelTemp < 10) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[16]) {
									while (experienceTemp >= experienceRequiredforLvlUp[16] && aux == false) {
										if (levelTemp >= 10) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[16];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 10 && levelTemp < 20) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[17]) {
									while (experienceTemp >= experienceRequiredforLvlUp[17] && aux == false) {
										if (levelTemp >= 20) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[17];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 20 && levelTemp < 30) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[18]) {
									while (experienceTemp >= experienceRequiredforLvlUp[18] && aux == false) {
										if (levelTemp >= 30) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[18];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 30 && levelTemp < 40) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[19]) {
									while (experienceTemp >= experienceRequiredforLvlUp[19] && aux == false) {
										if (levelTemp >= 40) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[19];
											levelTemp++;
										}
									}
								}
							}
							if (levelTemp >= 40 && levelTemp < 50) {
								bool aux = false;
								if (experienceTemp >= experienceRequiredforLvlUp[20]) {
									while (experienceTemp >= experienceRequiredforLvlUp[20] && aux == false) {
										if (levelTemp >= 50) {
											aux = true;
										} else {
											experienceTemp -= experienceRequiredforLvlUp[20];
											levelTemp++;
										}
									}
								}
							}
							break;
						default:
							break;
						}
						textLvl.text = allyPlayer1.Level.ToString ();
						textLvlSiguiente.text = levelTemp.ToString ();
						// WIS runes are 3 for 52, 53, 54 in order and 2 for any two of them in
						// their own slots.
						if (itemIdSlotTraining [0] == 52 && itemIdSlotTraining [1] == 53 && itemIdSlotTraining [2] == 54) {
							runesImg.sprite = runesSprite [3];
						} else if (itemIdSlotTraining [0] == 52 && itemIdSlotTraining [1] == 53 || itemIdSlotTraining [0] == 52 && itemIdSlotTraining [2] == 54 || itemIdSlotTraining [1] == 53 && itemIdSlotTraining [2] == 54) {
							runesImg.sprite = runesSprite [2];
						}
						if (itemIdSlotTraining [0] != 0) {
							switch (Application.systemLanguage) {
							case SystemLanguage.English:
								textSlotTraining [0].text = itm1.Name;
								break;
							case SystemLanguage.Spanish: 
								textSlotTraining [0].text = itm1.Nombre;
								break;
							default: 
								textSlotTraining [0].text = itm1.Name;
								break;
							}
							textExpSlotTraining[0].text = "Exp: " + itm1.Experience;
						}
						if (itemIdSlotTraining [1] != 0) {
							switch (Application.systemLanguage) {
							case SystemLanguage.English:
								textSlotTraining [1].text = itm2.Name;
								break;
							case SystemLanguage.Spanish: 
								textSlotTraining [1].text = itm2.Nombre;
								break;
							default: 
								textSlotTraining [1].text = itm2.Name;
								break;
							}
							textExpSlotTraining[1].text = "Exp: " + itm2.Experience;
						}
						if (itemIdSlotTraining [2] != 0) {
							switch (Application.systemLanguage) {
							case SystemLanguage.English:
								textSlotTraining [2].text = itm3.Name;
								break;
							case SystemLanguage.Spanish: 
								textSlotTraining [2].text = itm3.Nombre;
								break;
							default: 
								textSlotTraining [2].text = itm3.Name;
								break;
							}
							textExpSlotTraining[2].text = "Exp: " + itm3.Experience;
						}
						// This call happens only once a WIS placement has been accepted.
						DesactiveBlackBg (1);	
					}
					break;
				default:
					break;
				}
			} else {
				// Ids outside 43 to 54 are placed for an ally of any class, with no class test.
				// The sprite rule is unchanged, so 55 uses sprite 13 and 60 uses sprite 18.
				itemIdSlotTraining [slotTrainingSelected] = item;
				imgSlotTraining [slotTrainingSelected].sprite = spritesTraining [item - 42];
				menusItemsTraining [slotTrainingSelected].SetActive (false);
				acceptTraning.SetActive (true);
				cancelTraining.SetActive (true);
				runesImg.sprite = runesSprite[1];

				// Here the set price is reached by 55, 56, 57 or 58, 59, 60 in slot order, because
				// the slot just written holds an id outside 43 to 54.
				if ( (itemIdSlotTraining [0] == 43 && itemIdSlotTraining [1] == 44 && itemIdSlotTraining [2] == 45) || (itemIdSlotTraining [0] == 55 && itemIdSlotTraining [1] == 56 && itemIdSlotTraining [2] == 57) || (itemIdSlotTraining [0] == 58 && itemIdSlotTraining [1] == 59 && itemIdSlotTraining [2] == 60)) {
					goldTraining = priceGoldTraining[1];
				}
				else if (itemIdSlotTraining [0] != 0 && itemIdSlotTraining [1] != 0 && itemIdSlotTraining [2] != 0) {
					// Any three filled slots that are not an ordered general set cost three single
					// prices. This includes a mix of class items and general items.
					goldTraining = priceGoldTraining[0] * 3;
				}
				else if ((itemIdSlotTraining [0] != 0 && itemIdSlotTraining [1] != 0) || (itemIdSlotTraining [1] != 0 && itemIdSlotTraining [2] != 0) || (itemIdSlotTraining [2] != 0 && itemIdSlotTraining [0] != 0)) {
					goldTraining = priceGoldTraining[0] * 2;
				}
				else if (itemIdSlotTraining [0] != 0 || itemIdSlotTraining [1] != 0 || itemIdSlotTraining [2] != 0) {
					goldTraining = priceGoldTraining[0];
				}			

				// This uses the same gold test as the class branches: a balance below goldTraining
				// hides both buttons and shows a red price.
				if (DataBase.currency[0] < goldTraining) {
					acceptTraning.SetActive (false);
					cancelTraining.SetActive (false);
					goldTrainingText.color = Color.red; 
				}else
				{
					goldTrainingText.color = Color.white;
				}

				goldTrainingText.text = "" + goldTraining;

				// Class items placed earlier in the other slots are still looked up here and
				// counted in the sums below.
				Currency itm1 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[0]).FirstOrDefault();
				Currency itm2 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[1]).FirstOrDefault();
				Currency itm3 = InitManager.currencyRoster.Where(p => p.Id == itemIdSlotTraining[2]).FirstOrDefault();
				levelTemp = allyPlayer1.Level;
				// The bonus applies only to the two general sets, 55 to 57 and 58 to 60, in slot
				// order. Example: 55, 56, 57 with 50 experience each sums to 150, the bonus is 75,
				// and the gain is 225.
				if ( (itemIdSlotTraining [0] == 55 && itemIdSlotTraining [1] == 56 && itemIdSlotTraining [2] == 57) || (itemIdSlotTraining [0] == 58 && itemIdSlotTraining [1] == 59 && itemIdSlotTraining [2] == 60)) {
					experienceTemp = itm1.Experience + itm2.Experience + itm3.Experience + (itm1.Experience + itm2.Experience + itm3.Experience) * 50 / 100 + allyPlayer1.Experience;
					switch (Application.systemLanguage) {
					case SystemLanguage.English:
						textExp.text = "Obtained Exp: " + (itm1.Experience + itm2.Experience + itm3.Experience + (itm1.Experience + itm2.Experience + itm3.Experience) * 50 / 100);
						break;
					case SystemLanguage.Spanish: 
						textExp.text = "Exp Obtenida: " + (itm1.Experience + itm2.Experience + itm3.Experience + (itm1.Experience + itm2.Experience + itm3.Experience) * 50 / 100);
						break;
					default: 
						textExp.text = "Obtained Exp: " + (itm1.Experience + itm2.Experience + itm3.Experience + (itm1.Experience + itm2.Experience + itm3.Experience) * 50 / 100);
						break;
					}
					textExpRemaining.text = string.Empty;	
					fillamountTemp = (float)experienceTemp/expRequiredTemp;
					if(fillamountTemp > 1){
						fillamountTemp = 1;
					}
					barExp.fillAmount = fillamountTemp;
				} else {
					// Any other mix, including class items beside a general item, gets the raw
					// sum.
					experienceTemp = itm1.Experience + itm2.Experience + itm3.Experience + allyPlayer1.Experience;
					switch (Application.systemLanguage) {
					case SystemLanguage.English:
						textExp.text = "Obtained Exp: " + (itm1.Experience + itm2.Experience + itm3.Experience);
						break;
					case SystemLanguage.Spanish: 
						textExp.text = "Exp Obtenida: " + (itm1.Experience + itm2.Experience + itm3.Experience);
						break;
					default: 
						textExp.text = "Obtained Exp: " + (itm1.Experience + itm2.Experience + itm3.Experience);
						break;
					}
					textExpRemaining.text = string.Empty;	
					fillamountTemp = (float)experienceTemp/expRequiredTemp;
					if(fillamountTemp > 1){
						fillamountTemp = 1;
					}
					barExp.fillAmount = fillamountTemp;
				}
				// This is the same tier walk as in the class branches, applied whatever the ally's
				// class. Tier 5 example with cost[16] = 1000, level 9 and experienceTemp 1500: one
				// pass gives level 10 with 500 left, and band two then needs
				// experienceRequiredforLvlUp[17].
				switch (allyPlayer1.Tier) {
				case 1:
					if (levelTemp >= 1 && levelTemp < 10) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[0]) {
							while (experienceTemp >= experienceRequiredforLvlUp[0] && aux == false) {
								if (levelTemp >= 10) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[0];
									levelTemp++;
								}
							}
						}
					}
					if (levelTemp >= 10 && levelTemp < 20) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[1]) {
							while (experienceTemp >= experienceRequiredforLvlUp[1] && aux == false) {
								if (levelTemp >= 20) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[1];
									levelTemp++;
								}
							}
						}
					}
					if (levelTemp >= 20 && levelTemp < 30) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[2]) {
							while (experienceTemp >= experienceRequiredforLvlUp[2] && aux == false) {
								if (levelTemp >= 30) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[2];
									levelTemp++;
								}
							}
						}
					}
					if (levelTemp >= 30 && levelTemp < 40) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[3]) {
							while (experienceTemp >= experienceRequiredforLvlUp[3] && aux == false) {
								if (levelTemp >= 40) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[3];
									levelTemp++;
								}
							}
						}
					}
					if (levelTemp >= 40 && levelTemp < 50) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[4]) {
							while (experienceTemp >= experienceRequiredforLvlUp[4] && aux == false) {
								if (levelTemp >= 50) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[4];
									levelTemp++;
								}
							}
						}
					}
					break;
				// Tier 2 walks indices 4 to 8.
				case 2:
					if (levelTemp >= 1 && levelTemp < 10) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[4]) {
							while (experienceTemp >= experienceRequiredforLvlUp[4] && aux == false) {
								if (levelTemp >= 10) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[4];
									levelTemp++;
								}
							}
						}
					}
					if (levelTemp >= 10 && levelTemp < 20) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[5]) {
							while (experienceTemp >= experienceRequiredforLvlUp[5] && aux == false) {
								if (levelTemp >= 20) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[5];
									levelTemp++;
								}
							}
						}
					}
					if (levelTemp >= 20 && levelTemp < 30) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[6]) {
							while (experienceTemp >= experienceRequiredforLvlUp[6] && aux == false) {
								if (levelTemp >= 30) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[6];
									levelTemp++;
								}
							}
						}
					}
					if (levelTemp >= 30 && levelTemp < 40) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[7]) {
							while (experienceTemp >= experienceRequiredforLvlUp[7] && aux == false) {
								if (levelTemp >= 40) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[7];
									levelTemp++;
								}
							}
						}
					}
					if (levelTemp >= 40 && levelTemp < 50) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[8]) {
							while (experienceTemp >= experienceRequiredforLvlUp[8] && aux == false) {
								if (levelTemp >= 50) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[8];
									levelTemp++;
								}
							}
						}
					}
					break;
				// Tier 3 walks indices 8 to 12.
				case 3:
					if (levelTemp >= 1 && levelTemp < 10) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[8]) {
							while (experienceTemp >= experienceRequiredforLvlUp[8] && aux == false) {
								if (levelTemp >= 10) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[8];
									levelTemp++;
								}
							}
						}
					}
					if (levelTemp >= 10 && levelTemp < 20) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[9]) {
							while (experienceTemp >= experienceRequiredforLvlUp[9] && aux == false) {
								if (levelTemp >= 20) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[9];
									levelTemp++;
								}
							}
						}
					}
					if (levelTemp >= 20 && levelTemp < 30) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[10]) {
							while (experienceTemp >= experienceRequiredforLvlUp[10] && aux == false) {
								if (levelTemp >= 30) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[10];
									levelTemp++;
								}
							}
						}
					}
					if (levelTemp >= 30 && levelTemp < 40) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[11]) {
							while (experienceTemp >= experienceRequiredforLvlUp[11] && aux == false) {
								if (levelTemp >= 40) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[11];
									levelTemp++;
								}
							}
						}
					}
					if (levelTemp >= 40 && levelTemp < 50) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[12]) {
							while (experienceTemp >= experienceRequiredforLvlUp[12] && aux == false) {
								if (levelTemp >= 50) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[12];
									levelTemp++;
								}
							}
						}
					}
					break;
				// Tier 4 walks indices 12 to 16.
				case 4:
					if (levelTemp >= 1 && levelTemp < 10) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[12]) {
							while (experienceTemp >= experienceRequiredforLvlUp[12] && aux == false) {
								if (levelTemp >= 10) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[12];
									levelTemp++;
								}
							}
						}
					}
					if (levelTemp >= 10 && levelTemp < 20) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[13]) {
							while (experienceTemp >= experienceRequiredforLvlUp[13] && aux == false) {
								if (levelTemp >= 20) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[13];
									levelTemp++;
								}
							}
						}
					}
					if (levelTemp >= 20 && levelTemp < 30) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[14]) {
							while (experienceTemp >= experienceRequiredforLvlUp[14] && aux == false) {
								if (levelTemp >= 30) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[14];
									levelTemp++;
								}
							}
						}
					}
					if (levelTemp >= 30 && levelTemp < 40) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[15]) {
							while (experienceTemp >= experienceRequiredforLvlUp[15] && aux == false) {
								if (levelTemp >= 40) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[15];
									levelTemp++;
								}
							}
						}
					}
					if (levelTemp >= 40 && levelTemp < 50) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[16]) {
							while (experienceTemp >= experienceRequiredforLvlUp[16] && aux == false) {
								if (levelTemp >= 50) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[16];
									levelTemp++;
								}
							}
						}
					}
					break;
				// Tier 5 walks indices 16 to 20.
				case 5:
					if (levelTemp >= 1 && levelTemp < 10) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[16]) {
							while (experienceTemp >= experienceRequiredforLvlUp[16] && aux == false) {
								if (levelTemp >= 10) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[16];
									levelTemp++;
								}
							}
						}
					}
					if (levelTemp >= 10 && levelTemp < 20) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[17]) {
							while (experienceTemp >= experienceRequiredforLvlUp[17] && aux == false) {
								if (levelTemp >= 20) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[17];
									levelTemp++;
								}
							}
						}
					}
					if (levelTemp >= 20 && levelTemp < 30) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[18]) {
							while (experienceTemp >= experienceRequiredforLvlUp[18] && aux == false) {
								if (levelTemp >= 30) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[18];
									levelTemp++;
								}
							}
						}
					}
					if (levelTemp >= 30 && levelTemp < 40) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[19]) {
							while (experienceTemp >= experienceRequiredforLvlUp[19] && aux == false) {
								if (levelTemp >= 40) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[19];
									levelTemp++;
								}
							}
						}
					}
					if (levelTemp >= 40 && levelTemp < 50) {
						bool aux = false;
						if (experienceTemp >= experienceRequiredforLvlUp[20]) {
							while (experienceTemp >= experienceRequiredforLvlUp[20] && aux == false) {
								if (levelTemp >= 50) {
									aux = true;
								} else {
									experienceTemp -= experienceRequiredforLvlUp[20];
									levelTemp++;
								}
							}
						}
					}
					break;
				// An unknown tier leaves the projected level equal to the stored level.
				default:
					break;
				}
				// As in the class branches, these show the stored level and then the projected
				// level.
				textLvl.text = allyPlayer1.Level.ToString ();
				textLvlSiguiente.text = levelTemp.ToString ();
				// Rune image 3 marks either general set in order, and image 2 marks an in-slot
				// pair from one of them. Pairs from different sets, such as 55 in slot 0 with 59
				// in slot 1, leave image 1.
				if (itemIdSlotTraining [0] == 55 && itemIdSlotTraining [1] == 56 && itemIdSlotTraining [2] == 57 || itemIdSlotTraining [0] == 58 && itemIdSlotTraining [1] == 59 && itemIdSlotTraining [2] == 60) {
					runesImg.sprite = runesSprite [3];
				} else if (itemIdSlotTraining [0] == 55 && itemIdSlotTraining [1] == 56 || itemIdSlotTraining [0] == 55 && itemIdSlotTraining [2] == 57 
					|| itemIdSlotTraining [1] == 56 && itemIdSlotTraining [2] == 57 || itemIdSlotTraining [0] == 58 && itemIdSlotTraining [1] == 59 
					|| itemIdSlotTraining [0] == 58 && itemIdSlotTraining [2] == 60 || itemIdSlotTraining [1] == 59 && itemIdSlotTraining [2] == 60) {
					runesImg.sprite = runesSprite [2];
				}
				// Filled slots are relabelled in the system language, and empty slots keep their
				// previous text.
				if (itemIdSlotTraining [0] != 0) {
					switch (Application.systemLanguage) {
					case SystemLanguage.English:
						textSlotTraining [0].text = itm1.Name;
						break;
					case SystemLanguage.Spanish: 
						textSlotTraining [0].text = itm1.Nombre;
						break;
					default: 
						textSlotTraining [0].text = itm1.Name;
						break;
					}
					textExpSlotTraining[0].text = "Exp: " + itm1.Experience;
				}
				if (itemIdSlotTraining [1] != 0) {
					switch (Application.systemLanguage) {
					case SystemLanguage.English:
						textSlotTraining [1].text = itm2.Name;
						break;
					case SystemLanguage.Spanish: 
						textSlotTraining [1].text = itm2.Nombre;
						break;
					default: 
						textSlotTraining [1].text = itm2.Name;
						break;
					}
					textExpSlotTraining[1].text = "Exp: " + itm2.Experience;
				}
				if (itemIdSlotTraining [2] != 0) {
					switch (Application.systemLanguage) {
					case SystemLanguage.English:
						textSlotTraining [2].text = itm3.Name;
						break;
					case SystemLanguage.Spanish: 
						textSlotTraining [2].text = itm3.Nombre;
						break;
					default: 
						textSlotTraining [2].text = itm3.Name;
						break;
					}
					textExpSlotTraining[2].text = "Exp: " + itm3.Experience;
				}
				// This runs only for an accepted general placement, completing the same sequence
				// as the class branches.
				DesactiveBlackBg (1);	
			}
		}
	}
}
