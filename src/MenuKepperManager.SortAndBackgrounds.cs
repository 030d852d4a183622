/*
 * Filters and reorders the ally inventory grid and toggles the sort menu and three dimmed
 * background overlays. The grid is rebuilt from the saved slot ids in DataBase.allySlotId, which
 * are not changed here. The shown grid is written into slotsInvtAllies sprites, and allySlotIdTemp
 * is kept in step so that each index holds the ally id shown at that slot, or 0 when the slot is
 * empty. A slot counts as free only while its sprite is the transparente sprite, so placement
 * depends on comparing sprites against that one reference.
 */
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SocialPlatforms;
using System.Linq;
using UnityEngine.UI;


public partial class MenuKepperManager : MonoBehaviour
{

    /// <summary>
    /// Hides the spell info panel and changes no other state.
    /// </summary>
    public void CloseInfoSpell()
    {
        infoSpellsObj.SetActive(false);

    }

    /// <summary>
    /// Packs the allies whose Class equals allyClass into the lowest grid slots in their saved
    /// order and leaves the rest empty. For example, with saved ids [7, 0, 3] where allies 7 and 3
    /// match, i=0 puts 7 in slot 0, i=1 skips the id 0, and i=2 clears slot 2 and then finds slot 1
    /// free, which gives [7, 3, empty].
    /// </summary>
    public void ButtonClassify(string allyClass)
    {

        // Each slot is cleared in the same iteration that places its ally. This works because k
        // allies placed so far fill slots 0 to k-1, with k no greater than i, and slot i has just
        // been cleared, so the scan always finds a free slot at or before i.
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            slotsInvtAllies[i].sprite = transparente;
            allySlotIdTemp[i] = 0;


            // Id 0 marks an empty saved slot, so it is forced to null even if the roster holds an
            // entry with that id. An id that is missing from the roster also gives null and is
            // skipped.
            Ally allySelected = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault();
            if (DataBase.allySlotId[i] == 0)
            {
                allySelected = null;
            }

            bool searching = true;
            int iSlotAllies = 0;
            if (allySelected != null)
            {
                if (allySelected.Class == allyClass)
                {


                    // Scans from slot 0 for the first transparent slot and writes the ally's
                    // sprite and id there, so matches keep their saved order.
                    while (searching)
                    {
                        if (slotsInvtAllies[iSlotAllies].sprite == transparente)
                        {


                            slotsInvtAllies[iSlotAllies].sprite = imgAllies[DataBase.allySlotId[i]];
                            allySlotIdTemp[iSlotAllies] = DataBase.allySlotId[i];

                            searching = false;
                        }
                        // Ends the scan once index 31 is reached and already filled, so no slot
                        // past 31 is searched.
                        if (slotsInvtAllies[iSlotAllies].sprite != transparente && iSlotAllies >= 31)
                        {
                            searching = false;
                        }
                        iSlotAllies++;
                    }

                }
            }
        }



    }



    /// <summary>
    /// Rebuilds the grid ordered by Tier from 5 down to 1, keeping the saved slot order within each
    /// tier. Allies whose Tier is outside 1 to 5 are left out.
    /// </summary>
    public void ButtonClassifybyRating()
    {
        // The whole grid must be cleared before any pass runs, because every pass appends to the
        // first transparent slot. Slots still holding old sprites would otherwise be skipped or
        // mixed into the new order.
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            slotsInvtAllies[i].sprite = transparente;
            allySlotIdTemp[i] = 0;
        }




        // Tier-5 pass. It fills slots from 0 with the saved tier-5 allies in order.
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            Ally allySelected = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault();
            if (DataBase.allySlotId[i] == 0)
            {
                allySelected = null;
            }


            bool searching = true;
            int iSlotAllies = 0;
            if (allySelected != null)
            {
                if (allySelected.Tier == 5)
                {


                    while (searching)
                    {
                        if (slotsInvtAllies[iSlotAllies].sprite == transparente)
                        {


                            slotsInvtAllies[iSlotAllies].sprite = imgAllies[DataBase.allySlotId[i]];
                            allySlotIdTemp[iSlotAllies] = DataBase.allySlotId[i];

                            searching = false;
                        }
                        if (slotsInvtAllies[iSlotAllies].sprite != transparente && iSlotAllies >= 31)
                        {
                            searching = false;
                        }
                        iSlotAllies++;
                    }

                }
            }
        }

        // Tier-4 pass. Running after the tier-5 pass makes its allies land right after the last
        // tier-5 ally.
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            Ally allySelected = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault();
            if (DataBase.allySlotId[i] == 0)
            {
                allySelected = null;
            }


            bool searching = true;
            int iSlotAllies = 0;
            if (allySelected != null)
            {
                if (allySelected.Tier == 4)
                {


                    while (searching)
                    {
                        if (slotsInvtAllies[iSlotAllies].sprite == transparente)
                        {


                            slotsInvtAllies[iSlotAllies].sprite = imgAllies[DataBase.allySlotId[i]];
                            allySlotIdTemp[iSlotAllies] = DataBase.allySlotId[i];

                            searching = false;
                        }
                        if (slotsInvtAllies[iSlotAllies].sprite != transparente && iSlotAllies >= 31)
                        {
                            searching = false;
                        }
                        iSlotAllies++;
                    }

                }
            }
        }


        // Tier-3 pass. It appends after every tier-5 and tier-4 ally already placed.
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            Ally allySelected = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault();
            if (DataBase.allySlotId[i] == 0)
            {
                allySelected = null;
            }


            bool searching = true;
            int iSlotAllies = 0;
            if (allySelected != null)
            {
                if (allySelected.Tier == 3)
                {


                    while (searching)
                    {
                        if (slotsInvtAllies[iSlotAllies].sprite == transparente)
                        {


                            slotsInvtAllies[iSlotAllies].sprite = imgAllies[DataBase.allySlotId[i]];
                            allySlotIdTemp[iSlotAllies] = DataBase.allySlotId[i];

                            searching = false;
                        }
                        if (slotsInvtAllies[iSlotAllies].sprite != transparente && iSlotAllies >= 31)
                        {
                            searching = false;
                        }
                        iSlotAllies++;
                    }

                }
            }
        }

        // Tier-2 pass. It uses the same first-free-slot placement as the earlier passes.
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            Ally allySelected = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault();
            if (DataBase.allySlotId[i] == 0)
            {
                allySelected = null;
            }


            bool searching = true;
            int iSlotAllies = 0;
            if (allySelected != null)
            {
                if (allySelected.Tier == 2)
                {


                    while (searching)
                    {
                        if (slotsInvtAllies[iSlotAllies].sprite == transparente)
                        {


                            slotsInvtAllies[iSlotAllies].sprite = imgAllies[DataBase.allySlotId[i]];
                            allySlotIdTemp[iSlotAllies] = DataBase.allySlotId[i];

                            searching = false;
                        }
                        if (slotsInvtAllies[iSlotAllies].sprite != transparente && iSlotAllies >= 31)
                        {
                            searching = false;
                        }
                        iSlotAllies++;
                    }

                }
            }
        }

        // Tier-1 pass, run last, so these allies end up at the end of the filled slots.
        for (int i = 0; i < slotsInvtAllies.Length; i++)
        {
            Ally allySelected = InitManager.allyRoster.Where(p => p.Id == DataBase.allySlotId[i]).FirstOrDefault();
            if (DataBase.allySlotId[i] == 0)
            {
                allySelected = null;
            }


            bool searching = true;
            int iSlotAllies = 0;
            if (allySelected != null)
            {
                if (allySelected.Tier == 1)
                {


                    while (searching)
                    {
                        if (slotsInvtAllies[iSlotAllies].sprite == transparente)
                        {


                            slotsInvtAllies[iSlotAllies].sprite = imgAllies[DataBase.allySlotId[i]];
                            allySlotIdTemp[iSlotAllies] = DataBase.allySlotId[i];

                            searching = false;
                        }
                        if (slotsInvtAllies[iSlotAllies].sprite != transparente && iSlotAllies >= 31)
                        {
                            searching = false;
                        }
                        iSlotAllies++;
                    }

                }
            }
        }




    }


    /// <summary>
    /// Shows the sort options panel. ButtonCloseSort hides the same object.
    /// </summary>
    public void ButtonOpenSort()
    {
        menuSort.SetActive(true);
    }
    public void ButtonCloseSort()
    {
        menuSort.SetActive(false);
    }


    /// <summary>
    /// Maps 0 to bgBlack, 1 to bgBlack2 and 2 to bgBlack3. Any other value activates nothing.
    /// </summary>
    public void ActiveBlackBg(int num)
    {
        if (num == 0)
        {
            bgBlack.SetActive(true);
        }
        if (num == 1)
        {
            bgBlack2.SetActive(true);
        }
        if (num == 2)
        {
            bgBlack3.SetActive(true);
        }

    }

    /// <summary>
    /// Uses the same 0/1/2 mapping as ActiveBlackBg and deactivates the chosen overlay. Other
    /// values do nothing.
    /// </summary>
    public void DesactiveBlackBg(int num)
    {
        if (num == 0)
        {
            bgBlack.SetActive(false);
        }
        if (num == 1)
        {
            bgBlack2.SetActive(false);
        }
        if (num == 2)
        {
            bgBlack3.SetActive(false);
        }

    }


}
