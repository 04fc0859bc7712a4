/*
 * Shows and hides the store screen with iTween scale and move tweens plus AlphaScript fades, and
 * starts purchases of the unlock products. Store_In and Store_Out act on the same
 * inspector-assigned objects with opposite targets. The three unlock methods pass allSkus entries
 * 5, 6 and 7 to GoogleIAB.purchaseProduct.
 */
using UnityEngine;

public class Tween_Store : MonoBehaviour
{
	/// <summary>
	/// Static reference assigned in Awake; with more than one instance, the last one to wake is
	/// kept.
	/// </summary>
	public static Tween_Store myScript;
	public GameObject Ttl;
	public GameObject BG;
	public GameObject Btn_Back;
	public GameObject TopBar;
	public GameObject Icon;
	public GameObject Panel_UnlckBikes;
	public GameObject Panel_UnlckLevels;
	public GameObject Panel_BikesNlevels;
	public GameObject Text_InApp;

   	void Awake ()                         
	{ 
		myScript = this;
	}

	/// <summary>
	/// The three unlock panels and the text scale to 1 over 1 s with delays of 0.1, 0.2, 0.3 and
	/// 0.4, so Text_InApp settles at 1.4 s. The Icon, delayed 0.75 s, is the last to finish, at
	/// 1.75 s.
	/// </summary>
	public void Store_In ()
	{
		AlphaScript.AlphFade (BG.gameObject, 1, 0.5f, 0, iTween.EaseType.linear, true);
		AlphaScript.AlphFade (Ttl.gameObject, 1, 1f, 0, iTween.EaseType.linear, true);
		iTween.ScaleTo(Ttl.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0, "easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(Icon.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "delay", 0.75, "easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x", -475, "time", 1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));

		iTween.ScaleTo(Panel_UnlckBikes.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "delay", 0.1f, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Panel_UnlckLevels.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "delay", 0.2f, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Panel_BikesNlevels.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "delay", 0.3f, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Text_InApp.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "delay", 0.4f, "easetype",iTween.EaseType.easeOutElastic));
	}
	
	/// <summary>
	/// All tweens start at once. The scales and fades take 0.5 s, while the back button's slide to
	/// local x -1500 takes 1 s.
	/// </summary>
	public void Store_Out ()
	{
		AlphaScript.AlphFade (BG.gameObject, 0, 0.5f, 0, iTween.EaseType.linear, true);
		AlphaScript.AlphFade (Ttl.gameObject, 0, 0.5f, 0, iTween.EaseType.linear, true);
		iTween.ScaleTo(Ttl.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(Icon.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x", -1500, "time", 1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));

		iTween.ScaleTo(Panel_UnlckBikes.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Panel_UnlckLevels.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Panel_BikesNlevels.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Text_InApp.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype",iTween.EaseType.easeOutElastic));
	}
	
	/// <summary>
	/// The store's SKUs follow the five pack SKUs that Tween_Packs buys at indices 0 to 4.
	/// </summary>
	public void unlockalllevels()
	{
		GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[5]);
	}
	public void unlockallbikes()
	{
		GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[6]);
	}
	public void unlockalllevelsandbikes()
	{
		GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[7]);
	}
}
