/*
 * Asks iTween to tween a value on the object from its AudioSource's present volume to the target,
 * passing a callback that sets the volume.
 */
using UnityEngine;

/// <summary>
/// Fades the volume of an object's AudioSource.
/// </summary>
public class ValueTo
{
    public static void VolumeTo(GameObject Obj, float Volume, float time, float Delay, iTween.EaseType Ease)
    {
        AudioSource Source = Obj.GetComponent<AudioSource>();
        // The start value is read at call time, so each call begins from whatever volume the
        // source has then.
        iTween.ValueTo(Obj, iTween.Hash("from", Source.volume, "to", Volume, "time", time, "delay", Delay, "easetype", Ease, "onupdate", (System.Action<object>)(Value => Source.volume = (float)Value)));
    }
}
