using Xunit;

public class MenuTests {
    [Fact]
    public void PlayShowsTheGameScreen() {
        var run = new PlayerRun().Run("click btnPlay", "wait 1", "show GamePlay", "show Menu");
        Assert.Contains("active=True", run.Line("GamePlay"));
        Assert.Contains("active=False", run.Line("Menu"));
    }
}
