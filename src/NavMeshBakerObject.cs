/*
 * Component carrying a single flag, ActiveOnBake, which defaults to true.
 */
using UnityEngine;
using UnityEngine.AI;
using UnityEngine.SceneManagement;
using UnityEngine.Serialization;

public class NavMeshBakerObject : MonoBehaviour
{
    public bool ActiveOnBake = true;
}
