/*
 * Fades the alpha of a UI graphic to a target over time, optionally down the whole child tree.
 * Each object with a Graphic gets its own iTween ValueTo, starting from the alpha it has when
 * called, and an update callback writes each tweened value back into the colour. With Is_Children,
 * every child is faded the same way with the same time, delay and ease. An object without a
 * Graphic is passed over, but its children are still faded.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Fades the alpha of an object's Image or Text, and of its children's when asked.
/// </summary>
public class AlphaScript
{
    public static void AlphFade(GameObject Obj, float Alpha, float time, float Delay, iTween.EaseType Ease, bool Is_Children)
    {
        Graphic Graphic = Obj.GetComponent<Graphic>();
        if (Graphic != null)
        {
            iTween.ValueTo(Obj, iTween.Hash("from", Graphic.color.a, "to", Alpha, "time", time, "delay", Delay, "easetype", Ease, "onupdate", (System.Action<object>)(Value =>
            {
                // Color is a struct, so it is copied, changed and assigned back; setting
                // Graphic.color.a directly would not compile.
                Color Tint = Graphic.color;
                Tint.a = (float)Value;
                Graphic.color = Tint;
            })));
        }
        if (Is_Children)
        {
            for (int i = 0; i < Obj.transform.childCount; i++)
            {
                AlphFade(Obj.transform.GetChild(i).gameObject, Alpha, time, Delay, Ease, true);
            }
        }
    }
}
