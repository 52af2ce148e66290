/*
 * Checks that the Loading scene's filler tracks the GamePlay load, reading about 0.3 and then 0.6.
 * It then reads full, and GamePlay is logged as loaded only at that point.
 */
using UnityEngine.UI;
using Xunit;

public class LoadingTests : GameTest
{
    [Fact]
    public void FillerMirrorsTheGameSceneLoadAndIsFullFromNineTenths()
    {
        Load("Loading");
        Play("wait 0.067");
        Image filler = Get<Image>("Filler");
        Assert.Equal(0.3f, filler.fillAmount, 3);
        Play("wait 0.034");
        Assert.Equal(0.6f, filler.fillAmount, 3);
        Assert.DoesNotContain("Loaded scene GamePlay", output.ToString());
        Play("wait 0.034");
        Assert.Equal(1f, filler.fillAmount);
        Assert.Contains("Loaded scene GamePlay", output.ToString());
        Assert.NotNull(Obj("GameManager"));
    }
}
