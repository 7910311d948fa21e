// Stand-in for the racing kit's UI (RacingGameKit.UI): only the members that the scripts call.
// The demo loader can load no scene here: it marks that the level load has begun and says so.
using System;
using UnityEngine;

namespace RacingGameKit.UI
{
	public class RGKUI_DemoLoader : MonoBehaviour
	{
		public bool levelLoadBegun;

		public void StartLoadLevel()
		{
			levelLoadBegun = true;
			Console.WriteLine("Level load begun");
		}
	}

	public class RGKUI_AiData
	{
		public GameObject AiPrefab;
	}

	public class RGKUI_Database : MonoBehaviour
	{
		public RGKUI_AiData[] AiData;
	}

	public class RGKUI_PauseMenu : MonoBehaviour
	{
		public GameObject m_TouchDriveManager;
	}
}
