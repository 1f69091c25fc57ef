/*
 * Keeps its game object alive when a new scene loads.
 */
using UnityEngine;

public class NoDestroy : MonoBehaviour
{
    public void Awake()
    {
        DontDestroyOnLoad(transform.gameObject);
    }
}
