// Jobs 1 and 2: the title screen and the start.
using UnityEngine;
using Xunit;

public class TitleTests : Play
{
    [Fact]
    public void Job01_TitleSignsInThenAsksForATouchWhileCoinsFall()
    {
        Start();
        Run("wait 1.5");
        Assert.Equal("시작하려면 터치하세요!", Text("txt"));
        Assert.True(Active("Don(Clone)"));
    }

    [Fact]
    public void Job02_TouchStartsTheGameOnlyOnceSignedIn()
    {
        Start();
        Run("click Logo touch", "wait 1");
        Assert.Equal("Logo", Engine.SceneName);
        Run("click Logo touch", "wait 0.5");
        Assert.Equal("GameScene", Engine.SceneName);
        Assert.True(Active("coin_txt"));
    }
}
