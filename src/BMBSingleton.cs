/*
 * Each Awake stores the component in static I, so the latest one to wake wins.
 */
using UnityEngine;

public class BMBSingleton<T> : MonoBehaviour where T : BMBSingleton<T> {

    public static T I;

    protected virtual void Awake()
    {
        I = (T)this;
    }
}
