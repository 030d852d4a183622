/*
 * Turns an ally's stored experience into levels and pays out rewards at every fifth level.
 * ActuLvlAlly finds the member by Id in InitManager.allyRoster. It then uses the member's Tier to
 * pick five ascending ten-level bands, each charging one entry of experienceRequiredforLvlUp per
 * level; tier t reads entries 4(t-1) to 4(t-1)+4. After the bands, Level is clamped to 50 and
 * experience is cleared there. Each multiple of five crossed between the starting and final level
 * adds to DataBase.currency slots chosen by tier and Class, and opens the matching infoRewards
 * panel after calling ImgRewardsInfo.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.Purchasing;
using UnityEngine.SocialPlatforms.GameCenter;
using UnityEngine.UI;

public partial class MenuKepperManager : MonoBehaviour
{

    /// <summary>
    /// Takes the Id of a roster member, not a position in the roster. It returns nothing and works
    /// in place on the member's Level and Experience, on the shared DataBase.currency array and on
    /// the infoRewards panels, so callers read the results from those. Calling it when there is too
    /// little experience for the next level changes nothing and opens no panel, because every
    /// reward test needs the level to have moved across a milestone.
    /// </summary>
    private void ActuLvlAlly(int ally)
    {
        // Matches on Id and keeps only the first match, so if two members shared an Id only the
        // first would level. Level is read on the next line without a check, so the Id must be
        // present in the roster when this runs.
        Ally selectedAlly = InitManager.allyRoster.Where(p => p.Id == ally).FirstOrDefault();

        // Snapshot of the level before any experience is spent. Every milestone test compares it
        // with the final level, so each reward fires once per crossing. A member going from 4 to
        // 16 collects milestones 5, 10 and 15 in one call, while one going from 16 to 19 collects
        // none.
        int lvlOld = selectedAlly.Level;

        // Tier picks the slice of the cost table that the bands read and the currency slots that
        // the rewards go to. A Tier outside 1 to 5 matches no case, so Level and Experience stay
        // as they are. Because the level does not move, none of the panels at the end open either.
        switch (selectedAlly.Tier)
        {
            // Tier 1 bands cost 1000, 1250, 1500, 1750 and 2000 (indices 0 to 4 of the table Start
            // fills). Going from level 1 to 50 takes 9*1000 + 10*(1250+1500+1750+2000) = 9000 +
            // 65000 = 74000 experience.
            case 1:

                {
                    //Lvl 0-10
                    if (selectedAlly.Level >= 1 && selectedAlly.Level < 10)
                    {
                        // Levels 1 to 9 each cost entry 0 (1000). A member at level 0 or below
                        // matches no band, because the first band starts at 1. It gains nothing,
                        // whatever its experience.
                        bool lvlBlock = false;

                        // The guard and the loop test the same price, so a member short of one
                        // level's cost leaves this band at once with its experience untouched. It
                        // then still reaches the later band checks, which fail on their range
                        // tests.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[0])
                        {
                            // The loop stops at whichever comes first: experience below the price,
                            // or the flag set at the ceiling. Example at 1000 per level, level 7
                            // with 5000 experience: three levels are bought (3000 spent, level 10,
                            // 2000 left). The next pass raises the flag, and the 2000 passes to
                            // the 10-19 band.
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[0] && !lvlBlock)
                            {
                                // Reaching the band ceiling only sets the flag and ends this loop.
                                // The next band's block, tested afterwards, carries on from there
                                // at its own cost. Without the flag this loop would keep charging
                                // 1000 per level past 10.
                                if (selectedAlly.Level >= 10)
                                {
                                    // Setting the flag spends nothing. The experience tested on
                                    // this pass is left untouched for the next band to price.
                                    lvlBlock = true;
                                }
                                else
                                {
                                    // Paying before raising the level keeps Experience equal to
                                    // what is left after buying the new level. It cannot go below
                                    // zero here, because the loop test has just confirmed that at
                                    // least one level's price is on hand.
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[0];

                                    // Each pass adds exactly one level, so a large store of
                                    // experience is spent one level at a time. The band ceiling is
                                    // therefore reached exactly and never overshot.
                                    selectedAlly.Level++;
                                }

                            }
                        }

                    }
                    //Lvl 10-20
                    if (selectedAlly.Level >= 10 && selectedAlly.Level < 20)
                    {
                        // This is a separate if, not an else-if, so experience left over after
                        // reaching 10 keeps flowing into this band in the same call. The bands
                        // must stay in ascending order for that cascade to work. Example for tier
                        // 1 at level 8 with 4600 experience: band one spends 1000 twice (level
                        // 10, 2600 left), then this band spends 1250 twice (level 12, 100 left),
                        // and the 100 stays stored.
                        bool lvlBlock = false;

                        // From here on, a tier 1 member pays 1250 per level. A member that entered
                        // this call at level 15 with 1500 experience gains one level and keeps 250.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[1])
                        {
                            // Same shape as the first band, with entry 1 as the price and 20 as
                            // the ceiling. Example: tier 1 at level 18 with 4000 experience buys
                            // two levels for 2500, stops at 20 with 1500 left, and that 1500 then
                            // buys level 21 in the 20-29 band.
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[1] && !lvlBlock)
                            {
                                // Checked before paying, so the level bought on the pass that
                                // lands on 20 is the last one charged at this band's price.
                                if (selectedAlly.Level >= 20)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    // Only this band's price is subtracted, even when the member
                                    // entered the call several bands lower; earlier bands have
                                    // already charged their own prices.
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[1];

                                    selectedAlly.Level++;
                                }

                            }
                        }
                    }
                    //Lvl 20-30
                    if (selectedAlly.Level >= 20 && selectedAlly.Level < 30)
                    {
                        // Levels 20-29 cost entry 2 (1500) each for tier 1. The block is reached in
                        // the same call whenever the band before it ended exactly at 20.
                        bool lvlBlock = false;

                        // Runs only if the level is now in 20-29, whether it started there or
                        // arrived from the band above during this call.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[2])
                        {
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[2] && !lvlBlock)
                            {
                                // Reaching 30 here stops the 1500-per-level charging for tier 1
                                // and leaves the remainder for the 1750 band that follows.
                                if (selectedAlly.Level >= 30)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    // With 1500 per level, a member at 25 holding 9000 buys five
                                    // levels (7500) to reach 30 and carries 1500 into the next
                                    // band. That 1500 is below 1750, so it stays stored there.
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[2];

                                    selectedAlly.Level++;
                                }
                            }
                        }

                    }
                    //Lvl 30-40
                    if (selectedAlly.Level >= 30 && selectedAlly.Level < 40)
                    {
                        // Levels 30-39 cost entry 3 (1750) each for tier 1. As in every band, a
                        // member already past 39 skips this block because of the range test.
                        bool lvlBlock = false;

                        // The guard uses entry 3 for tier 1. A member arriving at 30 with less
                        // than that keeps its remainder for a later call.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[3])
                        {
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[3] && !lvlBlock)
                            {
                                // The ceiling of 40 hands over to the last band, whose price is
                                // entry 4.
                                if (selectedAlly.Level >= 40)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[3];

                                    selectedAlly.Level++;
                                }

                            }
                        }


                    }
                    //Lvl 40-50
                    if (selectedAlly.Level >= 40 && selectedAlly.Level < 50)
                    {
                        // The last band climbs to 50 at entry 4 per level. Its ceiling is also the
                        // hard cap, so reaching 50 hands over to the clamp below rather than to
                        // another band.
                        bool lvlBlock = false;

                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[4])
                        {
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[4] && !lvlBlock)
                            {
                                // At 50 the flag ends the loop with any remaining experience still
                                // stored. The clamp just below then sets it to zero.
                                if (selectedAlly.Level >= 50)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    // For tier 1 this entry is the same price that tier 2 charges
                                    // for its first band.
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[4];

                                    selectedAlly.Level++;
                                }

                            }
                        }
                    }
                    //lvlMax
                    if (selectedAlly.Level >= 50)
                    {
                        // Also clamps a level that came in above 50, since no band handles levels
                        // at or past 50. Such a member gets no reward either, because lvlOld is
                        // already past every milestone.
                        selectedAlly.Level = 50;
                        // Any experience held at the cap is discarded. Example, tier 1 at level 49
                        // with 3000 experience: the last band buys level 50 for 2000, and the
                        // remaining 1000 is wiped here. A later call at 50 finds nothing to spend
                        // and pays nothing.
                        selectedAlly.Experience = 0;
                    }


                    //Color inv rewards
                    switch (selectedAlly.Class)
                    {
                        // Tier 1 STR pays into slots 2 and 22 plus the shared slot 1. A full climb
                        // from 1 to 50 adds 25 to slot 2 (5 each at 5, 20, 30, 40 and 45), 5 to
                        // slot 22 (2 at 15, 3 at 35) and 35 to slot 1 (5, 10 and 20 at 10, 25 and
                        // 50).
                        case "STR":
                            // Each test is a separate if, not an else-if, so every milestone
                            // passed in one call pays. Because they only add, their order does not
                            // change the totals.
                            if (lvlOld < 5 && selectedAlly.Level >= 5)
                            {
                                DataBase.currency[2] += 5;
                            }
                            // The 10, 25 and 50 milestones always credit slot 1, whatever the tier
                            // or Class, with 5, 10 and 20 respectively.
                            if (lvlOld < 10 && selectedAlly.Level >= 10)
                            {
                                DataBase.currency[1] += 5;
                            }
                            // Milestones 15 and 35 use a second class slot, twenty above the
                            // five-unit one (2 and 22 here), and pay 2 and 3.
                            if (lvlOld < 15 && selectedAlly.Level >= 15)
                            {
                                DataBase.currency[22] += 2;
                            }
                            if (lvlOld < 20 && selectedAlly.Level >= 20)
                            {
                                DataBase.currency[2] += 5;
                            }
                            if (lvlOld < 25 && selectedAlly.Level >= 25)
                            {
                                DataBase.currency[1] += 10;
                            }
                            if (lvlOld < 30 && selectedAlly.Level >= 30)
                            {
                                DataBase.currency[2] += 5;
                            }
                            if (lvlOld < 35 && selectedAlly.Level >= 35)
                            {
                                DataBase.currency[22] += 3;
                            }
                            if (lvlOld < 40 && selectedAlly.Level >= 40)
                            {
                                DataBase.currency[2] += 5;
                            }
                            if (lvlOld < 45 && selectedAlly.Level >= 45)
                            {
                                DataBase.currency[2] += 5;
                            }
                            // Reached only through the cap: any call that ends at 50 from below
                            // pays this, including one where the clamp zeroed leftover experience.
                            if (lvlOld < 50 && selectedAlly.Level >= 50)
                            {
                                DataBase.currency[1] += 20;
                            }
                            // Leaves the Class switch only; the tier case still ends at its own
                            // break below.
                            break;

                        // DEX slots sit five above STR's: 7 for the five-unit rewards and 27 for
                        // the 15 and 35 rewards, with the same amounts and milestones.
                        case "DEX":
                            if (lvlOld < 5 && selectedAlly.Level >= 5)
                            {
                                DataBase.currency[7] += 5;
                            }
                            if (lvlOld < 10 && selectedAlly.Level >= 10)
                            {
                                DataBase.currency[1] += 5;
                            }
                            if (lvlOld < 15 && selectedAlly.Level >= 15)
                            {
                                // Slot 27 is DEX's second slot for tier 1: 2 here at 15 and 3 more
                                // at 35.
                                DataBase.currency[27] += 2;
                            }
                            if (lvlOld < 20 && selectedAlly.Level >= 20)
                            {
                                DataBase.currency[7] += 5;
                            }
                            if (lvlOld < 25 && selectedAlly.Level >= 25)
                            {
                                DataBase.currency[1] += 10;
                            }
                            if (lvlOld < 30 && selectedAlly.Level >= 30)
                            {
                                DataBase.currency[7] += 5;
                            }
                            if (lvlOld < 35 && selectedAlly.Level >= 35)
                            {
                                DataBase.currency[27] += 3;
                            }
                            if (lvlOld < 40 && selectedAlly.Level >= 40)
                            {
                                DataBase.currency[7] += 5;
                            }
                            if (lvlOld < 45 && selectedAlly.Level >= 45)
                            {
                                DataBase.currency[7] += 5;
                            }
                            if (lvlOld < 50 && selectedAlly.Level >= 50)
                            {
                                DataBase.currency[1] += 20;
                            }
                            break;

                        // RNG uses slots 12 and 32, ten above STR's, with the same schedule. A
                        // full tier 1 climb adds 25 to slot 12, 5 to slot 32 and 35 to slot 1.
                        case "RNG":
                            if (lvlOld < 5 && selectedAlly.Level >= 5)
                            {
                                DataBase.currency[12] += 5;
                            }
                            if (lvlOld < 10 && selectedAlly.Level >= 10)
                            {
                                DataBase.currency[1] += 5;
                            }
                            if (lvlOld < 15 && selectedAlly.Level >= 15)
                            {
                                // For RNG the second slot is 32. It pays at 15 and again at 35
                                // with a larger amount.
                                DataBase.currency[32] += 2;
                            }
                            if (lvlOld < 20 && selectedAlly.Level >= 20)
                            {
                                DataBase.currency[12] += 5;
                            }
                            if (lvlOld < 25 && selectedAlly.Level >= 25)
                            {
                                DataBase.currency[1] += 10;
                            }
                            if (lvlOld < 30 && selectedAlly.Level >= 30)
                            {
                                DataBase.currency[12] += 5;
                            }
                            if (lvlOld < 35 && selectedAlly.Level >= 35)
                            {
                                DataBase.currency[32] += 3;
                            }
                            if (lvlOld < 40 && selectedAlly.Level >= 40)
                            {
                                DataBase.currency[12] += 5;
                            }
                            if (lvlOld < 45 && selectedAlly.Level >= 45)
                            {
                                DataBase.currency[12] += 5;
                            }
                            if (lvlOld < 50 && selectedAlly.Level >= 50)
                            {
                                DataBase.currency[1] += 20;
                            }
                            break;

                        // WIS uses 17 and 37, fifteen above STR's. A Class string other than these
                        // four matches no case: the levels still change and the panels at the end
                        // still open, but no currency is added.
                        case "WIS":
                            if (lvlOld < 5 && selectedAlly.Level >= 5)
                            {
                                DataBase.currency[17] += 5;
                            }
                            if (lvlOld < 10 && selectedAlly.Level >= 10)
                            {
                                DataBase.currency[1] += 5;
                            }
                            if (lvlOld < 15 && selectedAlly.Level >= 15)
                            {
                                // Slot 37 is the WIS tier 1 second slot, paid at 15 and 35.
                                DataBase.currency[37] += 2;
                            }
                            if (lvlOld < 20 && selectedAlly.Level >= 20)
                            {
                                DataBase.currency[17] += 5;
                            }
                            if (lvlOld < 25 && selectedAlly.Level >= 25)
                            {
                                DataBase.currency[1] += 10;
                            }
                            if (lvlOld < 30 && selectedAlly.Level >= 30)
                            {
                                DataBase.currency[17] += 5;
                            }
                            if (lvlOld < 35 && selectedAlly.Level >= 35)
                            {
                                DataBase.currency[37] += 3;
                            }
                            if (lvlOld < 40 && selectedAlly.Level >= 40)
                            {
                                DataBase.currency[17] += 5;
                            }
                            if (lvlOld < 45 && selectedAlly.Level >= 45)
                            {
                                DataBase.currency[17] += 5;
                            }
                            if (lvlOld < 50 && selectedAlly.Level >= 50)
                            {
                                DataBase.currency[1] += 20;
                            }
                            break;
                    }

                }
                // Ends tier 1; each tier case stands alone and does not run into the next.
                break;
            // Tier 2 bands cost 2000, 2250, 2500, 2750 and 3000 (indices 4 to 8). Going from level
            // 1 to 50 takes 9*2000 + 10*(2250+2500+2750+3000) = 18000 + 105000 = 123000
            // experience.
            case 2:
                {
                    //Lvl 0-10
                    if (selectedAlly.Level >= 1 && selectedAlly.Level < 10)
                    {
                        // Tier 2 band costs are entries 4 to 8. Example at 2000 then 2250: level 9
                        // with 5000 experience buys level 10 for 2000, then level 11 for 2250, and
                        // keeps 750.
                        bool lvlBlock = false;

                        // Tier 2 starts at entry 4, the same 2000 that tier 1 charges for levels
                        // 40-49.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[4])
                        {
                            // A tier 2 member at level 1 needs nine of these purchases to reach
                            // 10. With exactly 18000 it lands on 10 with nothing left.
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[4] && !lvlBlock)
                            {
                                if (selectedAlly.Level >= 10)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[4];

                                    selectedAlly.Level++;
                                }

                            }
                        }

                    }
                    //Lvl 10-20
                    if (selectedAlly.Level >= 10 && selectedAlly.Level < 20)
                    {
                        bool lvlBlock = false;

                        // In general band b (0 to 4) of tier t reads entry 4(t-1)+b; here 4+1 = 5
                        // for levels 10-19.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[5])
                        {
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[5] && !lvlBlock)
                            {
                                if (selectedAlly.Level >= 20)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[5];

                                    selectedAlly.Level++;
                                }

                            }
                        }
                    }
                    //Lvl 20-30
                    if (selectedAlly.Level >= 20 && selectedAlly.Level < 30)
                    {
                        // Levels 20-29 for tier 2 read 4+2 = 6. The range test means only members
                        // at 20 to 29 at this moment enter.
                        bool lvlBlock = false;

                        // A tier 2 member at 20 with 24000 and 2500 per level buys nine levels
                        // (22500) to 29, is left with 1500, and stops below the price.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[6])
                        {
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[6] && !lvlBlock)
                            {
                                if (selectedAlly.Level >= 30)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[6];

                                    selectedAlly.Level++;
                                }

                            }
                        }


                    }
                    //Lvl 30-40
                    if (selectedAlly.Level >= 30 && selectedAlly.Level < 40)
                    {
                        // Levels 30-39 read entry 7 for tier 2.
                        bool lvlBlock = false;

                        // Experience below entry 7 at level 30 stays stored and is priced again on
                        // the next call.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[7])
                        {
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[7] && !lvlBlock)
                            {
                                if (selectedAlly.Level >= 40)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[7];

                                    selectedAlly.Level++;
                                }

                            }
                        }

                    }
                    //Lvl 40-50
                    if (selectedAlly.Level >= 40 && selectedAlly.Level < 50)
                    {
                        // The last tier 2 band reads entry 8, which is also what tier 3 charges
                        // for levels 1 to 9.
                        bool lvlBlock = false;

                        // A tier 2 member at 48 with 7000 experience at 3000 per level buys two
                        // levels to 50 with 1000 left. The clamp below wipes that 1000.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[8])
                        {
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[8] && !lvlBlock)
                            {
                                // Reaching 50 ends the loop; the clamp below then finishes the
                                // cap.
                                if (selectedAlly.Level >= 50)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[8];

                                    selectedAlly.Level++;
                                }

                            }
                        }
                    }
                    //lvlMax
                    if (selectedAlly.Level >= 50)
                    {
                        // Same cap as tier 1: nothing above 50 survives, and no tier 2 band can
                        // move past it.
                        selectedAlly.Level = 50;
                        // Zeroing here makes the cap final: at 50 every band's range test fails,
                        // so nothing could ever spend what was kept.
                        selectedAlly.Experience = 0;
                    }


                    //Color inv rewards
                    switch (selectedAlly.Class)
                    {
                        // Tier 2 shifts every class slot up by one from tier 1, so STR uses 3 and
                        // 23. In every tier STR uses 1+t and 21+t, and DEX, RNG and WIS add 5, 10
                        // and 15 to both.
                        case "STR":
                            if (lvlOld < 5 && selectedAlly.Level >= 5)
                            {
                                DataBase.currency[3] += 5;
                            }
                            if (lvlOld < 10 && selectedAlly.Level >= 10)
                            {
                                DataBase.currency[1] += 5;
                            }
                            if (lvlOld < 15 && selectedAlly.Level >= 15)
                            {
                                DataBase.currency[23] += 2;
                            }
                            if (lvlOld < 20 && selectedAlly.Level >= 20)
                            {
                                DataBase.currency[3] += 5;
                            }
                            if (lvlOld < 25 && selectedAlly.Level >= 25)
                            {
                                DataBase.currency[1] += 10;
                            }
                            if (lvlOld < 30 && selectedAlly.Level >= 30)
                            {
                                DataBase.currency[3] += 5;
                            }
                            if (lvlOld < 35 && selectedAlly.Level >= 35)
                            {
                                DataBase.currency[23] += 3;
                            }
                            if (lvlOld < 40 && selectedAlly.Level >= 40)
                            {
                                DataBase.currency[3] += 5;
                            }
                            if (lvlOld < 45 && selectedAlly.Level >= 45)
                            {
                                DataBase.currency[3] += 5;
                            }
                            if (lvlOld < 50 && selectedAlly.Level >= 50)
                            {
                                DataBase.currency[1] += 20;
                            }
                            break;

                        // DEX tier 2 uses slots 8 and 28, with amounts matching every other class.
                        case "DEX":
                            if (lvlOld < 5 && selectedAlly.Level >= 5)
                            {
                                DataBase.currency[8] += 5;
                            }
                            if (lvlOld < 10 && selectedAlly.Level >= 10)
                            {
                                DataBase.currency[1] += 5;
                            }
                            if (lvlOld < 15 && selectedAlly.Level >= 15)
                            {
                                DataBase.currency[28] += 2;
                            }
                            if (lvlOld < 20 && selectedAlly.Level >= 20)
                            {
                                DataBase.currency[8] += 5;
                            }
                            if (lvlOld < 25 && selectedAlly.Level >= 25)
                            {
                                DataBase.currency[1] += 10;
                            }
                            if (lvlOld < 30 && selectedAlly.Level >= 30)
                            {
                                DataBase.currency[8] += 5;
                            }
                            if (lvlOld < 35 && selectedAlly.Level >= 35)
                            {
                                DataBase.currency[28] += 3;
                            }
                            if (lvlOld < 40 && selectedAlly.Level >= 40)
                            {
                                DataBase.currency[8] += 5;
                            }
                            if (lvlOld < 45 && selectedAlly.Level >= 45)
                            {
                                DataBase.currency[8] += 5;
                            }
                            if (lvlOld < 50 && selectedAlly.Level >= 50)
                            {
                                DataBase.currency[1] += 20;
                            }
                            break;

                        // RNG tier 2 uses slots 13 and 33.
                        case "RNG":
                            if (lvlOld < 5 && selectedAlly.Level >= 5)
                            {
                                DataBase.currency[13] += 5;
                            }
                            if (lvlOld < 10 && selectedAlly.Level >= 10)
                            {
                                DataBase.currency[1] += 5;
                            }
                            if (lvlOld < 15 && selectedAlly.Level >= 15)
                            {
                                DataBase.currency[33] += 2;
                            }
                            if (lvlOld < 20 && selectedAlly.Level >= 20)
                            {
                                DataBase.currency[13] += 5;
                            }
                            if (lvlOld < 25 && selectedAlly.Level >= 25)
                            {
                                DataBase.currency[1] += 10;
                            }
                            if (lvlOld < 30 && selectedAlly.Level >= 30)
                            {
                                DataBase.currency[13] += 5;
                            }
                            if (lvlOld < 35 && selectedAlly.Level >= 35)
                            {
                                DataBase.currency[33] += 3;
                            }
                            if (lvlOld < 40 && selectedAlly.Level >= 40)
                            {
                                DataBase.currency[13] += 5;
                            }
                            if (lvlOld < 45 && selectedAlly.Level >= 45)
                            {
                                DataBase.currency[13] += 5;
                            }
                            if (lvlOld < 50 && selectedAlly.Level >= 50)
                            {
                                DataBase.currency[1] += 20;
                            }
                            break;

                        // WIS tier 2 uses slots 18 and 38.
                        case "WIS":
                            if (lvlOld < 5 && selectedAlly.Level >= 5)
                            {
                                DataBase.currency[18] += 5;
                            }
                            if (lvlOld < 10 && selectedAlly.Level >= 10)
                            {
                                DataBase.currency[1] += 5;
                            }
                            if (lvlOld < 15 && selectedAlly.Level >= 15)
                            {
                                DataBase.currency[38] += 2;
                            }
                            if (lvlOld < 20 && selectedAlly.Level >= 20)
                            {
                                DataBase.currency[18] += 5;
                            }
                            if (lvlOld < 25 && selectedAlly.Level >= 25)
                            {
                                DataBase.currency[1] += 10;
                            }
                            if (lvlOld < 30 && selectedAlly.Level >= 30)
                            {
                                DataBase.currency[18] += 5;
                            }
                            if (lvlOld < 35 && selectedAlly.Level >= 35)
                            {
                                DataBase.currency[38] += 3;
                            }
                            if (lvlOld < 40 && selectedAlly.Level >= 40)
                            {
                                DataBase.currency[18] += 5;
                            }
                            if (lvlOld < 45 && selectedAlly.Level >= 45)
                            {
                                DataBase.currency[18] += 5;
                            }
                            if (lvlOld < 50 && selectedAlly.Level >= 50)
                            {
                                DataBase.currency[1] += 20;
                            }
                            break;
                    }

                }
                // Ends tier 2; the reward panels after the switch are shared by every tier.
                break;
            // Tier 3 bands cost 3000, 3250, 3500, 3750 and 4000 (indices 8 to 12). Going from
            // level 1 to 50 takes 9*3000 + 10*(3250+3500+3750+4000) = 27000 + 145000 = 172000
            // experience.
            case 3:
                {
                    //Lvl 0-10
                    if (selectedAlly.Level >= 1 && selectedAlly.Level < 10)
                    {
                        // Tier 3 bands read entries 8 to 12, the first of them shared with tier
                        // 2's last band.
                        bool lvlBlock = false;

                        // Tier 3 starts at entry 8, the same 3000 that tier 2 charges for levels
                        // 40-49.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[8])
                        {
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[8] && !lvlBlock)
                            {
                                if (selectedAlly.Level >= 10)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[8];

                                    selectedAlly.Level++;
                                }

                            }
                        }

                    }
                    //Lvl 10-20
                    if (selectedAlly.Level >= 10 && selectedAlly.Level < 20)
                    {
                        bool lvlBlock = false;

                        // Entry 9 for levels 10-19. Example at 3250 then 3500: level 19 with 7000
                        // buys level 20 for 3250, 3750 carries into the next band, buys level 21
                        // for 3500 and leaves 250.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[9])
                        {
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[9] && !lvlBlock)
                            {
                                if (selectedAlly.Level >= 20)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[9];

                                    selectedAlly.Level++;
                                }

                            }
                        }
                    }
                    //Lvl 20-30
                    if (selectedAlly.Level >= 20 && selectedAlly.Level < 30)
                    {
                        bool lvlBlock = false;

                        // Entry 10 for tier 3 levels 20-29; only reached with the level already in
                        // that range.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[10])
                        {
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[10] && !lvlBlock)
                            {
                                if (selectedAlly.Level >= 30)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[10];

                                    selectedAlly.Level++;
                                }

                            }
                        }


                    }
                    //Lvl 30-40
                    if (selectedAlly.Level >= 30 && selectedAlly.Level < 40)
                    {
                        bool lvlBlock = false;

                        // Entry 11 for levels 30-39 of tier 3.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[11])
                        {
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[11] && !lvlBlock)
                            {
                                if (selectedAlly.Level >= 40)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[11];

                                    selectedAlly.Level++;
                                }

                            }
                        }

                    }
                    //Lvl 40-50
                    if (selectedAlly.Level >= 40 && selectedAlly.Level < 50)
                    {
                        bool lvlBlock = false;

                        // Entry 12 prices tier 3 levels 40-49. The same entry is tier 4's starting
                        // price, so the two tiers meet at one value.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[12])
                        {
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[12] && !lvlBlock)
                            {
                                if (selectedAlly.Level >= 50)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[12];

                                    selectedAlly.Level++;
                                }

                            }
                        }
                    }
                    //lvlMax
                    if (selectedAlly.Level >= 50)
                    {
                        // Clamp for tier 3, identical to the other tiers.
                        selectedAlly.Level = 50;
                        // Leftover experience at the cap is dropped, as in every tier.
                        selectedAlly.Experience = 0;
                    }


                    //Color inv rewards
                    switch (selectedAlly.Class)
                    {
                        // Tier 3 STR uses slots 4 and 24 (1+3 and 21+3).
                        case "STR":
                            if (lvlOld < 5 && selectedAlly.Level >= 5)
                            {
                                DataBase.currency[4] += 5;
                            }
                            if (lvlOld < 10 && selectedAlly.Level >= 10)
                            {
                                DataBase.currency[1] += 5;
                            }
                            if (lvlOld < 15 && selectedAlly.Level >= 15)
                            {
                                DataBase.currency[24] += 2;
                            }
                            if (lvlOld < 20 && selectedAlly.Level >= 20)
                            {
                                DataBase.currency[4] += 5;
                            }
                            if (lvlOld < 25 && selectedAlly.Level >= 25)
                            {
                                DataBase.currency[1] += 10;
                            }
                            if (lvlOld < 30 && selectedAlly.Level >= 30)
                            {
                                DataBase.currency[4] += 5;
                            }
                            if (lvlOld < 35 && selectedAlly.Level >= 35)
                            {
                                DataBase.currency[24] += 3;
                            }
                            if (lvlOld < 40 && selectedAlly.Level >= 40)
                            {
                                DataBase.currency[4] += 5;
                            }
                            if (lvlOld < 45 && selectedAlly.Level >= 45)
                            {
                                DataBase.currency[4] += 5;
                            }
                            if (lvlOld < 50 && selectedAlly.Level >= 50)
                            {
                                DataBase.currency[1] += 20;
                            }
                            break;

                        // Tier 3 DEX uses slots 9 and 29.
                        case "DEX":
                            if (lvlOld < 5 && selectedAlly.Level >= 5)
                            {
                                DataBase.currency[9] += 5;
                            }
                            if (lvlOld < 10 && selectedAlly.Level >= 10)
                            {
                                DataBase.currency[1] += 5;
                            }
                            if (lvlOld < 15 && selectedAlly.Level >= 15)
                            {
                                DataBase.currency[29] += 2;
                            }
                            if (lvlOld < 20 && selectedAlly.Level >= 20)
                            {
                                DataBase.currency[9] += 5;
                            }
                            if (lvlOld < 25 && selectedAlly.Level >= 25)
                            {
                                DataBase.currency[1] += 10;
                            }
                            if (lvlOld < 30 && selectedAlly.Level >= 30)
                            {
                                DataBase.currency[9] += 5;
                            }
                            if (lvlOld < 35 && selectedAlly.Level >= 35)
                            {
                                DataBase.currency[29] += 3;
                            }
                            if (lvlOld < 40 && selectedAlly.Level >= 40)
                            {
                                DataBase.currency[9] += 5;
                            }
                            if (lvlOld < 45 && selectedAlly.Level >= 45)
                            {
                                DataBase.currency[9] += 5;
                            }
                            if (lvlOld < 50 && selectedAlly.Level >= 50)
                            {
                                DataBase.currency[1] += 20;
                            }
                            break;

                        // Tier 3 RNG uses slots 14 and 34.
                        case "RNG":
                            if (lvlOld < 5 && selectedAlly.Level >= 5)
                            {
                                DataBase.currency[14] += 5;
                            }
                            if (lvlOld < 10 && selectedAlly.Level >= 10)
                            {
                                DataBase.currency[1] += 5;
                            }
                            if (lvlOld < 15 && selectedAlly.Level >= 15)
                            {
                                DataBase.currency[34] += 2;
                            }
                            if (lvlOld < 20 && selectedAlly.Level >= 20)
                            {
                                DataBase.currency[14] += 5;
                            }
                            if (lvlOld < 25 && selectedAlly.Level >= 25)
                            {
                                DataBase.currency[1] += 10;
                            }
                            if (lvlOld < 30 && selectedAlly.Level >= 30)
                            {
                                DataBase.currency[14] += 5;
                            }
                            if (lvlOld < 35 && selectedAlly.Level >= 35)
                            {
                                DataBase.currency[34] += 3;
                            }
                            if (lvlOld < 40 && selectedAlly.Level >= 40)
                            {
                                DataBase.currency[14] += 5;
                            }
                            if (lvlOld < 45 && selectedAlly.Level >= 45)
                            {
                                DataBase.currency[14] += 5;
                            }
                            if (lvlOld < 50 && selectedAlly.Level >= 50)
                            {
                                DataBase.currency[1] += 20;
                            }
                            break;

                        // Tier 3 WIS uses slots 19 and 39.
                        case "WIS":
                            if (lvlOld < 5 && selectedAlly.Level >= 5)
                            {
                                DataBase.currency[19] += 5;
                            }
                            if (lvlOld < 10 && selectedAlly.Level >= 10)
                            {
                                DataBase.currency[1] += 5;
                            }
                            if (lvlOld < 15 && selectedAlly.Level >= 15)
                            {
                                DataBase.currency[39] += 2;
                            }
                            if (lvlOld < 20 && selectedAlly.Level >= 20)
                            {
                                DataBase.currency[19] += 5;
                            }
                            if (lvlOld < 25 && selectedAlly.Level >= 25)
                            {
                                DataBase.currency[1] += 10;
                            }
                            if (lvlOld < 30 && selectedAlly.Level >= 30)
                            {
                                DataBase.currency[19] += 5;
                            }
                            if (lvlOld < 35 && selectedAlly.Level >= 35)
                            {
                                DataBase.currency[39] += 3;
                            }
                            if (lvlOld < 40 && selectedAlly.Level >= 40)
                            {
                                DataBase.currency[19] += 5;
                            }
                            if (lvlOld < 45 && selectedAlly.Level >= 45)
                            {
                                DataBase.currency[19] += 5;
                            }
                            if (lvlOld < 50 && selectedAlly.Level >= 50)
                            {
                                DataBase.currency[1] += 20;
                            }
                            break;
                    }

                }
                // Ends tier 3.
                break;
            // Tier 4 bands cost 4000, 4250, 4500, 4750 and 5000 (indices 12 to 16). Going from
            // level 1 to 50 takes 9*4000 + 10*(4250+4500+4750+5000) = 36000 + 185000 = 221000
            // experience.
            case 4:
                {
                    //Lvl 0-10
                    if (selectedAlly.Level >= 1 && selectedAlly.Level < 10)
                    {
                        // Tier 4 bands read entries 12 to 16.
                        bool lvlBlock = false;

                        // Tier 4 starts at entry 12, the same 4000 that tier 3 charges for levels
                        // 40-49.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[12])
                        {
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[12] && !lvlBlock)
                            {
                                if (selectedAlly.Level >= 10)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[12];

                                    selectedAlly.Level++;
                                }

                            }
                        }

                    }
                    //Lvl 10-20
                    if (selectedAlly.Level >= 10 && selectedAlly.Level < 20)
                    {
                        bool lvlBlock = false;

                        // Entry 13 for tier 4 levels 10-19.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[13])
                        {
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[13] && !lvlBlock)
                            {
                                if (selectedAlly.Level >= 20)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[13];

                                    selectedAlly.Level++;
                                }

                            }
                        }
                    }
                    //Lvl 20-30
                    if (selectedAlly.Level >= 20 && selectedAlly.Level < 30)
                    {
                        bool lvlBlock = false;

                        // Entry 14 for levels 20-29. Example at 4500 then 4750: level 29 with
                        // 10000 buys level 30 for 4500, and 5500 flows on into the next band.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[14])
                        {
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[14] && !lvlBlock)
                            {
                                if (selectedAlly.Level >= 30)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[14];

                                    selectedAlly.Level++;
                                }

                            }
                        }


                    }
                    //Lvl 30-40
                    if (selectedAlly.Level >= 30 && selectedAlly.Level < 40)
                    {
                        bool lvlBlock = false;

                        // Entry 15 for levels 30-39. Continuing that example, 5500 buys level 31
                        // for 4750 and leaves 750.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[15])
                        {
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[15] && !lvlBlock)
                            {
                                if (selectedAlly.Level >= 40)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[15];

                                    selectedAlly.Level++;
                                }

                            }
                        }

                    }
                    //Lvl 40-50
                    if (selectedAlly.Level >= 40 && selectedAlly.Level < 50)
                    {
                        bool lvlBlock = false;

                        // Entry 16 for tier 4 levels 40-49, which is also tier 5's starting price.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[16])
                        {
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[16] && !lvlBlock)
                            {
                                if (selectedAlly.Level >= 50)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[16];

                                    selectedAlly.Level++;
                                }

                            }
                        }
                    }
                    //lvlMax
                    if (selectedAlly.Level >= 50)
                    {
                        // Clamp for tier 4, the same rule as the other tiers.
                        selectedAlly.Level = 50;
                        selectedAlly.Experience = 0;
                    }


                    //Color inv rewards
                    switch (selectedAlly.Class)
                    {
                        // Tier 4 STR uses slots 5 and 25.
                        case "STR":
                            if (lvlOld < 5 && selectedAlly.Level >= 5)
                            {
                                DataBase.currency[5] += 5;
                            }
                            if (lvlOld < 10 && selectedAlly.Level >= 10)
                            {
                                DataBase.currency[1] += 5;
                            }
                            if (lvlOld < 15 && selectedAlly.Level >= 15)
                            {
                                DataBase.currency[25] += 2;
                            }
                            if (lvlOld < 20 && selectedAlly.Level >= 20)
                            {
                                DataBase.currency[5] += 5;
                            }
                            if (lvlOld < 25 && selectedAlly.Level >= 25)
                            {
                                DataBase.currency[1] += 10;
                            }
                            if (lvlOld < 30 && selectedAlly.Level >= 30)
                            {
                                DataBase.currency[5] += 5;
                            }
                            if (lvlOld < 35 && selectedAlly.Level >= 35)
                            {
                                DataBase.currency[25] += 3;
                            }
                            if (lvlOld < 40 && selectedAlly.Level >= 40)
                            {
                                DataBase.currency[5] += 5;
                            }
                            if (lvlOld < 45 && selectedAlly.Level >= 45)
                            {
                                DataBase.currency[5] += 5;
                            }
                            if (lvlOld < 50 && selectedAlly.Level >= 50)
                            {
                                DataBase.currency[1] += 20;
                            }
                            break;

                        // Tier 4 DEX uses slots 10 and 30.
                        case "DEX":
                            if (lvlOld < 5 && selectedAlly.Level >= 5)
                            {
                                DataBase.currency[10] += 5;
                            }
                            if (lvlOld < 10 && selectedAlly.Level >= 10)
                            {
                                DataBase.currency[1] += 5;
                            }
                            if (lvlOld < 15 && selectedAlly.Level >= 15)
                            {
                                DataBase.currency[30] += 2;
                            }
                            if (lvlOld < 20 && selectedAlly.Level >= 20)
                            {
                                DataBase.currency[10] += 5;
                            }
                            if (lvlOld < 25 && selectedAlly.Level >= 25)
                            {
                                DataBase.currency[1] += 10;
                            }
                            if (lvlOld < 30 && selectedAlly.Level >= 30)
                            {
                                DataBase.currency[10] += 5;
                            }
                            if (lvlOld < 35 && selectedAlly.Level >= 35)
                            {
                                DataBase.currency[30] += 3;
                            }
                            if (lvlOld < 40 && selectedAlly.Level >= 40)
                            {
                                DataBase.currency[10] += 5;
                            }
                            if (lvlOld < 45 && selectedAlly.Level >= 45)
                            {
                                DataBase.currency[10] += 5;
                            }
                            if (lvlOld < 50 && selectedAlly.Level >= 50)
                            {
                                DataBase.currency[1] += 20;
                            }
                            break;

                        // Tier 4 RNG uses slots 15 and 35.
                        case "RNG":
                            if (lvlOld < 5 && selectedAlly.Level >= 5)
                            {
                                DataBase.currency[15] += 5;
                            }
                            if (lvlOld < 10 && selectedAlly.Level >= 10)
                            {
                                DataBase.currency[1] += 5;
                            }
                            if (lvlOld < 15 && selectedAlly.Level >= 15)
                            {
                                DataBase.currency[35] += 2;
                            }
                            if (lvlOld < 20 && selectedAlly.Level >= 20)
                            {
                                DataBase.currency[15] += 5;
                            }
                            if (lvlOld < 25 && selectedAlly.Level >= 25)
                            {
                                DataBase.currency[1] += 10;
                            }
                            if (lvlOld < 30 && selectedAlly.Level >= 30)
                            {
                                DataBase.currency[15] += 5;
                            }
                            if (lvlOld < 35 && selectedAlly.Level >= 35)
                            {
                                DataBase.currency[35] += 3;
                            }
                            if (lvlOld < 40 && selectedAlly.Level >= 40)
                            {
                                DataBase.currency[15] += 5;
                            }
                            if (lvlOld < 45 && selectedAlly.Level >= 45)
                            {
                                DataBase.currency[15] += 5;
                            }
                            if (lvlOld < 50 && selectedAlly.Level >= 50)
                            {
                                DataBase.currency[1] += 20;
                            }
                            break;

                        // Tier 4 WIS uses slots 20 and 40.
                        case "WIS":
                            if (lvlOld < 5 && selectedAlly.Level >= 5)
                            {
                                DataBase.currency[20] += 5;
                            }
                            if (lvlOld < 10 && selectedAlly.Level >= 10)
                            {
                                DataBase.currency[1] += 5;
                            }
                            if (lvlOld < 15 && selectedAlly.Level >= 15)
                            {
                                DataBase.currency[40] += 2;
                            }
                            if (lvlOld < 20 && selectedAlly.Level >= 20)
                            {
                                DataBase.currency[20] += 5;
                            }
                            if (lvlOld < 25 && selectedAlly.Level >= 25)
                            {
                                DataBase.currency[1] += 10;
                            }
                            if (lvlOld < 30 && selectedAlly.Level >= 30)
                            {
                                DataBase.currency[20] += 5;
                            }
                            if (lvlOld < 35 && selectedAlly.Level >= 35)
                            {
                                DataBase.currency[40] += 3;
                            }
                            if (lvlOld < 40 && selectedAlly.Level >= 40)
                            {
                                DataBase.currency[20] += 5;
                            }
                            if (lvlOld < 45 && selectedAlly.Level >= 45)
                            {
                                DataBase.currency[20] += 5;
                            }
                            if (lvlOld < 50 && selectedAlly.Level >= 50)
                            {
                                DataBase.currency[1] += 20;
                            }
                            break;
                    }

                }
                // Ends tier 4.
                break;

            // Tier 5 bands cost 5000, 5250, 5500, 5750 and 6000 (indices 16 to 20). Going from
            // level 1 to 50 takes 9*5000 + 10*(5250+5500+5750+6000) = 45000 + 225000 = 270000
            // experience.
            case 5:

                {
                    //Lvl 0-10
                    if (selectedAlly.Level >= 1 && selectedAlly.Level < 10)
                    {
                        // Tier 5 bands read entries 16 to 20, the highest entries this method
                        // touches. The cost table must hold at least 21 entries for this tier to
                        // run.
                        bool lvlBlock = false;

                        // Tier 5 starts at entry 16, the same 5000 that tier 4 charges for levels
                        // 40-49.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[16])
                        {
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[16] && !lvlBlock)
                            {
                                if (selectedAlly.Level >= 10)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[16];

                                    selectedAlly.Level++;
                                }

                            }
                        }

                    }
                    //Lvl 10-20
                    if (selectedAlly.Level >= 10 && selectedAlly.Level < 20)
                    {
                        bool lvlBlock = false;

                        // Entry 17 for tier 5 levels 10-19.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[17])
                        {
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[17] && !lvlBlock)
                            {
                                if (selectedAlly.Level >= 20)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[17];

                                    selectedAlly.Level++;
                                }

                            }
                        }
                    }
                    //Lvl 20-30
                    if (selectedAlly.Level >= 20 && selectedAlly.Level < 30)
                    {
                        bool lvlBlock = false;

                        // Entry 18 for levels 20-29.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[18])
                        {
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[18] && !lvlBlock)
                            {
                                if (selectedAlly.Level >= 30)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[18];

                                    selectedAlly.Level++;
                                }

                            }
                        }


                    }
                    //Lvl 30-40
                    if (selectedAlly.Level >= 30 && selectedAlly.Level < 40)
                    {
                        bool lvlBlock = false;

                        // Entry 19 for levels 30-39. Example at 5750 then 6000: level 39 with
                        // 12000 buys level 40 for 5750, and 6250 carries on into the last band.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[19])
                        {
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[19] && !lvlBlock)
                            {
                                if (selectedAlly.Level >= 40)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[19];

                                    selectedAlly.Level++;
                                }

                            }
                        }

                    }
                    //Lvl 40-50
                    if (selectedAlly.Level >= 40 && selectedAlly.Level < 50)
                    {
                        bool lvlBlock = false;

                        // Entry 20 for levels 40-49. That 6250 buys level 41 for 6000 and leaves
                        // 250.
                        if (selectedAlly.Experience >= experienceRequiredforLvlUp[20])
                        {
                            while (selectedAlly.Experience >= experienceRequiredforLvlUp[20] && !lvlBlock)
                            {
                                if (selectedAlly.Level >= 50)
                                {
                                    lvlBlock = true;
                                }
                                else
                                {
                                    selectedAlly.Experience -= experienceRequiredforLvlUp[20];

                                    selectedAlly.Level++;
                                }

                            }
                        }
                    }
                    //lvlMax
                    if (selectedAlly.Level >= 50)
                    {
                        // Clamp for tier 5, the same rule as the other tiers.
                        selectedAlly.Level = 50;
                        selectedAlly.Experience = 0;
                    }


                    //Color inv rewards
                    switch (selectedAlly.Class)
                    {
                        // Tier 5 STR uses slots 6 and 26, so the per-five STR slots run 2 to 6
                        // across tiers 1 to 5.
                        case "STR":
                            if (lvlOld < 5 && selectedAlly.Level >= 5)
                            {
                                DataBase.currency[6] += 5;
                            }
                            if (lvlOld < 10 && selectedAlly.Level >= 10)
                            {
                                DataBase.currency[1] += 5;
                            }
                            if (lvlOld < 15 && selectedAlly.Level >= 15)
                            {
                                DataBase.currency[26] += 2;
                            }
                            if (lvlOld < 20 && selectedAlly.Level >= 20)
                            {
                                DataBase.currency[6] += 5;
                            }
                            if (lvlOld < 25 && selectedAlly.Level >= 25)
                            {
                                DataBase.currency[1] += 10;
                            }
                            if (lvlOld < 30 && selectedAlly.Level >= 30)
                            {
                                DataBase.currency[6] += 5;
                            }
                            if (lvlOld < 35 && selectedAlly.Level >= 35)
                            {
                                DataBase.currency[26] += 3;
                            }
                            if (lvlOld < 40 && selectedAlly.Level >= 40)
                            {
                                DataBase.currency[6] += 5;
                            }
                            if (lvlOld < 45 && selectedAlly.Level >= 45)
                            {
                                DataBase.currency[6] += 5;
                            }
                            if (lvlOld < 50 && selectedAlly.Level >= 50)
                            {
                                DataBase.currency[1] += 20;
                            }
                            break;

                        // Tier 5 DEX uses slots 11 and 31.
                        case "DEX":
                            if (lvlOld < 5 && selectedAlly.Level >= 5)
                            {
                                DataBase.currency[11] += 5;
                            }
                            if (lvlOld < 10 && selectedAlly.Level >= 10)
                            {
                                DataBase.currency[1] += 5;
                            }
                            if (lvlOld < 15 && selectedAlly.Level >= 15)
                            {
                                DataBase.currency[31] += 2;
                            }
                            if (lvlOld < 20 && selectedAlly.Level >= 20)
                            {
                                DataBase.currency[11] += 5;
                            }
                            if (lvlOld < 25 && selectedAlly.Level >= 25)
                            {
                                DataBase.currency[1] += 10;
                            }
                            if (lvlOld < 30 && selectedAlly.Level >= 30)
                            {
                                DataBase.currency[11] += 5;
                            }
                            if (lvlOld < 35 && selectedAlly.Level >= 35)
                            {
                                DataBase.currency[31] += 3;
                            }
                            if (lvlOld < 40 && selectedAlly.Level >= 40)
                            {
                                DataBase.currency[11] += 5;
                            }
                            if (lvlOld < 45 && selectedAlly.Level >= 45)
                            {
                                DataBase.currency[11] += 5;
                            }
                            if (lvlOld < 50 && selectedAlly.Level >= 50)
                            {
                                DataBase.currency[1] += 20;
                            }
                            break;

                        // Tier 5 RNG uses slots 16 and 36.
                        case "RNG":
                            if (lvlOld < 5 && selectedAlly.Level >= 5)
                            {
                                DataBase.currency[16] += 5;
                            }
                            if (lvlOld < 10 && selectedAlly.Level >= 10)
                            {
                                DataBase.currency[1] += 5;
                            }
                            if (lvlOld < 15 && selectedAlly.Level >= 15)
                            {
                                DataBase.currency[36] += 2;
                            }
                            if (lvlOld < 20 && selectedAlly.Level >= 20)
                            {
                                DataBase.currency[16] += 5;
                            }
                            if (lvlOld < 25 && selectedAlly.Level >= 25)
                            {
                                DataBase.currency[1] += 10;
                            }
                            if (lvlOld < 30 && selectedAlly.Level >= 30)
                            {
                                DataBase.currency[16] += 5;
                            }
                            if (lvlOld < 35 && selectedAlly.Level >= 35)
                            {
                                DataBase.currency[36] += 3;
                            }
                            if (lvlOld < 40 && selectedAlly.Level >= 40)
                            {
                                DataBase.currency[16] += 5;
                            }
                            if (lvlOld < 45 && selectedAlly.Level >= 45)
                            {
                                DataBase.currency[16] += 5;
                            }
                            if (lvlOld < 50 && selectedAlly.Level >= 50)
                            {
                                DataBase.currency[1] += 20;
                            }
                            break;

                        // Tier 5 WIS uses slots 21 and 41, the highest currency indices written
                        // here. Across all tiers and classes the slots used run from 1 to 41.
                        case "WIS":
                            if (lvlOld < 5 && selectedAlly.Level >= 5)
                            {
                                DataBase.currency[21] += 5;
                            }
                            if (lvlOld < 10 && selectedAlly.Level >= 10)
                            {
                                DataBase.currency[1] += 5;
                            }
                            if (lvlOld < 15 && selectedAlly.Level >= 15)
                            {
                                DataBase.currency[41] += 2;
                            }
                            if (lvlOld < 20 && selectedAlly.Level >= 20)
                            {
                                DataBase.currency[21] += 5;
                            }
                            if (lvlOld < 25 && selectedAlly.Level >= 25)
                            {
                                DataBase.currency[1] += 10;
                            }
                            if (lvlOld < 30 && selectedAlly.Level >= 30)
                            {
                                DataBase.currency[21] += 5;
                            }
                            if (lvlOld < 35 && selectedAlly.Level >= 35)
                            {
                                DataBase.currency[41] += 3;
                            }
                            if (lvlOld < 40 && selectedAlly.Level >= 40)
                            {
                                DataBase.currency[21] += 5;
                            }
                            if (lvlOld < 45 && selectedAlly.Level >= 45)
                            {
                                DataBase.currency[21] += 5;
                            }
                            if (lvlOld < 50 && selectedAlly.Level >= 50)
                            {
                                DataBase.currency[1] += 20;
                            }
                            break;
                    }


                }
                // Ends tier 5; control then reaches the panel checks for every tier, or with no
                // changes when no case matched.
                break;
        }


        // The panels open outside the tier switch, so they depend only on the level change, not on
        // Tier or Class. The infoRewards index is the milestone divided by five, minus one: 5
        // gives 0, and 50 gives 9.
        if (lvlOld < 5 && selectedAlly.Level >= 5)
        {
            // ImgRewardsInfo runs before each panel opens, and runs again for every further
            // milestone in the same call. Going from 4 to 16, it runs three times and panels 0, 1
            // and 2 are all set active.
            ImgRewardsInfo();
            // Panels are only switched on here, never off, so any that were already showing stay
            // showing.
            infoRewards[0].SetActive(true);


        }

        // Milestone 10 is the first of the three that credit slot 1 for every class; its panel is
        // entry 1.
        if (lvlOld < 10 && selectedAlly.Level >= 10)
        {
            ImgRewardsInfo();
            infoRewards[1].SetActive(true);


        }

        // Milestone 15 pays the 2-unit reward into the class's second slot; its panel is entry 2.
        if (lvlOld < 15 && selectedAlly.Level >= 15)
        {
            ImgRewardsInfo();
            infoRewards[2].SetActive(true);

        }

        // Milestone 20 pays the class's five-unit slot; its panel is entry 3.
        if (lvlOld < 20 && selectedAlly.Level >= 20)
        {
            ImgRewardsInfo();
            infoRewards[3].SetActive(true);

        }

        // Milestone 25 pays 10 into slot 1; its panel is entry 4.
        if (lvlOld < 25 && selectedAlly.Level >= 25)
        {
            ImgRewardsInfo();
            infoRewards[4].SetActive(true);

        }

        // Milestone 30 pays the five-unit slot again; its panel is entry 5.
        if (lvlOld < 30 && selectedAlly.Level >= 30)
        {
            ImgRewardsInfo();
            infoRewards[5].SetActive(true);

        }

        // Milestone 35 pays 3 into the second class slot; its panel is entry 6.
        if (lvlOld < 35 && selectedAlly.Level >= 35)
        {
            ImgRewardsInfo();
            infoRewards[6].SetActive(true);

        }

        // Milestone 40 pays 5 into the five-unit slot; its panel is entry 7.
        if (lvlOld < 40 && selectedAlly.Level >= 40)
        {         
            ImgRewardsInfo();
            infoRewards[7].SetActive(true);
        }      

        // Milestone 45 also pays 5 into the five-unit slot; its panel is entry 8.
        if (lvlOld < 45 && selectedAlly.Level >= 45)
        {        
            ImgRewardsInfo();
            infoRewards[8].SetActive(true);

        }

        // Reached only when a call ends at the cap from below. A tier 1 DEX member at level 1
        // holding 74000 passes all ten milestones in one call. Slot 7 gets 25, slot 27 gets 5 and
        // slot 1 gets 35, and all ten panels open.
        if (lvlOld < 50 && selectedAlly.Level >= 50)
        {         
            // As with the other milestones, ImgRewardsInfo is called before this panel opens.
            ImgRewardsInfo();
            // Entry 9 is the last panel; infoRewards must hold at least ten entries.
            infoRewards[9].SetActive(true);

        }
    }
}
