// Jobs 1 and 2: the title screen and the start.
using System.Linq;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

/// <summary>
/// Checks the Logo scene's sign-in, touch prompt, falling coins and banner, and that a touch moves
/// to GameScene only once the player is signed in.
/// </summary>
public class TitleTests : Play
{
    [Fact]
    public void Job01_TitleSignsInThenAsksForATouchWhileCoinsFall()
    {
        Start();
        Run("wait 1.5");
        Assert.Equal("시작하려면 터치하세요!", Text("txt"));
        Assert.True(Social.localUser.authenticated);
        Assert.True(Active("Don(Clone)"));
        Assert.True(BannerView.Banners[0].IsShown);
        Run("wait 5");
        // Coins keep falling, with 18 to 21 present after 6.5 seconds.
        Assert.InRange(Engine.Roots.Count(g => g.name == "Don(Clone)"), 18, 21);
    }

    [Fact]
    public void Job02_TouchStartsTheGameOnlyOnceSignedIn()
    {
        Start();
        // A touch at the very start comes before sign-in, so the scene stays at Logo.
        Run("click Logo touch", "wait 1");
        Assert.Equal("Logo", Engine.SceneName);
        Run("click Logo touch", "wait 0.5");
        Assert.Equal("GameScene", Engine.SceneName);
        Assert.False(BannerView.Banners[0].IsShown);
        Assert.True(Active("coin_txt"));
    }
}
