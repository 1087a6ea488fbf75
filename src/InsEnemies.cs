/*
 * Declares a component whose Start method does nothing when called.
 */
using UnityEngine;
using UnityEngine.UI;

public class InsEnemies : MonoBehaviour
{
    void Start()
    {
        
    }
}
