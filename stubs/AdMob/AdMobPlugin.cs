// Stand-in for the AdMob plugin (ads are not served here): the banner is only a flag.
using UnityEngine;

public class AdMobPlugin : MonoBehaviour
{
	public bool BannerHidden;

	public void Hide() { BannerHidden = true; }
}
