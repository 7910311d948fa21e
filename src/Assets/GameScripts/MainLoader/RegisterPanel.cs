/*
 * Shows this code-entry panel only while the stored registration flag is not 1, and hides its
 * object otherwise. Confirm sends the typed code to GameInstallize with autoStart and shows the
 * not-found text when there is no match.
 */
using UnityEngine;
using UnityEngine.UI;

namespace Assets.GameScripts.MainLoader
{
	public class RegisterPanel : MonoBehaviour
	{
		public GameInstallize gameInstallize;
		public InputField inputCode;
		public GameObject codeNotFoundText;
		public CanvasGroup canvasGroup;

		void Awake()
		{
			canvasGroup = this.GetComponent<CanvasGroup> ();
			if(PlayerPrefs.GetInt("boost_registered") != 1)
			{
				if(canvasGroup != null)
					canvasGroup.alpha = 1.0f;
			}
			else
			{
				this.gameObject.SetActive(false);
			}
		}

		public void InputConfirmButton()
		{
			var codeFound = gameInstallize.GameCodeVerify(inputCode.text, autoStart: true);

			if (!codeFound)
			{
				codeNotFoundText.SetActive(true);
			}
		}

		public void OpenURL()
		{
			Application.OpenURL("http://www.registration.example/app2");
		}
	}
}
