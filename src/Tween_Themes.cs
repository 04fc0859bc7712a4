/*
 * Animates the theme selection screen in and out: four theme panels, the Btn_Day, Btn_Evng and
 * Btn_Night buttons, two icon panels, the title and the navigation buttons. Themes_In brings each
 * element in with staggered delays and spreads the three buttons horizontally. Themes_Out
 * collapses each element or slides it to local x 1500 or -1500. Objects are moved along local x
 * only, so their other coordinates are left as they are.
 */
using UnityEngine;

public class Tween_Themes : MonoBehaviour
{
	/// <summary>
	/// Static reference assigned in Awake; a later instance overwrites it.
	/// </summary>
	public static Tween_Themes myScript;
	public GameObject BG_MissionSel;
	public GameObject Ttl;
	public GameObject Btn_Back;
	public GameObject Icon;
	public GameObject Btn_Next;
	public GameObject Panel_Themes;
	public GameObject Panel_City;
	public GameObject Panel_Hw;
	public GameObject Panel_Snow;
	public GameObject Panel_Desert;
	public GameObject Btn_Day;
	public GameObject Btn_Evng;
	public GameObject Btn_Night;
	public GameObject Icon_Way;
	public GameObject Panel_IconsTheme;
	public GameObject Panel_IconsThemeTime;

	void Awake ()                         
	{ 
		myScript = this;
	}

	/// <summary>
	/// The title fade runs 2 s, longer than any other fade in these screens. The title scales to 1
	/// wide by 1.1 tall, so it ends slightly stretched vertically.
	/// </summary>
	public void Themes_In ()
	{
		AlphaScript.AlphFade (Ttl.gameObject, 1, 2f, 0, iTween.EaseType.linear, true);
		iTween.ScaleTo(Ttl.gameObject, iTween.Hash("x", 1, "y", 1.1, "time", 1f, "delay", 0, "easetype",iTween.EaseType.easeOutBounce));
		iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x", -475, "time", 1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo(Icon.gameObject, iTween.Hash("x", 478.7, "time", 1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo(Btn_Next.gameObject, iTween.Hash("x", 384, "time", 1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
		// The theme panels pop in 0.1 s apart with a bounce ease; the last one, Panel_Desert,
		// settles at 1.4 s.
		iTween.ScaleTo(Panel_City.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0.1, "easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(Panel_Hw.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0.2f, "easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(Panel_Snow.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0.3f, "easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(Panel_Desert.gameObject, iTween.Hash("x", 1, "y", 1, "time", 1f, "delay", 0.4f, "easetype",iTween.EaseType.easeOutBounce));
		
		// Btn_Day, Btn_Evng and Btn_Night spread to local x -115, 0 and 115, evenly 115 apart
		// around the centre. Their scale tweens use the same 0.5, 0.6 and 0.7 s delays and grow
		// them to 1.1, so Btn_Night is the last element to finish, at 1.7 s.
		iTween.MoveTo(Btn_Day.gameObject, iTween.Hash("x", -115, "time", 1, "islocal", true, "delay", 0.5f, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo(Btn_Evng.gameObject, iTween.Hash("x", 0, "time", 1, "islocal", true, "delay", 0.6f, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo(Btn_Night.gameObject, iTween.Hash("x", 115, "time", 1, "islocal", true, "delay", 0.7f, "easetype", iTween.EaseType.easeOutExpo));

		iTween.ScaleTo(Btn_Day.gameObject, iTween.Hash("x", 1.1, "y", 1.1, "time", 1f, "delay", 0.5f, "easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(Btn_Evng.gameObject, iTween.Hash("x", 1.1, "y", 1.1, "time", 1f, "delay", 0.6f, "easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(Btn_Night.gameObject, iTween.Hash("x", 1.1, "y", 1.1, "time", 1f, "delay", 0.7f, "easetype",iTween.EaseType.easeOutBounce));
		
		// BG_MissionSel fades to 0.5 over 1 s, rather than to the 1 used by the title fade.
		AlphaScript.AlphFade (BG_MissionSel.gameObject, 0.5f, 1, 0, iTween.EaseType.linear, true);
		iTween.MoveTo(Panel_IconsTheme.gameObject, iTween.Hash("x", 82, "time", 1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo(Panel_IconsThemeTime.gameObject, iTween.Hash("x", 286, "time", 1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
	}
	
	/// <summary>
	/// Nothing here is delayed. The buttons and icons leave within 0.5 s, while the theme panels
	/// and the two icon panels take 1 s, which sets how long the exit lasts.
	/// </summary>
	public void Themes_Out ()
	{
		AlphaScript.AlphFade (Ttl.gameObject, 0, 0.5f, 0, iTween.EaseType.linear, true);
		iTween.ScaleTo(Ttl.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.5f, "delay", 0, "easetype",iTween.EaseType.easeOutBounce));
		iTween.MoveTo(Btn_Back.gameObject, iTween.Hash("x", -1500, "time", 0.5, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo(Icon.gameObject, iTween.Hash("x", 1500, "time", 0.5, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo(Btn_Next.gameObject, iTween.Hash("x", 1500, "time", 0.5, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
		iTween.ScaleTo(Panel_City.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 0, "easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(Panel_Hw.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 0, "easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(Panel_Snow.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 0, "easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(Panel_Desert.gameObject, iTween.Hash("x", 0, "y", 0, "time", 1f, "delay", 0, "easetype",iTween.EaseType.easeOutBounce));
		
		// The three buttons slide back to x 0 over 0.5 s but shrink to zero over 0.25 s, so they
		// vanish halfway through their slide toward the centre.
		iTween.MoveTo(Btn_Day.gameObject, iTween.Hash("x", 0, "time", 0.5f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo(Btn_Evng.gameObject, iTween.Hash("x", 0, "time", 0.5f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo(Btn_Night.gameObject, iTween.Hash("x", 0, "time", 0.5f, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
		
		iTween.ScaleTo(Btn_Day.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.25f, "delay", 0, "easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(Btn_Evng.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.25f, "delay", 0, "easetype",iTween.EaseType.easeOutBounce));
		iTween.ScaleTo(Btn_Night.gameObject, iTween.Hash("x", 0, "y", 0, "time", 0.25f, "delay", 0, "easetype",iTween.EaseType.easeOutBounce));

		// The icon panels slide out to local x 1500, the opposite side from the back button's
		// -1500.
		iTween.MoveTo(Panel_IconsTheme.gameObject, iTween.Hash("x", 1500, "time", 1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
		iTween.MoveTo(Panel_IconsThemeTime.gameObject, iTween.Hash("x", 1500, "time", 1, "islocal", true, "delay", 0, "easetype", iTween.EaseType.easeOutExpo));
	}
}
