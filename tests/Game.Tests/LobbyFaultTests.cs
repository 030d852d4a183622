/*
 * Each test checks one Lobby rule at its edge: a slot move that only settles on the next Lobby
 * load, a party emptied before a level is picked, and the epic banner's info lighting the allies
 * the player owns. Each test starts from Boot, taps through Do and then reads the components'
 * fields and DataBase directly.
 */
using System.Linq;
using Xunit;

// Lobby rules at their edges, one test each.
public class LobbyFaultTests : Play
{
    [Fact]
    public void AnAllyMovedToAnotherSlotIsInOneSlotOnlyAfterTheNextLobbyLoad()
    {
        // Equips ally 1 in slot 0, then selects slot 2 and equips the same ally there, so the
        // party's record must follow the move.
        Boot();
        Do("ButtonsManager.OpenMenu 0", "MenuAlliesManager.ButtonOpenInfo 0", "MenuAlliesManager.ButtonEquip",
            "MenuAlliesManager.ButtonSelecSlot 2", "MenuAlliesManager.ButtonOpenInfo 0", "MenuAlliesManager.ButtonEquip");
        // Right after the move, only index 2 of alliesEquiped is set, although slot 0 held the
        // ally a moment before.
        Assert.Equal(new[] { 0, 0, 1, 0 }, DataBase.alliesEquiped);

        Do("ButtonsManager.GotoLobby");
        var team = Find<MenuAlliesManager>();
        // Only slot 2 should be shown after the load, so hiding it here means a true value below
        // must come from the Lobby setting it again.
        team.slotsAlliesObj[2].SetActive(false);   // the opposite of the party, to see Start set them
        // This short wait lets the reloaded Lobby's start-up code run before the slots are read.
        Do("wait 0.1");
        Assert.Null(InitManager.allies[0]);
        Assert.Equal(1, InitManager.allies[2].Id);
        // Slots 0, 1 and 3 stay hidden and slot 2 is shown again, matching InitManager.allies
        // after the reload.
        Assert.Equal(new[] { false, false, true, false }, new[] { 0, 1, 2, 3 }.Select(i => team.slotsAlliesObj[i].activeSelf));
    }

    [Fact]
    public void AnEmptiedPartyCannotStartALevel()
    {
        Boot();
        var select = Find<SelecMapManager>();
        // With ally 1 equipped, Normal level 1 opens the buy panel, which is the case the loop
        // below checks against.
        Do("ButtonsManager.OpenMenu 0", "MenuAlliesManager.ButtonOpenInfo 0", "MenuAlliesManager.ButtonEquip",
            "ButtonsManager.OpenMenu 8", "SelecMapManager.ButtonNormalMode 1");
        Assert.True(select.m_BuyItems.activeSelf);

        // ButtonUnequip empties the selected slot, which leaves the party with no ally.
        Do("ButtonsManager.OpenMenu 0", "MenuAlliesManager.ButtonUnequip", "ButtonsManager.OpenMenu 8");
        foreach (var mode in new[] { "Normal", "Hard", "Nightmare" })
        {
            // Both panels are hidden before each tap, so each assert shows what that mode's button
            // alone did.
            select.m_BuyItems.SetActive(false);
            select.info.SetActive(false);
            Do("SelecMapManager.Button" + mode + "Mode 1");
            Assert.False(select.m_BuyItems.activeSelf);
            Assert.True(select.info.activeSelf);
        }
    }

    [Fact]
    public void TheSecondBannersInfoLightsOwnedEpicAllies()
    {
        Boot();
        var summons = Find<InvocationManager>();
        // Copies the six ids into slots 1 to 6; slot 0 still holds ally 1, which is why 1 appears
        // in the list checked below.
        new[] { 9, 10, 11, 12, 13, 29 }.CopyTo(DataBase.allySlotId, 1);
        // Half alpha on every banner image, so an image found at alpha 1 was lit by
        // OpenInfoBanners.
        foreach (var img in summons.imgBanner2) img.color = new UnityEngine.Color(0, 0, 0, 0.5f);
        Do("ButtonsManager.OpenMenu 4", "InvocationManager.SelectBanner true", "InvocationManager.OpenInfoBanners");
        Assert.True(summons.infoBanner2.activeSelf);
        foreach (var id in new[] { 1, 9, 10, 11, 12, 29 })
            Assert.Equal(1f, summons.imgBanner2[id].color.a);
        // Ally 13 is owned but keeps its half alpha.
        Assert.Equal(0.5f, summons.imgBanner2[13].color.a);   // not drawn by this banner
    }
}
