/*
 * On Start, makes the touch-drive controls of this object's RGKUI_PauseMenu fully visible, doing
 * nothing when that component is absent.
 */
using UnityEngine;
using RacingGameKit.UI;

public class UnitySetting : MonoBehaviour {

	RGKUI_PauseMenu pausemenu;

	private void Start()
	{
		pausemenu = gameObject.GetComponent<RGKUI_PauseMenu>();

		SettingShowUI ();


    }

    private void SettingShowUI()
	{
        if (pausemenu == null)
		{
            return;
        }

			pausemenu.m_TouchDriveManager.GetComponent<CanvasGroup> ().alpha = 1.0f;
    }
}
