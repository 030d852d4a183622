/*
 * Runs a shop where the player spends gold (currency index 0) to load up to three item slots, and
 * can undo every purchase at once. Start fills the shop list from InitManager.itemRoster, then
 * Items handles each purchase click: a new item goes into the slot the cursor in slots points to,
 * and a repeat click on an owned item adds one more use to its slot. Each purchase writes to
 * InitManager.items, DataBase.currency and spentGold. ResetItems refunds spentGold and returns all
 * of that state to its Start values.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Linq;

public class MenuBuyItemsManager : MonoBehaviour
{
    public Sprite[] imgFrames;
    public Sprite[] imgItems;
    public Image[] slotFrames;
    public Image[] itemSlot;
    public Image[] itemsScroll;
    public Text[] textSlots;
    public Text[] textInfoSpells;
    public Text[] textPrices;
    public GameObject menuInventarioScript;

    private MenuInventario menuInventario;
    /// <summary>
    /// Cursor for the next empty slot: at most one entry is true, and it moves 0 to 1 to 2 and then
    /// to none as new items are bought.
    /// </summary>
    private bool[] slots = new bool[3];
    private int spentGold;
    /// <summary>
    /// Indexed by item id 0..5. It keeps one item from going into two slots, so the top-up branch
    /// below matches at most one slot.
    /// </summary>
    bool[] itemsAccquired = new bool[6];
    /// <summary>
    /// Use count per slot. Zero means the slot is still empty, and the top-up branch caps it at 5.
    /// </summary>
    int[] usesItemsSlots = new int[3];
    /// <summary>
    /// Indexed by item id. Entry 0 stays 0 because the shop list starts at id 1.
    /// </summary>
    private int[] prices = new int[6];
    private AudioSource sfxCoins;

    // Start is called before the first frame update
    void Start()
    {
        menuInventario = menuInventarioScript.gameObject.GetComponent<MenuInventario>();
        sfxCoins = this.GetComponent<AudioSource>();

        // imgFrames[1] highlights the slot the cursor points to; imgFrames[0] is the plain frame.
        slotFrames[0].sprite = imgFrames[1];
        slotFrames[1].sprite = imgFrames[0];
        slotFrames[2].sprite = imgFrames[0];

        slots[0] = true;
        slots[1] = false;
        slots[2] = false;

        prices[1] = 100;
        prices[2] = 200;
        prices[3] = 350;
        prices[4] = 500;
        prices[5] = 500;

        // Starts at 1, so entry 0 of each array is never shown. Every id from 1 to
        // itemsScroll.Length - 1 needs a roster item, or item is null and the text lookup throws.
        for (int i = 1; i < itemsScroll.Length; i++)
        {
            Item item = InitManager.itemRoster.Where(p => p.Id == i).FirstOrDefault();

            switch (Application.systemLanguage)
            {
                case SystemLanguage.Spanish:
                    textInfoSpells[i].text = item.Nombre + "\n" + item.Descripcion;
                    break;
                case SystemLanguage.English:
                    textInfoSpells[i].text = item.Name + "\n" + item.Description;
                    break;
                default:
                    textInfoSpells[i].text = item.Name + "\n" + item.Description;
                    break;
            }

            itemsScroll[i].sprite = imgItems[i];
            textPrices[i].text = prices[i].ToString();
        }

    }

    // Update is called once per frame
    void Update()
    {
        
    }

    public void Items(int item)
    {
        // When gold is short, nothing at all happens, including the top-up branch.
        if (DataBase.currency[0] >= prices[item])
        {
            // New purchase: the item is not owned yet and some slot still has zero uses. Once all
            // three slots hold an item, every click falls through to the top-up branch.
            if (!itemsAccquired[item] && (usesItemsSlots[0] == 0 || usesItemsSlots[1] == 0 || usesItemsSlots[2] == 0))
            {
                // Fills the slot under the cursor, then moves the cursor and the highlight frame
                // to the next slot.
                if (slots[0])
                {
                    if (!DataBase.muteSFX)
                    {
                        sfxCoins.Play();
                    }

                    itemSlot[0].sprite = imgItems[item];
                    usesItemsSlots[0]++;
                    InitManager.items[0] = InitManager.itemRoster.Where(p => p.Id == item).FirstOrDefault();
                    InitManager.items[0].Uses++;

                    slotFrames[1].sprite = imgFrames[1];
                    slotFrames[0].sprite = imgFrames[0];
                    slotFrames[2].sprite = imgFrames[0];

                    slots[1] = true;
                    slots[0] = false;
                    slots[2] = false;
                }
                else if (slots[1])
                {
                    if (!DataBase.muteSFX)
                    {
                        sfxCoins.Play();
                    }
                    itemSlot[1].sprite = imgItems[item];
                    usesItemsSlots[1]++;
                    InitManager.items[1] = InitManager.itemRoster.Where(p => p.Id == item).FirstOrDefault();
                    InitManager.items[1].Uses++;

                    
                    slotFrames[2].sprite = imgFrames[1];
                    slotFrames[0].sprite = imgFrames[0];
                    slotFrames[1].sprite = imgFrames[0];

                    slots[2] = true;
                    slots[0] = false;
                    slots[1] = false;
                }
                else if (slots[2])
                {
                    if (!DataBase.muteSFX)
                    {
                        sfxCoins.Play();
                    }
                    itemSlot[2].sprite = imgItems[item];
                    usesItemsSlots[2]++;
                    InitManager.items[2] = InitManager.itemRoster.Where(p => p.Id == item).FirstOrDefault();
                    InitManager.items[2].Uses++;
                    
                    // After the third slot is filled, no frame is highlighted and the cursor
                    // points nowhere.
                    slotFrames[0].sprite = imgFrames[0];
                    slotFrames[1].sprite = imgFrames[0];
                    slotFrames[2].sprite = imgFrames[0];

                    slots[0] = false;
                    slots[1] = false;
                    slots[2] = false;

                }

                // Repeat clicks on this item now go to the top-up branch. Example: with 500 gold,
                // buying item 2 (200) puts it in slot 0 with one use and leaves 300 gold.
                itemsAccquired[item] = true;

                DataBase.currency[0] = DataBase.currency[0] - prices[item];
                spentGold += prices[item];
            }
            else
            {
                // Top-up: adds one use to the slot already holding this item and charges the full
                // price again. Continuing the example, a second click on item 2 leaves slot 0 at
                // x2 and gold at 100.
                Item first = InitManager.items[0];
                Item second = InitManager.items[1];
                Item third = InitManager.items[2];

                // The check runs before the increment, so a slot tops out at 5 uses. Items 4 and 5
                // can never be topped up and stay at one use.
                if (first != null && first.Id == item && usesItemsSlots[0] < 5 && item != 4 && item != 5)
                {
                    if (!DataBase.muteSFX)
                    {
                        sfxCoins.Play();
                    }

                    usesItemsSlots[0]++;
                    DataBase.currency[0] = DataBase.currency[0] - prices[item];
                    spentGold = spentGold + prices[item];
                    InitManager.items[0].Uses++;
                }
                if (second != null && second.Id == item && usesItemsSlots[1] < 5 && item != 4 && item != 5)
                {
                    if (!DataBase.muteSFX)
                    {
                        sfxCoins.Play();
                    }

                    usesItemsSlots[1]++;
                    DataBase.currency[0] = DataBase.currency[0] - prices[item];
                    spentGold = spentGold + prices[item];
                    InitManager.items[1].Uses++;
                }
                if (third != null && third.Id == item && usesItemsSlots[2] < 5 && item != 4 && item != 5)
                {
                    if (!DataBase.muteSFX)
                    {
                        sfxCoins.Play();
                    }

                    usesItemsSlots[2]++;
                    DataBase.currency[0] = DataBase.currency[0] - prices[item];
                    spentGold = spentGold + prices[item];
                    InitManager.items[2].Uses++;
                }


            }

            menuInventario.ActuTextCurrencyLobby();

            // Labels are written only for slots with uses, so empty slots keep their cleared text.
            if (usesItemsSlots[0] > 0)
            {
                textSlots[0].text = "x" + usesItemsSlots[0].ToString();
            }
            if (usesItemsSlots[1] > 0)
            {
                textSlots[1].text = "x" + usesItemsSlots[1].ToString();
            }
            if (usesItemsSlots[2] > 0)
            {
                textSlots[2].text = "x" + usesItemsSlots[2].ToString();
            }

        }


    }

    /// <summary>
    /// Refunds the full spentGold total and clears all three slots. This state is held only in this
    /// object and InitManager.items, so nothing else needs resetting.
    /// </summary>
    public void ResetItems()
    {
        DataBase.currency[0] += spentGold;
        spentGold = 0;
        menuInventario.ActuTextCurrencyLobby();

        // imgItems[0], the entry the shop list skips, is the sprite for an empty slot.
        itemSlot[0].sprite = imgItems[0];
        itemSlot[1].sprite = imgItems[0];
        itemSlot[2].sprite = imgItems[0];

        // Uses is zeroed through these references before they are dropped, because Items
        // incremented it through the same references.
        if (InitManager.items[0] != null)
        {
            InitManager.items[0].Uses = 0;
        }

        if (InitManager.items[1] != null)
        {
            InitManager.items[1].Uses = 0;
        }

        if (InitManager.items[2] != null)
        {
            InitManager.items[2].Uses = 0;
        }

        InitManager.items[0] = null;
        InitManager.items[1] = null;
        InitManager.items[2] = null;

        slotFrames[0].sprite = imgFrames[1];
        slotFrames[1].sprite = imgFrames[0];
        slotFrames[2].sprite = imgFrames[0];

        slots[0] = true;
        slots[1] = false;
        slots[2] = false;

        for (int i = 0; i < itemsAccquired.Length; i++)
        {
            itemsAccquired[i] = false;
        }

        usesItemsSlots[0] = 0;
        usesItemsSlots[1] = 0;
        usesItemsSlots[2] = 0;

        textSlots[0].text = string.Empty;
        textSlots[1].text = string.Empty;
        textSlots[2].text = string.Empty;
    }
}
