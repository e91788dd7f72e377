/*
 * Exercises the ability-point buttons, the data-reset button and the racquet and tour purchases
 * against saved preferences. The tests seed PlayerPrefs and static fields, build scene objects
 * with the Add, Tagged and Click helpers, and advance frames or seconds through Host. They then
 * check the statics, the saved keys and the UI state. Store traffic is observed through
 * Unibiller.requested and Handheld.activityIndicatorShown.
 */
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>Ability points, data reset and the shop.</summary>
public class ShopTests : GameTest
{
    /// <summary>
    /// Builds the ability screen with Abilitypoint on the points label, and gives both buttons one
    /// shared energy bar, so the fill checks read a single sprite. One frame runs before returning,
    /// so callers read the values as loaded from PlayerPrefs.
    /// </summary>
    static (Accuracyplus plus, Accuracyless less, UISprite bar, UILabel points) AbilityScreen()
    {
        var points = Add<UILabel>("abilitypoint");
        points.gameObject.AddComponent<Abilitypoint>();
        var bar = Add<UISprite>("bar");
        var plus = Add<Accuracyplus>("Accuracyplus");
        var less = Add<Accuracyless>("Accuracyless");
        plus.energyBar = less.energyBar = bar.gameObject;
        Host.Frame();
        return (plus, less, bar, points);
    }

    [Fact]
    public void SavedPointsLoadAndTheButtonsSpendAndRefundThem()
    {
        PlayerPrefs.SetInt("AP", 3);
        PlayerPrefs.SetInt("APmax", 5);
        PlayerPrefs.SetFloat("Accuracy", 20);
        PlayerPrefs.SetFloat("Strength", 7);
        // The expected fills match (Accuracy + Baseaccuracy) / 100: 20 + 30 gives 0.5, after one
        // plus 21 + 30 gives 0.51, and after two minus clicks 19 + 30 gives 0.49.
        Abilitypoint.Baseaccuracy = 30;
        var (plus, less, bar, points) = AbilityScreen();
        Assert.Equal(3, Abilitypoint.AP);
        Assert.Equal(7, Abilitypoint.Strength);
        Assert.Equal("3", points.text);
        Assert.Equal(0.5f, bar.fillAmount);

        // A plus moves one point from AP to Accuracy and a minus moves it back, and the label and
        // bar are updated at once, with no frame in between.
        Click(plus);
        Assert.Equal(2, Abilitypoint.AP);
        Assert.Equal(21, Abilitypoint.Accuracy);
        Assert.Equal("2", points.text);
        Assert.Equal(0.51f, bar.fillAmount, 4);
        Click(less);
        Click(less);
        Assert.Equal(4, Abilitypoint.AP);
        Assert.Equal(19, Abilitypoint.Accuracy);
        Assert.Equal(0.49f, bar.fillAmount, 4);
        // The label also follows AP when it is set from outside, once a frame has run.
        Abilitypoint.AP = 7;
        Host.Frame();
        Assert.Equal("7", points.text);
    }

    [Fact]
    public void PointsSpentOrRefundedAreLoadedAgainByANewStart()
    {
        PlayerPrefs.SetInt("AP", 3);
        var (plus, less, _, _) = AbilityScreen();
        // After each click the statics are overwritten and a fresh screen is built, so the
        // asserted pair can only come from what the click saved: from AP 3, plus gives (2, 1),
        // plus again gives (1, 2) and minus gives (2, 1).
        foreach (var (button, ap, accuracy) in new[] { (plus, 2, 1f), (plus, 1, 2f), ((Component)less, 2, 1f) })
        {
            Click(button);
            Abilitypoint.AP = 10;
            Abilitypoint.Accuracy = 0;
            AbilityScreen();
            Assert.Equal((ap, accuracy), (Abilitypoint.AP, Abilitypoint.Accuracy));
        }
    }

    [Fact]
    public void NoPointLeftOrNothingToGiveBackChangesNothing()
    {
        // With AP at 0, a plus is refused.
        PlayerPrefs.SetInt("AP", 0);
        var (plus, less, bar, points) = AbilityScreen();
        Click(plus);
        Assert.Equal(0, Abilitypoint.AP);
        Assert.Equal(0, Abilitypoint.Accuracy);

        // Accuracy at 100 also refuses a plus, even with points left.
        Abilitypoint.AP = 4;
        Abilitypoint.Accuracy = 100;
        Click(plus);
        Assert.Equal(4, Abilitypoint.AP);

        // Accuracy at 0 refuses a minus, and so does AP already at APmax, which leaves Accuracy at
        // 5 and the bar at 0.
        Abilitypoint.Accuracy = 0;
        Click(less);
        Assert.Equal(4, Abilitypoint.AP);
        Abilitypoint.AP = Abilitypoint.APmax;
        Abilitypoint.Accuracy = 5;
        Click(less);
        Assert.Equal(5, Abilitypoint.Accuracy);
        Assert.Equal(0, bar.fillAmount);
    }

    [Fact]
    public void YesResetsTheSavedData()
    {
        // Every listed key is seeded so that the later loop can prove each one is deleted.
        foreach (var key in new[] { "Name", "Player", "Outfit", "AP", "APmax", "Accuracy", "Strength", "Speed", "Racpow", "Racacc", "spunta1", "spunta13" })
            PlayerPrefs.SetInt(key, 3);
        PlayerPrefs.SetInt("Tour", 9);
        PlayerPrefs.SetInt("Rank", 4);
        PlayerPrefs.SetInt("Canbuy", 2);
        Abilitypoint.AP = 2;
        Abilitypoint.Accuracy = 40;
        var yes = Add<Yes>("Yes");
        yes.check = new GameObject("check");
        Click(yes);
        // The Yes click deletes all these keys and rewrites Tour, Round and Rank to 1, 0 and 100.
        // It keeps Canbuy, restores 10 points of 10 with no accuracy, and hides check.
        foreach (var key in new[] { "Name", "Player", "Outfit", "AP", "APmax", "Accuracy", "Strength", "Speed", "Racpow", "Racacc", "spunta1", "spunta13" })
            Assert.False(PlayerPrefs.HasKey(key), key);
        Assert.Equal((1, 0, 100), (PlayerPrefs.GetInt("Tour"), PlayerPrefs.GetInt("Round"), PlayerPrefs.GetInt("Rank")));
        Assert.Equal(2, PlayerPrefs.GetInt("Canbuy"));
        Assert.Equal((10, 10, 0f), (Abilitypoint.AP, Abilitypoint.APmax, Abilitypoint.Accuracy));
        Assert.False(yes.check.activeSelf);

        // The next schedule draws a new cup.
        PlayerPrefs.SetString("teampl", "7germany");
        TeamTests.Bracket();
        Host.Frame();
        // With Round back at 0, the bracket draws a full first round: sixteen distinct, non-empty
        // slots and an opponent for the player.
        Assert.Equal(16, Enumerable.Range(1, 16).Select(i => PlayerPrefs.GetString("Team" + i)).Where(t => t != "").Distinct().Count());
        Assert.NotEqual("", PlayerPrefs.GetString("teamop"));
    }

    [Fact]
    public void AnUnownedRacquetGoesToTheStoreWhichAnswersUnpaid()
    {
        // With Canbuy at 2, racquet 3 is not owned, so the buy sprite shows and a click asks for
        // the buyracket2 product. The key index is the racquet number minus one, as racquet 9 with
        // buyracket8 saved also shows below.
        PlayerPrefs.SetInt("Canbuy", 2);
        Racquet.racquet = 3;
        var sprite = Add<UISprite>("buyracquet");
        var shop = Add<Buyracquet>("Buyracquet");
        Host.Frame();
        Assert.True(sprite.enabled);
        Click(shop);
        Assert.True(Handheld.activityIndicatorShown);
        Assert.Equal(new[] { "com.domainname.fptenniswt.buyracket2" }, Unibiller.requested);
        // Three seconds pass with no paid answer, so no buyracket2 key is saved and the sprite
        // stays up.
        Host.Run(3);
        Assert.False(PlayerPrefs.HasKey("buyracket2"));
        Assert.True(sprite.enabled);

        // Racquet 1 needs no purchase and hides the sprite.
        Racquet.racquet = 1;
        Host.Frame();
        Assert.False(sprite.enabled);
        Racquet.racquet = 9;
        Host.Frame();
        Assert.True(sprite.enabled);
        PlayerPrefs.SetInt("buyracket8", 1);
        Host.Frame();
        Assert.False(sprite.enabled);
        Click(shop);
        // A click on an owned racquet adds no request, so the single entry is the earlier one.
        Assert.Single(Unibiller.requested);
    }

    [Fact]
    public void WithoutCanbuyTwoOrWithTheTourOwnedNothingIsAsked()
    {
        // Without Canbuy set to 2, the racquet button, the tour button and Continue.Purchase ask
        // the store for nothing and show no indicator.
        Racquet.racquet = 2;
        Add<UISprite>("buyracquet");
        var shop = Add<Buyracquet>("Buyracquet");
        var tour = Add<Buytour>("Buytour");
        var menu = Add<Continue>("Continue");
        Click(shop);
        Click(tour);
        menu.StartCoroutine(menu.Purchase());
        Host.Run(2.5f);
        Assert.Empty(Unibiller.requested);
        Assert.False(Handheld.activityIndicatorShown);

        PlayerPrefs.SetInt("Canbuy", 2);
        Click(tour);
        menu.StartCoroutine(menu.Purchase());
        // Once Canbuy is 2, the tour button and Purchase each request the tour product, which
        // gives two entries. After buytour is saved, a further click adds none.
        Assert.Equal(new[] { "com.domainname.fptenniswt.buytour", "com.domainname.fptenniswt.buytour" }, Unibiller.requested);
        PlayerPrefs.SetInt("buytour", 1);
        Click(tour);
        Assert.Equal(2, Unibiller.requested.Count);
    }
}
