/*
 * Animates a variant of the coin pack screen. It drives the same kinds of objects as Tween_Packs
 * but also tweens TopBar and the scale of BG and ExtraBG. Packs_In brings each object to full size
 * or opacity on staggered delays, and Packs_Out returns them to zero scale, zero fade target or
 * off-screen positions. It holds no purchase calls and only handles the show and hide animations.
 */
using UnityEngine;

public class Tween_Packs1 : MonoBehaviour
{
	/// <summary>
	/// Set in Awake so other code can reach the screen statically; a later instance replaces an
	/// earlier one.
	/// </summary>
	public static Tween_Packs1 myScript;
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

	public void Packs_In ()
	{
		// BG's fade target here is 0.975 instead of the 1 used for Ttl and TopBar. BG also scales
		// up from whatever scale Packs_Out left it at, using an elastic ease.
		AlphaScript.AlphFade (BG.gameObject, 0.975f, 0.5f, 0, iTween.EaseType.linear, true);
		iTween.ScaleTo(BG.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0, "easetype",iTween.EaseType.easeOutElastic));
		AlphaScript.AlphFade (Ttl.gameObject, 1, 1f, 0, iTween.EaseType.linear, true);
		AlphaScript.AlphFade (TopBar.gameObject, 1, 1f, 0, iTween.EaseType.linear, true);
		// TopBar slides in local x to 0 over 1 s. Packs_Out moves it to -1500 over 0.5 s, so the
		// bar leaves twice as fast as it arrives.
		iTween.MoveTo(TopBar.gameObject, iTween.Hash("x", 0, "time", 1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
		iTween.ScaleTo(Ttl.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0, "easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(Icon.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "delay", 0.75, "easetype",iTween.EaseType.easeOutElastic));
		iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x", -475, "time", 1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
		
		// Packs stop at scale 0.8, while the text, coins and ExtraBG reach 1. With 1 s durations
		// and delays from 0.1 to 0.6, ExtraBG finishes scaling at 1.6 s, after its 0.75 s fade has
		// already ended.
		iTween.ScaleTo(Pack1.gameObject, iTween.Hash("x", 0.8, "y", 0.8, "time", 1.0f, "delay", 0.1f, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Pack2.gameObject, iTween.Hash("x", 0.8, "y", 0.8, "time", 1.0f, "delay", 0.2f, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Pack3.gameObject, iTween.Hash("x", 0.8, "y", 0.8, "time", 1.0f, "delay", 0.3f, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Pack4.gameObject, iTween.Hash("x", 0.8, "y", 0.8, "time", 1.0f, "delay", 0.4f, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Pack5.gameObject, iTween.Hash("x", 0.8, "y", 0.8, "time", 1.0f, "delay", 0.5f, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Text_InApp.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "delay", 0.6f, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(Coins.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "delay", 0.6f, "easetype",iTween.EaseType.easeOutElastic));
		iTween.ScaleTo(ExtraBG.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1.0f, "delay", 0.6f, "easetype",iTween.EaseType.easeOutElastic));
		AlphaScript.AlphFade (ExtraBG.gameObject, 1, 0.75f, 0, iTween.EaseType.linear, true);
	}
	
	/// <summary>
	/// Reverses Packs_In with no delays. Most tweens last 0.5 s, but the back button's slide to
	/// -1500 takes 1 s, so the screen is fully cleared only after one second. ExtraBG is both
	/// shrunk and faded, matching the two tweens applied to it on the way in.
	/// </summary>
	public void Packs_Out ()
	{
		AlphaScript.AlphFade (TopBar.gameObject, 0, 0.5f, 0, iTween.EaseType.linear, true);
		iTween.MoveTo(TopBar.gameObject, iTween.Hash("x", -1500, "time", 0.5, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
		AlphaScript.AlphFade (BG.gameObject, 0, 0.5f, 0, iTween.EaseType.linear, true);
		iTween.ScaleTo(BG.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype",iTween.EaseType.easeOutElastic));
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
		iTween.ScaleTo(ExtraBG.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype",iTween.EaseType.easeOutElastic));
		AlphaScript.AlphFade (ExtraBG.gameObject, 0, 0.5f, 0, iTween.EaseType.linear, true);
	}
}
