using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The upgrade menu's four buttons and bars for the car in view: main weapon, side weapon, cannon
/// (the top gun) and armour.
/// </summary>
[Serializable]
public class UpgradePanelData
{
    [SerializeField] private Button mainWeaponButton, sideWeaponButton, cannonButton, armourButton;
    [SerializeField] private Image mainWeaponFill, sideWeaponFill, cannonFill, armourFill;

    public float MainWeaponFill { set => mainWeaponFill.fillAmount = value; }
    public float SideWeaponFill { set => sideWeaponFill.fillAmount = value; }
    public float CanonFill { set => cannonFill.fillAmount = value; }
    public float ArmourFill { set => armourFill.fillAmount = value; }

    public void UpdateUI(float mainWeapon, float sideWeapon, float cannon, float armour)
    {
        MainWeaponFill = mainWeapon;
        SideWeaponFill = sideWeapon;
        CanonFill = cannon;
        ArmourFill = armour;
    }

    public void SetMainWeaponClickHandler(Action onClick) => SetClickHandler(mainWeaponButton, onClick);
    public void SetSideWeaponClickHandler(Action onClick) => SetClickHandler(sideWeaponButton, onClick);
    public void SetCannonClickHandler(Action onClick) => SetClickHandler(cannonButton, onClick);
    public void SetArmourClickHandler(Action onClick) => SetClickHandler(armourButton, onClick);

    /// <summary>Replaces the button's listener, as the car in view changes.</summary>
    private static void SetClickHandler(Button button, Action onClick)
    {
        button.onClick.RemoveAllListeners();
        button.onClick.AddListener(() => onClick());
    }
}
