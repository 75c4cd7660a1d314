/*
 * Fills a splash bar over about five seconds, requests one interstitial ad early on, then sets
 * gotlevelwind and loads scene 0.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class Splashtomainmen : MonoBehaviour
{
	public Image Splashbar;
	public static bool gotlevelwind;
	bool check_add;
	void Start ()
	{
		gotlevelwind = false;
		check_add = true;
	}  
	void Update ()
	{           
		Splashbar.fillAmount += Time.deltaTime / 5;
		if (Splashbar.fillAmount > 0.1f) {
			// check_add limits the ad to one request.
			if (check_add) {
				AdsManager.SharedObject ().ShowAdmobInterstitial ();
			}
			check_add = false;
		}
		if (Splashbar.fillAmount >= 1) {
			gotlevelwind = true;
			Application.LoadLevel (0);
		}
	}
}
