/*
 * Boot-scene tests driven through the Play helpers. A first run shows an empty bar after one
 * second and reaches the Lobby after "wait 5". Currency and an ally's level posted from the lobby
 * come back on the next Boot. With the server disposed, lobby menus stay closed and a fresh run's
 * bar stops at 25% in the Boot scene.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class BootTests : Play
{
    [Fact]
    public void NewPlayerLoadsToLobbyAndASavedStateComesBackOnTheNextBoot()
    {
        Scenes.NewRun(1);
        var boot = Find<InicioManager>();
        Engine.Run(1f, Player.frame);
        Assert.Equal(0f, boot.barImage.fillAmount, 3);
        Assert.Contains("scene: Lobby", Do("wait 5"));
        Assert.True(DataBase.lastAPICallIsOk);

        DataBase.currency[0] = 1234;
        DataBase.allySlotId[1] = 2;
        Ally(3).Level = 7;
        Find<APIManager>().ForcePostOnLobby();

        Boot();
        Assert.Equal(1234, DataBase.currency[0]);
        Assert.Equal(7, Ally(3).Level);
    }

    [Fact]
    public void LobbyMenusDoNothingWithoutTheServer()
    {
        Boot();
        var menus = Find<ButtonsManager>().menus;
        // The server goes after Boot, so only opening the menu runs without it.
        server.Dispose();
        Do("ButtonsManager.OpenMenu 3");
        Assert.False(menus[3].activeSelf);
    }

    [Fact]
    public void WithoutTheServerTheBarStopsAtAQuarter()
    {
        server.Dispose();
        Scenes.NewRun(1);
        Engine.Run(8f, Player.frame);
        Assert.Equal("25%", Find<InicioManager>().loading.text);
        Assert.Equal("Boot", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
    }
}
