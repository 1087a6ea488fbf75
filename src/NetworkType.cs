/// <summary>
/// Enumerates three network options, numbered zero to two in declaration order.
/// </summary>
public enum NetworkType
{
    UnityAds, Admob, Ironsource
}
