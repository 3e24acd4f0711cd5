/*
 * Drives the game through the engine and checks console output, saved PlayerPrefs and the loaded
 * level. The constructor points Console at a fresh writer and calls Game.Start, so each test
 * begins at the main menu. The helpers click and let time pass, open the level menu, or check what
 * the latest frame drew. The last tests build ads directly to check failure and purchase relaying.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using GoogleMobileAds.Android;
using GoogleMobileAds.Api;
using UnityEngine;
using Xunit;

// The engine is one for the whole run, so these tests run one after another, each from a new start.
public class GameTests
{
    /// <summary>
    /// xUnit makes a new instance for each test, so each test reads only its own output.
    /// </summary>
    readonly StringWriter output = new StringWriter();

    public GameTests()
    {
        // Redirected before Game.Start, so output from the first frames is captured too.
        Console.SetOut(output);
        Game.Start();
    }

    /// <summary>
    /// A click's effect can come later. In the first test the level has not changed after 0.1
    /// seconds but has after 0.3, so 0.25 seconds covers the wait.
    /// </summary>
    static void ClickAndWait(float x, float y)
    {
        Engine.Click(x, y);
        Engine.Frame(0.25f);
    }

    static void ClickLevel(int n)
    {
        // Adding 1 puts the click just inside the top-left corner; for level 3 that is (421, 161).
        var rect = Game.LevelRect(n);
        ClickAndWait(rect.x + 1, rect.y + 1);
    }

    static void ToLevelMenu()
    {
        // Start on the main menu, then the first car, which leads on to the level menu.
        ClickAndWait(200, 200);
        ClickAndWait(240, 400);
    }

    static bool Shows(string name)
    {
        // Plays a frame first, because Drawn keeps only the latest frame's entries.
        Engine.Frame(0);
        // Padding with spaces matches whole words only. "button ... no -" plus a space contains "
        // no ", but "note" would not match.
        return Engine.Drawn.Any(d => (d + " ").Contains(" " + name + " "));
    }

    static GameObject Find(string name)
    {
        // Returns null when nothing has the name, which the Music test relies on.
        return Engine.Objects.FirstOrDefault(o => o.name == name);
    }

    [Fact]
    public void MainMenuStartPlaysTheClickThenLoadsCarSelection()
    {
        // The click sound plays at once, while the scene change waits for time to pass.
        Engine.Click(200, 200);
        Assert.Contains("play click", output.ToString());
        Engine.Frame(0.1f);
        Assert.Equal(0, Application.loadedLevel);
        Engine.Frame(0.2f);
        Assert.Equal(1, Application.loadedLevel);
    }

    [Fact]
    public void MoreAppsAndRateOpenTheirAddressesAfterTheClick()
    {
        Engine.Click(200, 300);
        Assert.DoesNotContain("open", output.ToString());
        Engine.Frame(0.25f);
        ClickAndWait(200, 450);
        Assert.Contains("open https://play.google.com/store/apps/developer?id=Example+Studio", output.ToString());
        Assert.Contains("open https://play.google.com/store/apps/details?id=", output.ToString());
    }

    [Fact]
    public void QuitDialogOpensAfterTheClickClosesOnNoAndEscapeAndQuitsOnYes()
    {
        // (840, 560) is the quit button. The dialog opens only after time passes, so start still
        // shows right after the click.
        Engine.Click(840, 560);
        Assert.True(Shows("start"));
        Engine.Frame(0.25f);
        Assert.True(Shows("yes") && Shows("no") && !Shows("start"));
        // (600, 400) is no and (360, 400) is yes. Escape then opens, closes and reopens the dialog
        // before yes quits.
        Engine.Click(600, 400);
        Assert.True(Shows("start") && !Shows("yes"));
        Engine.Press(KeyCode.Escape);
        Assert.True(Shows("yes"));
        Engine.Press(KeyCode.Escape);
        Assert.True(Shows("start"));
        Engine.Press(KeyCode.Escape);
        Engine.Click(360, 400);
        Assert.True(Engine.HasQuit);
    }

    [Fact]
    public void CarSelectionSavesTheCarShowsItsAdAndGoesOnOrBack()
    {
        ClickAndWait(200, 200);
        Engine.Frame(0);
        Engine.Click(240, 400);
        // The first car saves Cars as 0; the second, at (528, 400), saves 1.
        Assert.Equal(0, PlayerPrefs.GetInt("Cars"));
        Assert.Contains("interstitial ca-app-pub-0000000000000000/INTERSTITIAL_AD_UNIT_ID shown", output.ToString());
        Engine.Frame(0.25f);
        Assert.Equal(2, Application.loadedLevel);
        // Holding Escape for three frames leaves the level menu for car selection.
        Engine.Hold(KeyCode.Escape, 3);
        Assert.Equal(1, Application.loadedLevel);
        ClickAndWait(528, 400);
        Assert.Equal(1, PlayerPrefs.GetInt("Cars"));
        Engine.Press(KeyCode.Escape);
        Engine.Press(KeyCode.Escape);
        Assert.Equal(0, Application.loadedLevel);
    }

    [Fact]
    public void LevelMenuUnlocksBySahneAndLoadsOnlyOpenLevels()
    {
        // sahne3 = 1 opens level 3, and sahne4 = 0 keeps level 4 locked.
        PlayerPrefs.SetInt("sahne3", 1);
        PlayerPrefs.SetInt("sahne4", 0);
        ToLevelMenu();
        Engine.Frame(0);
        Assert.True(Find("level3").active);
        Assert.False(Find("kilit3").renderer.enabled);
        Assert.False(Find("level4").active);
        Assert.True(Find("kilit4").renderer.enabled);
        // Clearing the output means the check below sees only what the locked click did.
        output.GetStringBuilder().Clear();
        // A locked level's object is inactive, and Physics.Raycast skips inactive objects, so
        // nothing loads and no click plays.
        ClickLevel(4);
        Assert.Equal(2, Application.loadedLevel);
        Assert.DoesNotContain("play click", output.ToString());
        ClickLevel(3);
        Assert.Equal(5, Application.loadedLevel);
        Assert.Contains("play click", output.ToString());
        Assert.Contains("activity indicator Large", output.ToString());
    }

    [Fact]
    public void GearButtonTogglesReverse()
    {
        ToLevelMenu();
        ClickLevel(1);
        Assert.Equal(3, Application.loadedLevel);
        var car = Find("Car").GetComponent<CarMain>();
        Assert.True(Shows("FGear"));
        // (870, 200) is the gear button. Each click flips reverse and swaps the drawn texture
        // between FGear and RGear.
        Engine.Click(870, 200);
        Assert.True(car.reverse);
        Assert.True(Shows("RGear"));
        Engine.Click(870, 200);
        Assert.False(car.reverse);
        Assert.True(Shows("FGear"));
    }

    [Fact]
    public void MusicLivesOnceThroughTheMenusAndNotInALevel()
    {
        ClickAndWait(200, 200);
        Engine.Press(KeyCode.Escape);
        Engine.Frame(0);
        // Returning to the menu rebuilds scene 0, which adds another Music, yet only one may
        // remain.
        Assert.Single(Engine.Objects, o => o.name == "Music");
        ToLevelMenu();
        Assert.NotNull(Find("Music"));
        ClickLevel(1);
        Engine.Frame(0);
        Assert.Null(Find("Music"));
    }

    [Fact]
    public void StartupAdShowsEachTimeTheMenuStarts()
    {
        ClickAndWait(200, 200);
        Engine.Press(KeyCode.Escape);
        Engine.Frame(0);
        Engine.Frame(0);
        // Splitting yields one more piece than there are matches, so this counts the shows: one at
        // the first start and one on return.
        Assert.Equal(2, output.ToString().Split("interstitial YOUR_AD_UNIT_ID shown").Length - 1);
    }

    [Fact]
    public void LevelAdsLoadABannerAndShowAnInterstitialWhenAFlagIsSet()
    {
        ToLevelMenu();
        ClickLevel(1);
        // After one frame in a level the test expects StartupAd to read 1 again.
        PlayerPrefs.SetInt("StartupAd", 0);
        Engine.Frame(0);
        Assert.Contains("banner ca-app-pub-0000000000000000/BANNER_AD_UNIT_ID 320x50 at Bottom", output.ToString());
        Assert.Equal(1, PlayerPrefs.GetInt("StartupAd"));
        output.GetStringBuilder().Clear();
        PlayerPrefs.SetInt("GameOverAd", 1);
        PlayerPrefs.SetInt("LevelClearAd", 1);
        // With both flags set, one interstitial shows and both flags go back to 0.
        Engine.Frame(0);
        Assert.Equal("interstitial ca-app-pub-0000000000000000/INTERSTITIAL_AD_UNIT_ID shown", output.ToString().Trim());
        Assert.Equal(0, PlayerPrefs.GetInt("GameOverAd") + PlayerPrefs.GetInt("LevelClearAd"));
        PlayerPrefs.SetInt("PauseAd", 1);
        Engine.Frame(0);
        // The split counts two shows in all, the earlier one and the one PauseAd brings.
        Assert.Equal(2, output.ToString().Split("shown").Length - 1);
    }

    [Fact]
    public void AFailedLoadReachesAdFailedToLoadWithItsMessage()
    {
        // An empty ad unit id fails at once, within LoadAd, with no frame needed.
        var ad = new InterstitialAd("");
        string message = null;
        ad.AdFailedToLoad += (sender, e) => message = e.Message;
        ad.LoadAd(new AdRequest.Builder().Build());
        Assert.Equal("Ad unit id is empty", message);
        Assert.False(ad.IsLoaded());
    }

    /// <summary>
    /// Records what the ad relays so the test can compare it.
    /// </summary>
    class Handler : IInAppPurchaseHandler
    {
        public string sku;
        public IInAppPurchaseResult result;

        public string AndroidPublicKey => "public key";

        public bool IsValidPurchase(string sku)
        {
            this.sku = sku;
            return true;
        }

        public void OnInAppPurchaseFinished(IInAppPurchaseResult result)
        {
            this.result = result;
        }
    }

    class Sold : IInAppPurchaseResult
    {
        public string ProductId => "coins";

        public void FinishPurchase()
        {
        }
    }

    [Fact]
    public void APurchaseInTheAdReachesTheHandler()
    {
        var ad = new InterstitialAd("ca-app-pub-0000000000000000/INTERSTITIAL_AD_UNIT_ID");
        var handler = new Handler();
        ad.SetInAppPurchaseHandler(handler);
        // The client is private, so reflection reaches it in order to play the store's part.
        var client = (AndroidInterstitialClient)typeof(InterstitialAd).GetField("client", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(ad);
        Assert.Equal("public key", client.androidPublicKey);

        // The store that sold: it asks whether the sku may be bought, then hands over the result.
        var sold = new Sold();
        Assert.True(client.purchaseListener.FireIsValidPurchase(sold.ProductId));
        client.purchaseListener.FireOnInAppPurchaseFinished(sold);
        Assert.Equal("coins", handler.sku);
        Assert.Same(sold, handler.result);
    }
}
