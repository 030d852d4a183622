/*
 * Hides event codes in the map's slot array at random and later reveals some of them through their
 * images when the inventory holds certain items. InitEvents writes the codes into eventSlotsId: 1
 * for enemy, 2 for item, 3 for trap and 4 for unknown, with 0 meaning an empty slot. ActuSprite
 * reads eventSlotsId and InitManager.items and sets matching entries of boxesImages, so it only
 * shows something after InitEvents has filled the array.
 */
using UnityEngine;
using UnityEngine.UI;

public partial class MapBehaviour : MonoBehaviour {

    /// <summary>
    /// Places each count one event at a time in a random slot that is still 0 and is not bossSlot.
    /// Enemies are placed first, then items, traps and unknowns, and a slot that is already taken
    /// keeps its code.
    /// </summary>
    private void InitEvents(int enemies, int items, int traps, int unknown)
    {
        //Init enemies
        for (int i = 0; i < enemies; i++)
        {
            bool ok = false;
            // The int overload of Range excludes its maximum, so with 10 slots it draws 1 to 7,
            // and slots 0, 8 and 9 never get an event here.
            int rand = UnityEngine.Random.Range(1, eventSlotsId.Length - 2);
            while (!ok)
            {
                // A drawn slot is used only if it is still empty and is not the boss slot;
                // otherwise the loop draws again, and it ends only when a draw hits a free slot.
                if (eventSlotsId[rand] == 0 && rand != bossSlot)
                {
                    eventSlotsId[rand] = 1;
                    ok = true;
                }
                rand = UnityEngine.Random.Range(1, eventSlotsId.Length - 2);
            }

        }
        //Init items
        for (int i = 0; i < items; i++)
        {
            bool ok = false;
            int rand = UnityEngine.Random.Range(1, eventSlotsId.Length - 2);
            while (!ok)
            {
                if (eventSlotsId[rand] == 0 && rand != bossSlot)
                {
                    // Code 2 marks an item, which ActuSprite shows when a lens with Id 4 is held.
                    eventSlotsId[rand] = 2;
                    ok = true;
                }
                rand = UnityEngine.Random.Range(1, eventSlotsId.Length - 2);
            }

        }

        //Init traps
        for (int i = 0; i < traps; i++)
        {
            bool ok = false;
            int rand = UnityEngine.Random.Range(1, eventSlotsId.Length - 2);
            while (!ok)
            {
                if (eventSlotsId[rand] == 0 && rand != bossSlot)
                {
                    // Code 3 marks a trap, which ActuSprite shows when a lens with Id 5 is held.
                    eventSlotsId[rand] = 3;
                    ok = true;
                }
                rand = UnityEngine.Random.Range(1, eventSlotsId.Length - 2);
            }

        }

        //Init ? 
        for (int i = 0; i < unknown; i++)
        {
            bool ok = false;
            int rand = UnityEngine.Random.Range(1, eventSlotsId.Length - 2);
            while (!ok)
            {
                if (eventSlotsId[rand] == 0 && rand != bossSlot)
                {
                    // Code 4 marks an unknown event, which the Id 4 lens reveals along with items.
                    eventSlotsId[rand] = 4;
                    ok = true;
                }
                rand = UnityEngine.Random.Range(1, eventSlotsId.Length - 2);
            }

        }


    }


    /// <summary>
    /// Checks the three inventory slots in turn; a lens with Id 4 and Uses above 0 shows item and
    /// unknown slots, and one with Id 5 shows enemy and trap slots.
    /// </summary>
    private void ActuSprite()
    {
        // If inventory has X lense
        if (InitManager.items[0] != null && InitManager.items[0].Id == 4 && InitManager.items[0].Uses > 0)
        {
            // Scans every slot, and an image whose code matches neither case keeps its current
            // sprite.
            for (int i = 0; i < eventSlotsId.Length; i++)
            {
                if (eventSlotsId[i] == 2)
                {
                    boxesImages[i].sprite = item;
                }

                if (eventSlotsId[i] == 4)
                {
                    boxesImages[i].sprite = unknown;
                }
            }
        }
        // Repeats the Id 4 test for inventory slot 1; a second lens of the same kind sets the same
        // sprites again.
        if (InitManager.items[1] != null && InitManager.items[1].Id == 4 && InitManager.items[1].Uses > 0)
        {
            for (int i = 0; i < eventSlotsId.Length; i++)
            {
                if (eventSlotsId[i] == 2)
                {
                    boxesImages[i].sprite = item;
                }

                if (eventSlotsId[i] == 4)
                {
                    boxesImages[i].sprite = unknown;
                }
            }
        }
        if (InitManager.items[2] != null && InitManager.items[2].Id == 4 && InitManager.items[2].Uses > 0)
        {
            for (int i = 0; i < eventSlotsId.Length; i++)
            {
                if (eventSlotsId[i] == 2)
                {
                    boxesImages[i].sprite = item;
                }

                if (eventSlotsId[i] == 4)
                {
                    boxesImages[i].sprite = unknown;
                }
            }
        }

        // If inventory has Y lense
        if (InitManager.items[0] != null && InitManager.items[0].Id == 5 && InitManager.items[0].Uses > 0)
        {
            // For a held Id 5 lens, codes 1 and 3 get the enemy and trap sprites; Uses is only
            // read here and not changed.
            for (int i = 0; i < eventSlotsId.Length; i++)
            {
                if (eventSlotsId[i] == 1)
                {
                    boxesImages[i].sprite = enemy;
                }

                if (eventSlotsId[i] == 3)
                {
                    boxesImages[i].sprite = traps;
                }
            }
        }
        if (InitManager.items[1] != null && InitManager.items[1].Id == 5 && InitManager.items[1].Uses > 0)
        {
            for (int i = 0; i < eventSlotsId.Length; i++)
            {
                if (eventSlotsId[i] == 1)
                {
                    boxesImages[i].sprite = enemy;
                }

                if (eventSlotsId[i] == 3)
                {
                    boxesImages[i].sprite = traps;
                }
            }
        }
        if (InitManager.items[2] != null && InitManager.items[2].Id == 5 && InitManager.items[2].Uses > 0)
        {
            for (int i = 0; i < eventSlotsId.Length; i++)
            {
                if (eventSlotsId[i] == 1)
                {
                    boxesImages[i].sprite = enemy;
                }

                if (eventSlotsId[i] == 3)
                {
                    boxesImages[i].sprite = traps;
                }
            }
        }
    }


}
