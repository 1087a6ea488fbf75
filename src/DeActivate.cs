/*
 * Hides its own GameObject when OffAnim is called.
 */
using UnityEngine;

public class DeActivate : MonoBehaviour
{
    public void OffAnim()
    {
        gameObject.SetActive(false);
    }

}
