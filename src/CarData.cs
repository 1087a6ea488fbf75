/*
 * Car component that holds four UpgradeAttribute slots (main weapon, side weapon, cannon and
 * armour), set in the inspector and exposed through read-only properties.
 */
using UnityEngine;

public class CarData : MonoBehaviour
{
    [SerializeField] private int index;

    [SerializeField] private UpgradeAttribute mainWeapon;
    [SerializeField] private UpgradeAttribute sideWeapon;
    [SerializeField] private UpgradeAttribute cannon;
    [SerializeField] private UpgradeAttribute armour;

    public UpgradeAttribute MainWeapon => mainWeapon;
    public UpgradeAttribute SideWeapon => sideWeapon;
    public UpgradeAttribute Cannon => cannon;
    public UpgradeAttribute Armour => armour;
}
