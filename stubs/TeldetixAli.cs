// Stand-in for the ad wrapper (TeldetixAli; DorbeVan is the same wrapper under a second name).
// No ads are shown: it records whether a banner shows and where.
public class TeldetixAli
{
    public enum TeldetixAdPostion
    {
        BANNER_TOP,
        BOTTOM
    }

    public static bool BannerShowing { get; private set; }
    public static TeldetixAdPostion BannerPosition { get; private set; }

    public static void ShowAddBanner(TeldetixAdPostion position)
    {
        BannerShowing = true;
        BannerPosition = position;
    }

    public static void HideAddBanner()
    {
        BannerShowing = false;
    }
}

/// <summary>
/// The same wrapper under its second name; its members are TeldetixAli's.
/// </summary>
public class DorbeVan : TeldetixAli { }
