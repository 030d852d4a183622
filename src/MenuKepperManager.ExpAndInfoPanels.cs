/*
 * Looks up the ally currently selected in the menu and drives two of its panels from that ally's
 * tier, class and level. Every lookup uses the same chain: allyIdTemp indexes allySlotIdTemp, and
 * the resulting id is matched against InitManager.allyRoster, so both fields must be set before
 * any method here runs. ExpRemaining only writes a threshold into the shared field expRequiredTemp
 * and shows nothing itself. OpenInfoLevelRewards resets and then repaints the lock, star and
 * reward images before activating its panel, while the remaining methods only toggle panel objects
 * on and off.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

using UnityEngine.UI;


public partial class MenuKepperManager : MonoBehaviour
{

	/// <summary>
	/// Picks the experience threshold for the selected ally's current level band and stores it in
	/// expRequiredTemp; nothing is returned, so callers read the field after this call.
	/// FirstOrDefault returns null when no roster entry has the slot's id, and reading ally.Tier
	/// then throws, so the slot id must exist in the roster.
	/// </summary>
	public void ExpRemaining() {
		
		//COMPARO LEVEL ALLY Y REMAINING EXPERIENCE
		
		Ally ally = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();

		// The index into experienceRequiredforLvlUp is 4 × (Tier − 1) + Level / 10. For example,
		// tier 3 at level 27 gives 8 + 2 = 10. Each tier spans five bands but advances only four
		// slots, so the last band of one tier and the first band of the next read the same entry:
		// tier 1 at level 45 and tier 2 at level 5 both use index 4. Tier 5 at levels 40 to 49
		// reaches index 20, so the array needs at least 21 entries.
		switch(ally.Tier)
		{
			case 1:
				// The bands cover levels 1 to 49 only. At level 0 or at 50 and above no branch
				// matches and expRequiredTemp keeps whatever value an earlier call left, as it
				// also does for a tier outside 1 to 5.
				if(ally.Level>=1 && ally.Level<10){ 
					expRequiredTemp = experienceRequiredforLvlUp[0];
				}
				if(ally.Level>=10 && ally.Level<20){
					expRequiredTemp = experienceRequiredforLvlUp[1];
				}
				if(ally.Level>=20 && ally.Level<30){
					expRequiredTemp = experienceRequiredforLvlUp[2];
				}
				if(ally.Level>=30 && ally.Level<40){
					expRequiredTemp = experienceRequiredforLvlUp[3];
				}
				if(ally.Level>=40 && ally.Level<50){
					expRequiredTemp = experienceRequiredforLvlUp[4];
				}
			break;

			// Tier 2 starts at index 4, the same slot tier 1 uses for levels 40 to 49.
			case 2:
				if(ally.Level>=1 && ally.Level<10){
					expRequiredTemp = experienceRequiredforLvlUp[4];
				}
				if(ally.Level>=10 && ally.Level<20){
					expRequiredTemp = experienceRequiredforLvlUp[5];
				}
				if(ally.Level>=20 && ally.Level<30){
					expRequiredTemp = experienceRequiredforLvlUp[6];
				}
				if(ally.Level>=30 && ally.Level<40){
					expRequiredTemp = experienceRequiredforLvlUp[7];
				}
				if(ally.Level>=40 && ally.Level<50){
					expRequiredTemp = experienceRequiredforLvlUp[8];
				}
			break;

			case 3:
				if(ally.Level>=1 && ally.Level<10){
					expRequiredTemp = experienceRequiredforLvlUp[8];
				}
				if(ally.Level>=10 && ally.Level<20){
					expRequiredTemp = experienceRequiredforLvlUp[9];
				}
				if(ally.Level>=20 && ally.Level<30){
					expRequiredTemp = experienceRequiredforLvlUp[10];
				}
				if(ally.Level>=30 && ally.Level<40){
					expRequiredTemp = experienceRequiredforLvlUp[11];
				}
				if(ally.Level>=40 && ally.Level<50){
					expRequiredTemp = experienceRequiredforLvlUp[12];
				}
			break;

			case 4:
				if(ally.Level>=1 && ally.Level<10){
					expRequiredTemp = experienceRequiredforLvlUp[12];
				}
				if(ally.Level>=10 && ally.Level<20){
					expRequiredTemp = experienceRequiredforLvlUp[13];
				}
				if(ally.Level>=20 && ally.Level<30){
					expRequiredTemp = experienceRequiredforLvlUp[14];
				}
				if(ally.Level>=30 && ally.Level<40){
					expRequiredTemp = experienceRequiredforLvlUp[15];
				}
				if(ally.Level>=40 && ally.Level<50){
					expRequiredTemp = experienceRequiredforLvlUp[16];
				}
			break;

			// Highest tier handled; its top band reads index 20, the largest this method uses.
			case 5:
				if(ally.Level>=1 && ally.Level<10){
					expRequiredTemp = experienceRequiredforLvlUp[16];
				}
				if(ally.Level>=10 && ally.Level<20){
					expRequiredTemp = experienceRequiredforLvlUp[17];
				}
				if(ally.Level>=20 && ally.Level<30){
					expRequiredTemp = experienceRequiredforLvlUp[18];
				}
				if(ally.Level>=30 && ally.Level<40){
					expRequiredTemp = experienceRequiredforLvlUp[19];
				}
				if(ally.Level>=40 && ally.Level<50){
					expRequiredTemp = experienceRequiredforLvlUp[20];
				}
			break;
		}
	}

	/// <summary>
	/// Shows the combos-training info panel; CloseInfoCombosTraining hides the same object, and
	/// calling either one twice in a row changes nothing further.
	/// </summary>
	public void OpenInfoCombosTraining () {
		m_infoTraining.SetActive(true);
	}

	public void CloseInfoCombosTraining (){
		m_infoTraining.SetActive(false);
	}

	/// <summary>
	/// Fills and shows the level-rewards panel for the selected ally, using the same roster lookup
	/// as ExpRemaining, so a slot id missing from the roster leaves ally null and the first
	/// ally.Level read throws. The loop resets all of imageLockReward, but the unlock checks
	/// address indices 0 to 9 directly, so that array needs at least ten entries.
	/// </summary>
	public void OpenInfoLevelRewards() {
		Ally ally = InitManager.allyRoster.Where(p => p.Id == allySlotIdTemp[allyIdTemp]).FirstOrDefault();
		
		// Lock image i is hidden once the level reaches 5 × (i + 1). For example, level 23 hides
		// locks 0 to 3. The checks are independent, so every milestone at or below the level is
		// unlocked. Every lock is shown first, so an earlier ally's unlocks do not carry over.
		for(int i = 0; i < imageLockReward.Length; i++){
			imageLockReward[i].SetActive(true);
		}
		if(ally.Level>=5){
			imageLockReward[0].SetActive(false);
		}
		if(ally.Level>=10){
			imageLockReward[1].SetActive(false);
		}
		if(ally.Level>=15){
			imageLockReward[2].SetActive(false);
		}
		if(ally.Level>=20){
			imageLockReward[3].SetActive(false);
		}
		if(ally.Level>=25){
			imageLockReward[4].SetActive(false);
		}
		if(ally.Level>=30){
			imageLockReward[5].SetActive(false);
		}
		if(ally.Level>=35){
			imageLockReward[6].SetActive(false);
		}
		if(ally.Level>=40){
			imageLockReward[7].SetActive(false);
		}
		if(ally.Level>=45){
			imageLockReward[8].SetActive(false);
		}
		if(ally.Level>=50){
			imageLockReward[9].SetActive(false);
		}

		// spritesStar is indexed by the tier value itself, not tier − 1, so tiers 1 to 5 read
		// entries 1 to 5 and the array needs at least six entries.
		imgStar.sprite = spritesStar[ally.Tier];

		// Each tier and class pair selects two sprites: a main one at Tier + offset and a second
		// one 20 higher, where the offset is 0 for STR, 5 for DEX, 10 for RNG and 15 for WIS. For
		// example, tier 3 RNG uses 13 and 33. Slots 0, 3, 5, 7 and 8 get the main sprite, slots 2
		// and 6 the second, and slots 1, 4 and 9 get spritesRewards[0] whatever the tier or class.
		// The largest index read is 40 (tier 5 WIS), so spritesRewards needs at least 41 entries.
		switch(ally.Tier)
		{
			case 1:
				// Class is matched as an exact, case-sensitive string; any other value, like a
				// tier outside 1 to 5, assigns nothing, so the reward images keep the sprites of
				// the previously shown ally.
				switch (ally.Class){
					// Tier 1 STR: main sprite 1, second sprite 21.
					case "STR":
						imgRewards[0].sprite = spritesRewards[1];
						imgRewards[1].sprite= spritesRewards[0];
						imgRewards[2].sprite= spritesRewards[21];
						imgRewards[3].sprite= spritesRewards[1];
						imgRewards[4].sprite= spritesRewards[0];
						imgRewards[5].sprite= spritesRewards[1];
						imgRewards[6].sprite= spritesRewards[21];
						imgRewards[7].sprite= spritesRewards[1];
						imgRewards[8].sprite= spritesRewards[1];
						imgRewards[9].sprite= spritesRewards[0];
					break;
					// Tier 1 DEX: main sprite 6 (1 + 5), second sprite 26.
					case "DEX":
						imgRewards[0].sprite = spritesRewards[6];
						imgRewards[1].sprite= spritesRewards[0];
						imgRewards[2].sprite= spritesRewards[26];
						imgRewards[3].sprite= spritesRewards[6];
						imgRewards[4].sprite= spritesRewards[0];
						imgRewards[5].sprite= spritesRewards[6];
						imgRewards[6].sprite= spritesRewards[26];
						imgRewards[7].sprite= spritesRewards[6];
						imgRewards[8].sprite= spritesRewards[6];
						imgRewards[9].sprite= spritesRewards[0];
					break;
					case "RNG":
						imgRewards[0].sprite = spritesRewards[11];
						imgRewards[1].sprite= spritesRewards[0];
						imgRewards[2].sprite= spritesRewards[31];
						imgRewards[3].sprite= spritesRewards[11];
						imgRewards[4].sprite= spritesRewards[0];
						imgRewards[5].sprite= spritesRewards[11];
						imgRewards[6].sprite= spritesRewards[31];
						imgRewards[7].sprite= spritesRewards[11];
						imgRewards[8].sprite= spritesRewards[11];
						imgRewards[9].sprite= spritesRewards[0];
					break;
					case "WIS":
						imgRewards[0].sprite = spritesRewards[16];
						imgRewards[1].sprite= spritesRewards[0];
						imgRewards[2].sprite= spritesRewards[36];
						imgRewards[3].sprite= spritesRewards[16];
						imgRewards[4].sprite= spritesRewards[0];
						imgRewards[5].sprite= spritesRewards[16];
						imgRewards[6].sprite= spritesRewards[36];
						imgRewards[7].sprite= spritesRewards[16];
						imgRewards[8].sprite= spritesRewards[16];
						imgRewards[9].sprite= spritesRewards[0];
					break;
				}
			break;
			
			// Tier 2 shifts every main index up by one from tier 1, for example STR 2 and 22, WIS
			// 17 and 37.
			case 2:
				switch (ally.Class){
					case "STR":
						imgRewards[0].sprite = spritesRewards[2];
						imgRewards[1].sprite= spritesRewards[0];
						imgRewards[2].sprite= spritesRewards[22];
						imgRewards[3].sprite= spritesRewards[2];
						imgRewards[4].sprite= spritesRewards[0];
						imgRewards[5].sprite= spritesRewards[2];
						imgRewards[6].sprite= spritesRewards[22];
						imgRewards[7].sprite= spritesRewards[2];
						imgRewards[8].sprite= spritesRewards[2];
						imgRewards[9].sprite= spritesRewards[0];
					break;
					case "DEX":
						imgRewards[0].sprite = spritesRewards[7];
						imgRewards[1].sprite= spritesRewards[0];
						imgRewards[2].sprite= spritesRewards[27];
						imgRewards[3].sprite= spritesRewards[7];
						imgRewards[4].sprite= spritesRewards[0];
						imgRewards[5].sprite= spritesRewards[7];
						imgRewards[6].sprite= spritesRewards[27];
						imgRewards[7].sprite= spritesRewards[7];
						imgRewards[8].sprite= spritesRewards[7];
						imgRewards[9].sprite= spritesRewards[0];
					break;
					case "RNG":
						imgRewards[0].sprite = spritesRewards[12];
						imgRewards[1].sprite= spritesRewards[0];
						imgRewards[2].sprite= spritesRewards[32];
						imgRewards[3].sprite= spritesRewards[12];
						imgRewards[4].sprite= spritesRewards[0];
						imgRewards[5].sprite= spritesRewards[12];
						imgRewards[6].sprite= spritesRewards[32];
						imgRewards[7].sprite= spritesRewards[12];
						imgRewards[8].sprite= spritesRewards[12];
						imgRewards[9].sprite= spritesRewards[0];
					break;
					case "WIS":
						imgRewards[0].sprite = spritesRewards[17];
						imgRewards[1].sprite= spritesRewards[0];
						imgRewards[2].sprite= spritesRewards[37];
						imgRewards[3].sprite= spritesRewards[17];
						imgRewards[4].sprite= spritesRewards[0];
						imgRewards[5].sprite= spritesRewards[17];
						imgRewards[6].sprite= spritesRewards[37];
						imgRewards[7].sprite= spritesRewards[17];
						imgRewards[8].sprite= spritesRewards[17];
						imgRewards[9].sprite= spritesRewards[0];
					break;
				}
			break;
			
			case 3:
				switch (ally.Class){
					case "STR":
						imgRewards[0].sprite = spritesRewards[3];
						imgRewards[1].sprite= spritesRewards[0];
						imgRewards[2].sprite= spritesRewards[23];
						imgRewards[3].sprite= spritesRewards[3];
						imgRewards[4].sprite= spritesRewards[0];
						imgRewards[5].sprite= spritesRewards[3];
						imgRewards[6].sprite= spritesRewards[23];
						imgRewards[7].sprite= spritesRewards[3];
						imgRewards[8].sprite= spritesRewards[3];
						imgRewards[9].sprite= spritesRewards[0];
					break;
					case "DEX":
						imgRewards[0].sprite = spritesRewards[8];
						imgRewards[1].sprite= spritesRewards[0];
						imgRewards[2].sprite= spritesRewards[28];
						imgRewards[3].sprite= spritesRewards[8];
						imgRewards[4].sprite= spritesRewards[0];
						imgRewards[5].sprite= spritesRewards[8];
						imgRewards[6].sprite= spritesRewards[28];
						imgRewards[7].sprite= spritesRewards[8];
						imgRewards[8].sprite= spritesRewards[8];
						imgRewards[9].sprite= spritesRewards[0];
					break;
					case "RNG":
						imgRewards[0].sprite = spritesRewards[13];
						imgRewards[1].sprite= spritesRewards[0];
						imgRewards[2].sprite= spritesRewards[33];
						imgRewards[3].sprite= spritesRewards[13];
						imgRewards[4].sprite= spritesRewards[0];
						imgRewards[5].sprite= spritesRewards[13];
						imgRewards[6].sprite= spritesRewards[33];
						imgRewards[7].sprite= spritesRewards[13];
						imgRewards[8].sprite= spritesRewards[13];
						imgRewards[9].sprite= spritesRewards[0];
					break;
					case "WIS":
						imgRewards[0].sprite = spritesRewards[18];
						imgRewards[1].sprite= spritesRewards[0];
						imgRewards[2].sprite= spritesRewards[38];
						imgRewards[3].sprite= spritesRewards[18];
						imgRewards[4].sprite= spritesRewards[0];
						imgRewards[5].sprite= spritesRewards[18];
						imgRewards[6].sprite= spritesRewards[38];
						imgRewards[7].sprite= spritesRewards[18];
						imgRewards[8].sprite= spritesRewards[18];
						imgRewards[9].sprite= spritesRewards[0];
					break;
				}
			break;
			
			case 4:
				switch (ally.Class){
					case "STR":
						imgRewards[0].sprite = spritesRewards[4];
						imgRewards[1].sprite= spritesRewards[0];
						imgRewards[2].sprite= spritesRewards[24];
						imgRewards[3].sprite= spritesRewards[4];
						imgRewards[4].sprite= spritesRewards[0];
						imgRewards[5].sprite= spritesRewards[4];
						imgRewards[6].sprite= spritesRewards[24];
						imgRewards[7].sprite= spritesRewards[4];
						imgRewards[8].sprite= spritesRewards[4];
						imgRewards[9].sprite= spritesRewards[0];
					break;
					case "DEX":
						imgRewards[0].sprite = spritesRewards[9];
						imgRewards[1].sprite= spritesRewards[0];
						imgRewards[2].sprite= spritesRewards[29];
						imgRewards[3].sprite= spritesRewards[9];
						imgRewards[4].sprite= spritesRewards[0];
						imgRewards[5].sprite= spritesRewards[9];
						imgRewards[6].sprite= spritesRewards[29];
						imgRewards[7].sprite= spritesRewards[9];
						imgRewards[8].sprite= spritesRewards[9];
						imgRewards[9].sprite= spritesRewards[0];
					break;
					case "RNG":
						imgRewards[0].sprite = spritesRewards[14];
						imgRewards[1].sprite= spritesRewards[0];
						imgRewards[2].sprite= spritesRewards[34];
						imgRewards[3].sprite= spritesRewards[14];
						imgRewards[4].sprite= spritesRewards[0];
						imgRewards[5].sprite= spritesRewards[14];
						imgRewards[6].sprite= spritesRewards[34];
						imgRewards[7].sprite= spritesRewards[14];
						imgRewards[8].sprite= spritesRewards[14];
						imgRewards[9].sprite= spritesRewards[0];
					break;
					case "WIS":
						imgRewards[0].sprite = spritesRewards[19];
						imgRewards[1].sprite= spritesRewards[0];
						imgRewards[2].sprite= spritesRewards[39];
						imgRewards[3].sprite= spritesRewards[19];
						imgRewards[4].sprite= spritesRewards[0];
						imgRewards[5].sprite= spritesRewards[19];
						imgRewards[6].sprite= spritesRewards[39];
						imgRewards[7].sprite= spritesRewards[19];
						imgRewards[8].sprite= spritesRewards[19];
						imgRewards[9].sprite= spritesRewards[0];
					break;
				}
			break;
			
			// Tier 5 holds the highest indices: STR 5 and 25, DEX 10 and 30, RNG 15 and 35, WIS 20
			// and 40.
			case 5:
				switch (ally.Class){
					case "STR":
						imgRewards[0].sprite = spritesRewards[5];
						imgRewards[1].sprite= spritesRewards[0];
						imgRewards[2].sprite= spritesRewards[25];
						imgRewards[3].sprite= spritesRewards[5];
						imgRewards[4].sprite= spritesRewards[0];
						imgRewards[5].sprite= spritesRewards[5];
						imgRewards[6].sprite= spritesRewards[25];
						imgRewards[7].sprite= spritesRewards[5];
						imgRewards[8].sprite= spritesRewards[5];
						imgRewards[9].sprite= spritesRewards[0];
					break;
					case "DEX":
						imgRewards[0].sprite = spritesRewards[10];
						imgRewards[1].sprite= spritesRewards[0];
						imgRewards[2].sprite= spritesRewards[30];
						imgRewards[3].sprite= spritesRewards[10];
						imgRewards[4].sprite= spritesRewards[0];
						imgRewards[5].sprite= spritesRewards[10];
						imgRewards[6].sprite= spritesRewards[30];
						imgRewards[7].sprite= spritesRewards[10];
						imgRewards[8].sprite= spritesRewards[10];
						imgRewards[9].sprite= spritesRewards[0];
					break;
					case "RNG":
						imgRewards[0].sprite = spritesRewards[15];
						imgRewards[1].sprite= spritesRewards[0];
						imgRewards[2].sprite= spritesRewards[35];
						imgRewards[3].sprite= spritesRewards[15];
						imgRewards[4].sprite= spritesRewards[0];
						imgRewards[5].sprite= spritesRewards[15];
						imgRewards[6].sprite= spritesRewards[35];
						imgRewards[7].sprite= spritesRewards[15];
						imgRewards[8].sprite= spritesRewards[15];
						imgRewards[9].sprite= spritesRewards[0];
					break;
					case "WIS":
						imgRewards[0].sprite = spritesRewards[20];
						imgRewards[1].sprite= spritesRewards[0];
						imgRewards[2].sprite= spritesRewards[40];
						imgRewards[3].sprite= spritesRewards[20];
						imgRewards[4].sprite= spritesRewards[0];
						imgRewards[5].sprite= spritesRewards[20];
						imgRewards[6].sprite= spritesRewards[40];
						imgRewards[7].sprite= spritesRewards[20];
						imgRewards[8].sprite= spritesRewards[20];
						imgRewards[9].sprite= spritesRewards[0];
					break;
				}
			break;
		}
		// The panel is activated only after the locks, star and reward sprites are assigned, so
		// the locks and star already match this ally when it appears.
		m_RewardLevelUp.SetActive(true);
	}

	/// <summary>
	/// Hides the level-rewards panel without touching its images; the next OpenInfoLevelRewards
	/// call resets the locks and reassigns the star and, for a matched tier and class, the reward
	/// sprites.
	/// </summary>
	public void CloseInfoLevelRewards() {
		m_RewardLevelUp.SetActive(false);
	}

}
