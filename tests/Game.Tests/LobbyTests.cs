/*
 * These tests drive the Lobby through Do in the example's scenes and then read the components'
 * public fields and DataBase. Saved asks the test server over HTTP for this player's stored JSON,
 * so a test can tell whether a tap wrote the state back. On turns an array of GameObjects into
 * their active flags, so a whole menu row can be compared in one assert. Most tests set a DataBase
 * value, tap, and compare the result with the value they set.
 */
using System.Linq;
using System.Net.Http;
using UnityEngine;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The lobby's jobs, one test each, played through the example's scenes.
public class LobbyTests : Play
{
    /// <summary>The state the server keeps for this player.</summary>
    string Saved() { using (var http = new HttpClient()) return http.GetStringAsync(server.Url + "/state/" + DataBase.playerToken).Result; }

    /// <summary>
    /// Returns one flag per object, in the same order as the array, so index i matches menus[i].
    /// </summary>
    static bool[] On(GameObject[] objects) { return objects.Select(o => o.activeSelf).ToArray(); }

    [Fact]
    public void MenusOpenOneAtATimeAndClosingTheTeamOrTheKeeperSaves()
    {
        Boot();
        var menus = Find<ButtonsManager>().menus;
        Do("ButtonsManager.OpenMenu 0");
        // Nine menus in all; opening menu 0 leaves every other one closed.
        Assert.Equal(new[] { true, false, false, false, false, false, false, false, false }, On(menus));

        // The gold is changed after the menu opens and only the later save can carry 777, so
        // finding it in Saved proves that closing saved.
        DataBase.currency[0] = 777;
        Do("ButtonsManager.CloseMenu 0", "wait 0.5");
        Assert.False(menus[0].activeSelf);
        // The check matches the start of the JSON currency array, so it only looks at the value of
        // currency 0.
        Assert.Contains("\"currency\":[777,", Saved());

        DataBase.currency[0] = 778;
        // The keeper (menu 1) saves on close in the same way, checked with its own new gold value.
        Do("ButtonsManager.OpenMenu 1", "ButtonsManager.CloseMenu 1", "wait 0.5");
        Assert.Contains("\"currency\":[778,", Saved());

        DataBase.currency[0] = 779;
        // ButtonHome closes the open menu as well as saving, which the next two asserts check
        // separately.
        Do("ButtonsManager.OpenMenu 3", "ButtonsManager.ButtonHome", "wait 0.5");
        Assert.DoesNotContain(true, On(menus));
        Assert.Contains("\"currency\":[779,", Saved());
    }

    [Fact]
    public void TeamEquipsMakesLeaderUnequipsAndSorts()
    {
        Boot();
        var team = Find<MenuAlliesManager>();
        // The inventory has no ally in cell 5, so nothing opens.
        Do("ButtonsManager.OpenMenu 0", "MenuAlliesManager.ButtonOpenInfo 5");
        Assert.False(team.menuInfoAllies.activeSelf);   // an empty cell opens nothing

        Do("MenuAlliesManager.ButtonOpenInfo 0");
        Assert.True(team.menuInfoAllies.activeSelf);
        Assert.Equal("Forest Brute", team.nombre.text);
        // ButtonSelecSlot picks the party slot and ButtonEquip puts the ally shown in the info
        // panel there, so the order of these taps matters.
        Do("MenuAlliesManager.ButtonSelecSlot 1", "MenuAlliesManager.ButtonEquip", "MenuAlliesManager.ButtonMakeLeader");
        Assert.Equal(1, InitManager.allies[1].Id);
        Assert.Equal(1, DataBase.alliesEquiped[1]);
        Assert.True(team.slotsAlliesObj[1].activeSelf);
        // The leader is stored as the party slot index, 1 here, and not as the ally's id.
        Assert.Equal(1, DataBase.allyLeader);

        Do("MenuAlliesManager.ButtonUnequip");
        Assert.Null(InitManager.allies[1]);
        Assert.Equal(0, DataBase.alliesEquiped[1]);
        Assert.False(team.slotsAlliesObj[1].activeSelf);
        // Unequipping the leader's slot resets allyLeader to -1.
        Assert.Equal(-1, DataBase.allyLeader);

        // Fills slots 1 to 4 while slot 0 keeps ally 1, so five allies are owned.
        new[] { 2, 9, 13, 7 }.CopyTo(DataBase.allySlotId, 1);
        Do("MenuAlliesManager.ButtonClassify STR");
        // The STR filter keeps 1, 9, 13 and 7 in slot order and leaves out ally 2; the fifth cell
        // shows the transparent sprite.
        Assert.Equal(new[] { team.infoAllies[1], team.infoAllies[9], team.infoAllies[13], team.infoAllies[7], team.transparente },
            team.slotsInvtAllies.Take(5).Select(s => s.sprite));
        Do("MenuAlliesManager.ButtonClassifybyRating", "MenuAlliesManager.ButtonOpenInfo 0");
        // Sorting by rating reorders all five owned allies.
        Assert.Equal(new[] { team.infoAllies[13], team.infoAllies[9], team.infoAllies[1], team.infoAllies[2], team.infoAllies[7] },
            team.slotsInvtAllies.Take(5).Select(s => s.sprite));
        // ButtonOpenInfo 0 opens the first cell in its sorted order, so the info panel follows the
        // shown order and not the slot order.
        Assert.Equal(Ally(13).Name, team.nombre.text);
    }

    [Fact]
    public void ShopFillsTheThreeSlotsStacksUsesAndRefundsOnReset()
    {
        Boot();
        var shop = Find<MenuBuyItemsManager>();
        // Six purchases: item 1 twice, item 4 twice, then items 2 and 3.
        Do("ButtonsManager.OpenMenu 6", "MenuBuyItemsManager.Items 1", "MenuBuyItemsManager.Items 1", "MenuBuyItemsManager.Items 4",
            "MenuBuyItemsManager.Items 4", "MenuBuyItemsManager.Items 2", "MenuBuyItemsManager.Items 3");
        // Only three slots fill, in order of first purchase; item 3 gets none.
        Assert.Equal(new[] { 1, 4, 2 }, InitManager.items.Select(i => i.Id));
        // Item 1 stacks to 2 uses, while the second tap on item 4 leaves it at 1.
        Assert.Equal(new[] { 2, 1, 1 }, InitManager.items.Select(i => i.Uses));
        Assert.Equal(new[] { "x2", "x1", "x1" }, shop.textSlots.Take(3).Select(t => t.text));
        // Spends 900 gold in all from 5000; the inventory's gold text is updated at once.
        Assert.Equal(4100, DataBase.currency[0]);
        Assert.Equal("4100", Find<MenuInventario>().textGold.text);

        // Closing the shop refunds everything bought and empties the three slots.
        Do("ButtonsManager.CloseMenu 6");
        Assert.Equal(5000, DataBase.currency[0]);
        Assert.All(InitManager.items, Assert.Null);
        Assert.Equal("", shop.textSlots[0].text);

        // 50 gold is less than the cheapest item, so the tap changes neither the gold nor the
        // slots.
        DataBase.currency[0] = 50;   // not enough for the cheapest item
        Do("MenuBuyItemsManager.Items 1");
        Assert.Equal(50, DataBase.currency[0]);
        Assert.Null(InitManager.items[0]);
    }

    [Fact]
    public void InventoryShowsCurrenciesAndTheirInfoAndCompletesTheGoldQuest()
    {
        Boot();
        var inventory = Find<MenuInventario>();
        // Set before the menu opens, so the value must reach the text when the inventory is shown.
        DataBase.currency[7] = 3;
        Do("ButtonsManager.OpenMenu 3", "MenuInventario.OpenInfoCurrency 1");
        // The first eight currency texts are 5000 gold, 50 stones, zeros, and then 3 for index 7.
        Assert.Equal(new[] { "5000", "50", "0", "0", "0", "0", "0", "3" }, inventory.currencyText.Take(8).Select(t => t.text));
        Assert.True(inventory.m_infoCurrency.activeSelf);
        Assert.Equal("Summon Stone", inventory.textTitulo.text);
        // The info panel takes its image from spriteCurrency at the index that was opened.
        Assert.Same(inventory.spriteCurrency[1], inventory.imgCurrencySlot.sprite);
        Do("MenuInventario.CloseInfoCurrency");
        Assert.False(inventory.m_infoCurrency.activeSelf);

        // Quest 11 is checked on a Lobby load: at 9999 gold it stays at state 1, and at 10000 it
        // moves to state 2 (completed).
        DataBase.currency[0] = 9999;   // not yet enough
        Do("ButtonsManager.GotoLobby", "wait 0.1");
        Assert.Equal(1, DataBase.questCompleted[11]);
        DataBase.currency[0] = 10000;
        Do("ButtonsManager.GotoLobby", "wait 0.1");
        Assert.Equal(2, DataBase.questCompleted[11]);
    }

    [Fact]
    public void OptionsShowTheNameMuteMusicAndEffectsAndOpenCreditsAndTheUrl()
    {
        Boot();
        var options = Find<MenuOpcionesManager>();
        // The name text is a hash sign followed by the platform's local user name.
        Assert.Equal("#" + Social.localUser.userName, options.username.text);
        // Music is started first, so the assert that it stopped means the mute did something.
        options.bgm.Play();
        Do("ButtonsManager.OpenMenu 7", "MenuOpcionesManager.MuteBgm", "MenuOpcionesManager.MuteSfx");
        // One tap each sets both DataBase flags and mutes the music source.
        Assert.True(DataBase.muteBGM && DataBase.muteSFX && options.bgm.mute);
        Assert.False(options.bgm.isPlaying);
        // spriteAudio[0] marks muted and spriteAudio[1] marks playing, for both buttons.
        Assert.Same(options.spriteAudio[0], options.bgmImg.sprite);
        Assert.Same(options.spriteAudio[0], options.sfxImg.sprite);

        Do("MenuOpcionesManager.MuteBgm");   // a second tap plays the music again
        Assert.False(DataBase.muteBGM || options.bgm.mute);
        Assert.True(options.bgm.isPlaying);
        Assert.Same(options.spriteAudio[1], options.bgmImg.sprite);

        Do("MenuOpcionesManager.OpenCredits");
        Assert.True(options.m_Creditos.activeSelf);
        // URLRedirect opens the given address, which Application.lastOpenedURL records.
        Do("MenuOpcionesManager.CloseCredits", "MenuOpcionesManager.URLRedirect https://example.com/game");
        Assert.False(options.m_Creditos.activeSelf);
        Assert.Equal("https://example.com/game", Application.lastOpenedURL);
    }

    [Fact]
    public void SummonsCostStonesGiveOrbsForDuplicatesAndTheTutorialOnesAreFree()
    {
        Boot();
        var summons = Find<InvocationManager>();
        // The three tutorial summons fill slots 1 to 3 with allies 2, 3 and 4, slot 4 stays empty,
        // and no stones are spent.
        Do("ButtonsManager.OpenMenu 4", "InvocationManager.ButtonInvocationTutorial 0", "InvocationManager.ButtonInvocationTutorial 1",
            "InvocationManager.ButtonInvocationTutorial 2");
        Assert.Equal(new[] { 1, 2, 3, 4, 0 }, DataBase.allySlotId.Take(5));
        Assert.Equal(50, DataBase.currency[1]);

        // A single summon costs 5 stones (50 to 45), updates the stone text and fills the next
        // free slot, slot 4.
        Do("InvocationManager.ButtonInvocation 0");
        Assert.Equal(45, DataBase.currency[1]);
        Assert.Equal("45", Find<MenuInventario>().textGemsInvokation.text);
        Assert.NotEqual(0, DataBase.allySlotId[4]);
        Assert.Equal("New!", summons.newTexts[0].text);

        // A summon of five costs 25 stones (45 to 20), adds 1 to quest 12 and shows five ally
        // objects once the animation has played.
        Do("InvocationManager.ButtonInvocationx5", "InvocationManager.ButtonAnimInvocation", "wait 1.2");
        Assert.Equal(20, DataBase.currency[1]);
        Assert.Equal(1, DataBase.questInt[12]);
        Assert.Equal(new[] { true, true, true, true, true }, On(summons.alliesObj));

        // With ids 1 to 28 in slots 0 to 27, every ally of the first banner is owned, so the next
        // summon is a duplicate.
        for (int i = 0; i < 28; i++) DataBase.allySlotId[i] = i + 1;   // every ally of the first banner owned
        // The orb total is the sum of currencies 2 to 21.
        int orbs = DataBase.currency.Skip(2).Take(20).Sum();
        Do("InvocationManager.ButtonCloseImgInvocation", "InvocationManager.ButtonInvocation 0");
        Assert.Equal("5", summons.orbTexts[0].text);
        // The duplicate pays 5 orbs into one of those currencies, and slot 28 stays empty.
        Assert.Equal(orbs + 5, DataBase.currency.Skip(2).Take(20).Sum());
        Assert.Equal(0, DataBase.allySlotId[28]);

        // 4 stones is below the 5-stone price of a single summon, so neither summon button spends
        // anything.
        DataBase.currency[1] = 4;   // not enough stones
        Do("InvocationManager.ButtonInvocation 0", "InvocationManager.ButtonInvocationx5");
        Assert.Equal(4, DataBase.currency[1]);

        // Half alpha on the first banner's images, so a lit image is seen as alpha 1.
        foreach (var img in summons.imgBanner1) img.color = new Color(0, 0, 0, 0.5f);
        Do("InvocationManager.SelectBanner false");
        // SelectBanner false makes banner 1 active and shows its lock image; SelectBanner true
        // hides the lock again.
        Assert.Equal(1, summons.bannerActive);
        Assert.True(summons.imgLocked.activeSelf);
        Do("InvocationManager.SelectBanner true", "InvocationManager.OpenInfoBanners");
        Assert.False(summons.imgLocked.activeSelf);
        Assert.True(summons.infoBanner1.activeSelf);
        Assert.Equal(1f, summons.imgBanner1[28].color.a);
    }

    [Fact]
    public void QuestsOpenAShelfAcceptOneAtATimeAndPayACompletedOne()
    {
        Boot();
        var quests = Find<QuestBehaviour>();
        Do("ButtonsManager.OpenMenu 2", "QuestBehaviour.OpenQuestSelector 1", "QuestBehaviour.OpenInfoQuest 1");
        // The quest panel opens with shelf 1 shown and shelf 0 hidden.
        Assert.True(quests.objQuest.activeSelf && quests.scrollQuest[1].activeSelf && !quests.scrollQuest[0].activeSelf);
        Assert.Equal("Bone extermination", quests.titleQuest.text);
        Assert.True(quests.buttonAccept.activeSelf);

        Do("QuestBehaviour.ActiveQuest", "QuestBehaviour.OpenInfoQuest 2", "QuestBehaviour.ActiveQuest");
        // Accepting quest 2 drops quest 1 back to 0, because only one quest may be active at a
        // time.
        Assert.Equal(0, DataBase.questCompleted[1]);   // only one active quest: the first is dropped
        Assert.Equal(1, DataBase.questCompleted[2]);
        // questActiveNum holds the id of the quest accepted last.
        Assert.Equal(2, DataBase.questActiveNum);

        // State 2 marks a completed quest whose reward has not been taken, which is what shows the
        // reward button.
        DataBase.questCompleted[11] = 2;
        Do("QuestBehaviour.OpenInfoQuest 11");
        Assert.True(quests.buttonReward.activeSelf);
        Do("QuestBehaviour.GiveRewards", "wait 0.5");
        // Quest 11 pays 25 stones (50 to 75) and moves to state 3, which shows the stamp and hides
        // the button.
        Assert.Equal(75, DataBase.currency[1]);
        Assert.Equal(3, DataBase.questCompleted[11]);
        Assert.True(quests.stamp.activeSelf);
        Assert.False(quests.buttonReward.activeSelf);
        // The claim is saved at once, with 5000 gold and 75 stones at the start of the currency
        // array.
        Assert.Contains("\"currency\":[5000,75,", Saved());

        // Accepting daily quest 0 as variant 5 before the load makes the Lobby build that
        // variant's panel.
        DataBase.questCompleted[0] = 1; DataBase.questActiveNum = 5;   // daily variant 5 accepted before this Lobby load
        Do("ButtonsManager.GotoLobby", "wait 0.1", "ButtonsManager.OpenMenu 2", "QuestBehaviour.OpenInfoQuest 0");
        // GotoLobby loads a new scene, so the component is looked up again.
        quests = Find<QuestBehaviour>();
        Assert.Equal("STR Trip", quests.titleQuest.text);
        DataBase.questCompleted[0] = 2;
        var (gold, stones) = (DataBase.currency[0], DataBase.currency[1]);
        Do("QuestBehaviour.OpenInfoQuest 0", "QuestBehaviour.GiveRewards", "wait 0.5");
        // Gold and stones are both read before the claim, so only the reward's own amounts (+250
        // and +3) are compared.
        Assert.Equal((gold + 250, stones + 3), (DataBase.currency[0], DataBase.currency[1]));   // as the panel promises
    }

    [Fact]
    public void TutorialToursANewPlayerStepByStepAndReplays()
    {
        Boot();
        var tour = Find<TutorialManager>();
        Assert.True(tour.m_Tutorial.activeSelf);
        Assert.Equal("This is No Man's Land. Recruit allies, get stronger and travel through the sacred tree.", tour.textTutorial.text);
        // A new player starts with 5000 gold and 50 stones.
        Assert.Equal(new[] { 5000, 50 }, DataBase.currency.Take(2));

        // Each EventoTutorial tap moves one step; five taps bring the Brute into slot 0 as leader.
        Do(Enumerable.Repeat("TutorialManager.EventoTutorial", 5).ToArray());   // steps 1 to 5: the Brute equipped and made leader
        Assert.Equal(1, InitManager.allies[0].Id);
        Assert.Equal(0, DataBase.allyLeader);
        Do(Enumerable.Repeat("TutorialManager.EventoTutorial", 12).ToArray());  // to step 17: three free summons
        // After the free summons slots 0 to 3 hold ids 1 to 4, and the stones are still 50.
        Assert.Equal(new[] { 1, 2, 3, 4 }, DataBase.allySlotId.Take(4));
        Assert.Equal(50, DataBase.currency[1]);
        Do(Enumerable.Repeat("TutorialManager.EventoTutorial", 17).ToArray());  // to step 34: closed
        Assert.False(tour.m_Tutorial.activeSelf);

        // On reload the tutorial text stays empty and the currencies are unchanged, so neither the
        // tour nor the gift runs twice.
        Do("ButtonsManager.GotoLobby", "wait 0.1");   // a player who took the tour gets neither it nor the gift again
        tour = Find<TutorialManager>();
        Assert.Equal("", tour.textTutorial.text);
        Assert.Equal(new[] { 5000, 50 }, DataBase.currency.Take(2));

        // A replay empties slot 0 and clears the leader, so four steps are enough to equip the
        // Brute again.
        Do("TutorialManager.ButtonActiveTutorial");
        Assert.True(tour.m_Tutorial.activeSelf);
        Assert.Null(InitManager.allies[0]);
        Assert.Equal(-1, DataBase.allyLeader);
        Do(Enumerable.Repeat("TutorialManager.EventoTutorial", 4).ToArray());
        Assert.Equal(1, InitManager.allies[0].Id);
    }

    [Fact]
    public void LevelSelectShowsCompletedLevelsAndReadyLoadsTheMap()
    {
        Boot();
        // Set before the reload, so the star sprites are drawn from it when the Lobby starts.
        DataBase.levelCompleted[1] = 4;
        Do("ButtonsManager.GotoLobby", "wait 0.1");
        var select = Find<SelecMapManager>();
        // levelCompleted[1] = 4 picks star sprite 4 for level 1; level 2 shows sprite 0 but is
        // unlocked.
        Assert.Same(select.spriteLevelStars[4], select.levelStars[1].sprite);
        Assert.Same(select.spriteLevelStars[0], select.levelStars[2].sprite);
        Assert.False(select.lvlLocked[2].activeSelf);

        Do("ButtonsManager.OpenMenu 8", "SelecMapManager.ButtonNormalMode 3");   // level 3 is still locked
        // A locked level opens neither the buy panel nor the info panel.
        Assert.False(select.m_BuyItems.activeSelf || select.info.activeSelf);
        Do("SelecMapManager.ButtonNormalMode 2");   // no ally in the party
        // An unlocked level with an empty party shows the info panel in place of the buy panel.
        Assert.True(select.info.activeSelf);
        Assert.False(select.m_BuyItems.activeSelf);

        Do("SelecMapManager.CloseInfo", "ButtonsManager.OpenMenu 0", "MenuAlliesManager.ButtonOpenInfo 0", "MenuAlliesManager.ButtonEquip",
            "ButtonsManager.OpenMenu 8", "SelecMapManager.ButtonHardMode 2");
        Assert.True(select.m_BuyItems.activeSelf);
        // Ready loads the Map scene and stores the chosen level in mapID.
        Assert.Contains("scene: Map", Do("SelecMapManager.Ready"));
        Assert.Equal(2, DataBase.mapID);
        Assert.Equal("Normal", DataBase.difficulty);
    }

    [Fact]
    public void NoAdsMarkerStaysHiddenWhileTheStoreIsUnpaid()
    {
        Boot();
        var ads = Find<ButtonsManager>().adsUnlocked;
        Do("ButtonsManager.OpenMenu 5");
        // Before any purchase, opening menu 5 shows the menu but keeps the no-ads marker hidden.
        Assert.False(ads.activeSelf);
        Assert.True(Find<ButtonsManager>().menus[5].activeSelf);

        // Gives the store a receipt for the no-ads product, so opening the menu again must show
        // the marker.
        UnityPurchasing.GiveReceiptForTest(IAPController.PRODUCT_NO_ADS);
        try
        {
            Do("ButtonsManager.OpenMenu 5");
            Assert.True(ads.activeSelf);
        }
        finally { UnityPurchasing.GiveReceiptForTest(IAPController.PRODUCT_NO_ADS, false); }
    }
}
