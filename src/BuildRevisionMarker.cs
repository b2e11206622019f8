/*
 * Component that switches its own GameObject off as soon as Awake runs.
 */
using UnityEngine;

public class BuildRevisionMarker : MonoBehaviour
{
    private void Awake()
    {
        gameObject.SetActive(false);
    }
}
