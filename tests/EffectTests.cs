using UnityEngine;
using Xunit;

/// <summary>Small effects, run in-process through the stand-in.</summary>
public class EffectTests {
    [Fact]
    public void MenuDecorSpinsAndCoinPopupGoesAfterTwoSeconds() {
        UnityHost.Reset();
        var decor = new GameObject("EffectMenu");
        decor.AddComponent<EffectMenu>();
        var popup = new GameObject("coin");
        popup.AddComponent<DisableCoin>();
        UnityHost.LoadScene();
        UnityHost.Run(1.9f);
        Assert.True(popup != null);
        Assert.Equal(25f * 1.9f, decor.transform.localRotation.eulerAngles.z, 1);
        UnityHost.Run(0.2f);
        Assert.True(popup == null);
    }
}
