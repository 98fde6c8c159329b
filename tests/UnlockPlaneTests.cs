/*
 * Tests UnlockPlane against the in-memory PlayerPrefs. Each test seeds Score and the p3 to p6
 * ownership keys with Prefs, builds a plane with Plane, runs Update through Frame, then calls
 * UnlockJahaz and reads the prefs back. The asserted prices are 3600, 4000, 4600 and 5500 for
 * planes 3 to 6.
 */
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

// PlayerPrefs is shared: each test sets the keys it reads, and all stay in this one class, which
// xunit runs one test at a time.
public class UnlockPlaneTests
{
    static UnlockPlane Plane(int x)
    {
        GameObject button = new GameObject();
        button.AddComponent<Button>();
        UnlockPlane plane = new GameObject().AddComponent<UnlockPlane>();
        plane.x = x;
        plane.LockButton = button;
        plane.text = new GameObject();
        return plane;
    }

    // The engine calls the private Update on every frame.
    static void Frame(UnlockPlane plane)
    {
        // Update is non-public, so it is found by reflection; if it were renamed, GetMethod would
        // return null and Invoke would throw.
        typeof(UnlockPlane).GetMethod("Update", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(plane, null);
    }

    static bool Interactable(UnlockPlane plane)
    {
        return plane.LockButton.GetComponent<Button>().interactable;
    }

    /// <summary>
    /// Every p key is written, so values left by an earlier test never carry over; an owned of 0
    /// means no plane is owned.
    /// </summary>
    static void Prefs(int score, int owned)
    {
        PlayerPrefs.SetInt("Score", score);
        for (int x = 3; x <= 6; x++)
        {
            PlayerPrefs.SetInt("p" + x, x == owned ? 1 : 0);
        }
    }

    [Fact]
    public void ButtonFollowsScoreAndOwnership()
    {
        Prefs(3599, 0);
        UnlockPlane plane = Plane(3);
        // The text starts hidden, so the assert after the frame shows that Update showed it again.
        plane.text.SetActive(false);
        Frame(plane);
        Assert.False(Interactable(plane));
        Assert.True(plane.text.activeSelf);
        // 3600 is exactly plane 3's price, so a score equal to the price is enough.
        PlayerPrefs.SetInt("Score", 3600);
        Frame(plane);
        Assert.True(Interactable(plane));
        PlayerPrefs.SetInt("Score", 0);
        PlayerPrefs.SetInt("p3", 1);
        Frame(plane);
        Assert.True(Interactable(plane));
    }

    [Fact]
    public void BuyingTakesThePriceAndHidesTheLockText()
    {
        Prefs(4000, 0);
        UnlockPlane plane = Plane(4);
        Frame(plane);
        plane.UnlockJahaz(4);
        Assert.Equal(1, PlayerPrefs.GetInt("p4"));
        Assert.Equal(0, PlayerPrefs.GetInt("Score"));
        Assert.False(plane.text.activeSelf);
    }

    [Theory]
    [InlineData(3, 3600, 4)]
    [InlineData(4, 4000, 5)]
    [InlineData(5, 4600, 6)]
    [InlineData(6, 5500, 3)]
    public void EachPlaneHasItsOwnKeyAndPrice(int x, int price, int other)
    {
        // The score is one short of the price, and another plane is owned so its key can be
        // checked afterwards.
        Prefs(price - 1, other);
        UnlockPlane plane = Plane(x);
        Frame(plane);
        Assert.False(Interactable(plane));
        plane.UnlockJahaz(x);
        Assert.Equal(0, PlayerPrefs.GetInt("p" + x));
        Assert.Equal(price - 1, PlayerPrefs.GetInt("Score"));

        PlayerPrefs.SetInt("Score", price);
        Frame(plane);
        Assert.True(Interactable(plane));
        plane.UnlockJahaz(x);
        Assert.Equal(1, PlayerPrefs.GetInt("p" + x));
        Assert.Equal(0, PlayerPrefs.GetInt("Score"));
        Assert.Equal(1, PlayerPrefs.GetInt("p" + other));

        // The plane is already owned, so a third purchase must leave the full price in Score.
        PlayerPrefs.SetInt("Score", price);
        plane.UnlockJahaz(x);
        Assert.Equal(price, PlayerPrefs.GetInt("Score"));
    }

    [Fact]
    public void UnknownPlaneTouchesNothing()
    {
        Prefs(9999, 0);
        UnlockPlane plane = Plane(7);
        // Both are set away from their defaults, so the asserts show that Update left them alone.
        plane.LockButton.GetComponent<Button>().interactable = false;
        plane.text.SetActive(false);
        Frame(plane);
        Assert.False(Interactable(plane));
        Assert.False(plane.text.activeSelf);
        plane.text.SetActive(true);
        plane.UnlockJahaz(7);
        Assert.Equal(9999, PlayerPrefs.GetInt("Score"));
        Assert.True(plane.text.activeSelf);
    }
}
