/*
 * Plays the entry and exit animations of a coin pack screen and starts a store purchase for each
 * of five packs. Packs_In and Packs_Out drive the same inspector-assigned objects toward opposite
 * targets through iTween and AlphaScript.AlphFade, so whatever one method brings in the other
 * takes away. The five purchase methods each pass one entry of OBMENOInApps.Instance.allSkus to
 * GoogleIAB.purchaseProduct, using indices 0 through 4.
 */
using UnityEngine;

public class Tween_Packs : MonoBehaviour
{
	/// <summary>
	/// Static handle to the instance, set in Awake; if several instances exist, the one whose Awake
	/// ran last is kept.
	/// </summary>
	public static Tween_Packs myScript;
	public GameObject Ttl;
	public GameObject BG;
	public GameObject Btn_Back;
	public GameObject TopBar;
	public GameObject Icon;
	public GameObject Pack1;
	public GameObject Pack2;
	public GameObject Pack3;
	public GameObject Pack4;
	public GameObject Pack5;
	public GameObject Text_InApp;
	public GameObject Coins;
	public GameObject ExtraBG;

	void Awake ()                         
	{ 
		myScript = this;
	}

	/// <summary>
	/// Every tween starts in this one call, and the staggering comes only from the delays. Each
	/// pack scales to 0.8 over 1 second with delays rising by 0.1, so Pack1 settles at 1.1 s and
	/// Pack5 at 1.5 s. The Icon is delayed 0.75 s and is the last to finish, at 1.75 s.
	/// </summary>
	public void Packs_In ()
	{
		AlphaScript.AlphFade (BG.gameObject, 1, 0.5f, 0, iTween.EaseType.linear, true);
		AlphaScript.AlphFade (Ttl.gameObject, 1, 1f, 0, iTween.EaseType.linear, true);
		iTween.ScaleTo(Ttl.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0, "easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(Icon.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "delay", 0.75, "easetype",iTween.EaseType.easeOutElastic));
		// Only the local x is given, so the back button slides horizontally to -475 and keeps its
		// other coordinates; Packs_Out sends it back out to -1500.
		iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x", -475, "time", 1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
		
		iTween.ScaleTo(Pack1.gameObject, iTween.Hash("x", 0.8, "y", 0.8, "time", 1.0f, "delay", 0.1f, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Pack2.gameObject, iTween.Hash("x", 0.8, "y", 0.8, "time", 1.0f, "delay", 0.2f, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Pack3.gameObject, iTween.Hash("x", 0.8, "y", 0.8, "time", 1.0f, "delay", 0.3f, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Pack4.gameObject, iTween.Hash("x", 0.8, "y", 0.8, "time", 1.0f, "delay", 0.4f, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Pack5.gameObject, iTween.Hash("x", 0.8, "y", 0.8, "time", 1.0f, "delay", 0.5f, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Text_InApp.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "delay", 0.6f, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Coins.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "delay", 0.6f, "easetype",iTween.EaseType.easeOutElastic));
		AlphaScript.AlphFade (ExtraBG.gameObject, 1, 0.5f, 0, iTween.EaseType.linear, true);
	}
	
	/// <summary>
	/// Every scale target is 0, with no delay and a 0.5 s duration, so the content vanishes
	/// together. The back-button slide still takes 1 s, and that sets how long the exit lasts.
	/// </summary>
	public void Packs_Out ()
	{
		AlphaScript.AlphFade (BG.gameObject, 0, 0.5f, 0, iTween.EaseType.linear, true);
		AlphaScript.AlphFade (Ttl.gameObject, 0, 0.5f, 0, iTween.EaseType.linear, true);
		iTween.ScaleTo(Ttl.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(Icon.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x", -1500, "time", 1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
		
		iTween.ScaleTo(Pack1.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Pack2.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Pack3.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Pack4.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Pack5.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Text_InApp.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Coins.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype",iTween.EaseType.easeOutElastic));
		AlphaScript.AlphFade (ExtraBG.gameObject, 0, 0.5f, 0, iTween.EaseType.linear, true);
	}

	/// <summary>
	/// Each packN method requests the purchase of the SKU at index N-1 of allSkus. Tween_Store uses
	/// indices 5 to 7 of the same list.
	/// </summary>
	public void pack1()
	{
		GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[0]);
	}
	public void pack2()
	{
		GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[1]);
	}
	public void pack3()
	{
		GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[2]);
	}
	public void pack4()
	{
		GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[3]);
	}
	public void pack5()
	{
		GoogleIAB.purchaseProduct(OBMENOInApps.Instance.allSkus[4]);
	}
}
