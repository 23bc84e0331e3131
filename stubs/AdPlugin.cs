// Stand-in for the ad plugin's component (AdMobPlugin): no ad service is reached; it only keeps
// whether the banner is shown.
using UnityEngine;

public class AdMobPlugin : MonoBehaviour
{
	public bool Shown;

	public void Show()
	{
		Shown = true;
	}

	public void Hide()
	{
		Shown = false;
	}
}
