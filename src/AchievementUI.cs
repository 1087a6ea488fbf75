/*
 * Component that holds an AchievmentUIData reference set in the inspector.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementUI : MonoBehaviour
{
    [SerializeField] private AchievmentUIData UI;

    public void Refrest()
    {
    }
}
