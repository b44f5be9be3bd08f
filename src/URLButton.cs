/*
 * Opens store pages for this app. FreeGamesBtn searches for a publisher chosen from the bundle
 * identifier, and RateUs opens the app's own details page.
 */
using UnityEngine;

public class URLButton : MonoBehaviour
{
    string bundle;
    string companyName;

    void Awake()
    {
        // The identifier is read once in Awake, so both buttons depend on Awake having run first.
        bundle = Application.bundleIdentifier;
    }

    void SetCompanyName()
    {
        // Only the first 15 characters are compared; if none of the branches match, companyName
        // keeps its previous value, which is null on the first call.
        if (bundle.Substring(0, 15) == "com.gamemaveric")
        {
            companyName = "Northwind+Studio";
        }
        else if (bundle.Substring(0, 15) == "com.wildanimals")
        {
            companyName = "Fabrikam+Mobile";
        }
        else if (bundle.Substring(0, 15) == "com.blockygames")
        {
            companyName = "Contoso+Apps";
        }
        else if (bundle.Substring(0, 15) == "com.games3dhere")
        {
            companyName = "Tailspin+Play";
        }
        else if (bundle.Substring(0, 15) == "com.jackpotgame")
        {
            companyName = "Litware+Fun";
        }
    }

    public void FreeGamesBtn()
    {
        SetCompanyName();
        if (Debug.isDebugBuild)
            Debug.Log(companyName);
        // The name is appended unencoded, so it must already be URL-ready.
        Application.OpenURL("market://search?q=pub:" + companyName);
    }

    public void RateUs()
    {
        if (Debug.isDebugBuild)
            Debug.Log(bundle);
        Application.OpenURL("market://details?id=" + bundle);
    }
}
