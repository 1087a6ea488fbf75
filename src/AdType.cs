/// <summary>
/// Enumerates two ad kinds, interstitial and rewarded, for callers to choose between.
/// </summary>
public enum AdType
{
    Interstitial, Rewarded
}
