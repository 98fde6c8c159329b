/*
 * Gates plane unlocks behind a points balance saved in PlayerPrefs. Each frame, Update checks the
 * plane chosen by x. If that plane is not yet owned, it shows the lock text and enables the button
 * only when "Score" covers the price. UnlockJahaz, run with a plane number, deducts the price from
 * "Score", records ownership under "p3" to "p6" and hides the text. Update then takes the owned
 * branch, so the button stays enabled.
 */
using UnityEngine;
using UnityEngine.UI;



public class UnlockPlane : MonoBehaviour
{
    /// <summary>
    /// Must carry a Button component, which Update fetches every frame.
    /// </summary>
    public GameObject LockButton;
    public GameObject text;
    /// <summary>
    /// Plane number this instance watches; values other than 3 to 6 make Update do nothing.
    /// </summary>
    public int x;


    void Update()
    {

        // Example: with p3 at 0, a Score of 3500 disables the button and 3600 enables it.
        if (x == 3)
        {
            // GetInt returns 0 for a missing key, so a plane never bought counts as locked.
            if (PlayerPrefs.GetInt("p3") == 0)
            {
                // Update never hides the text; only a purchase in UnlockJahaz does.
                text.SetActive(true);
                if (PlayerPrefs.GetInt("Score") >= 3600)
                {
                    LockButton.GetComponent<Button>().interactable = true;
                }
                else
                {
                    LockButton.GetComponent<Button>().interactable = false;
                }
            }
            else
            {
                // Owned planes stay selectable whatever the current score.
                LockButton.GetComponent<Button>().interactable = true;
            }
        }
        else if (x == 4)
        {

            if (PlayerPrefs.GetInt("p4") == 0)
            {
                text.SetActive(true);
                if (PlayerPrefs.GetInt("Score") >= 4000)
                {
                    LockButton.GetComponent<Button>().interactable = true;
                }
                else
                {
                    LockButton.GetComponent<Button>().interactable = false;
                }
            }
            else
            {
                LockButton.GetComponent<Button>().interactable = true;
            }
        }
        else if (x == 5)
        {

            if (PlayerPrefs.GetInt("p5") == 0)
            {
                text.SetActive(true);
                if (PlayerPrefs.GetInt("Score") >= 4600)
                {
                    LockButton.GetComponent<Button>().interactable = true;
                }
                else
                {
                    LockButton.GetComponent<Button>().interactable = false;
                }
            }
            else
            {
                LockButton.GetComponent<Button>().interactable = true;
            }
        }
        else if (x == 6)
        {

            if (PlayerPrefs.GetInt("p6") == 0)
            {
                text.SetActive(true);
                if (PlayerPrefs.GetInt("Score") >= 5500)
                {
                    LockButton.GetComponent<Button>().interactable = true;
                }
                else
                {
                    LockButton.GetComponent<Button>().interactable = false;
                }
            }
            else
            {
                LockButton.GetComponent<Button>().interactable = true;
            }
        }
    }

    /// <summary>
    /// Buys the given plane once. A repeat call, an unknown plane or too low a score changes nothing.
    /// </summary>
    public void UnlockJahaz(int plane)
    {
        // Each block checks ownership before price, so a second call for an owned plane spends
        // nothing.
        if (plane == 3)
        {

            if (PlayerPrefs.GetInt("p3") == 0)
            {

                if (PlayerPrefs.GetInt("Score") >= 3600)
                {

                    PlayerPrefs.SetInt("p3", 1);
                    // Example: Score 4000 buying plane 3 leaves 400, while p3 becomes 1.
                    PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") - 3600);
                    text.SetActive(false);
                }


            }

        }
        // Plane 4 costs 4000, the same amount Update checks.
        if (plane == 4)
        {

            if (PlayerPrefs.GetInt("p4") == 0)
            {

                if (PlayerPrefs.GetInt("Score") >= 4000)
                {

                    PlayerPrefs.SetInt("p4", 1);
                    PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") - 4000);
                    text.SetActive(false);
                }


            }

        }


        // Plane 5 costs 4600.
        if (plane == 5)
        {

            if (PlayerPrefs.GetInt("p5") == 0)
            {

                if (PlayerPrefs.GetInt("Score") >= 4600)
                {

                    PlayerPrefs.SetInt("p5", 1);
                    PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") - 4600);
                    text.SetActive(false);
                }


            }
        }


            // Plane 6 costs 5500, the highest price, matching Update's check for x equal to 6.
            if (plane == 6)
            {

                if (PlayerPrefs.GetInt("p6") == 0)
                {

                    if (PlayerPrefs.GetInt("Score") >= 5500)
                    {

                        PlayerPrefs.SetInt("p6", 1);
                        PlayerPrefs.SetInt("Score", PlayerPrefs.GetInt("Score") - 5500);
                        text.SetActive(false);
                    }


                }
            }








    }
}
