/*
 * Builds a list of accepted registration codes and checks a typed code against it. Start calls
 * InstallizeRegister, which loads the level at once if the stored "boost_registered" flag is 1,
 * then still fills gameCodes with one fixed code and three codes made from the MD5 of the local
 * time for the current, next and previous hour. GameCodeVerify should run only after that list is
 * filled, since it matches against it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Assets.GameScripts;
using RacingGameKit.UI;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.GameScripts.MainLoader
{
	public class GameInstallize : MonoBehaviour
	{
		private List<string> gameCodes = new List<string>();
		private bool registered = false;

		public RGKUI_DemoLoader rgkuiDemoLoader;

		void Start()
		{
			InstallizeRegister();
		}

		public void InstallizeRegister()
		{
			if(PlayerPrefs.GetInt("boost_registered") == 1)
			{
				rgkuiDemoLoader.StartLoadLevel();
				registered = true;
			}

			gameCodes.Add("ab12");
			
			// The time string is the year, then the month, day and hour each as two digits, so the
			// derived code changes every hour.
			var str = DateTime.Now.Year.ToString()+DateTime.Now.Month.ToString("00")+DateTime.Now.Day.ToString("00")+DateTime.Now.Hour.ToString("00");
			var md5 = new BoostMD5(str);
			// Only the last two hex digits of the hash are used, each read as a number from 0 to
			// 15. For example, a hash ending in "3f" gives c1 = 3, c2 = 15 and the key "0315", so
			// every key is four digits with each pair from 00 to 15.
			var c1 = Convert.ToInt32(md5.hash.Substring(md5.hash.Length - 2, 1),16);
			var c2 = Convert.ToInt32(md5.hash.Substring(md5.hash.Length - 1),16);
			var key = c1.ToString("00")+string.Empty+c2.ToString("00");

			gameCodes.Add(key);


			// Repeats the derivation for the next hour, so a code from that hour is also accepted.
			str = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + (DateTime.Now.Hour + 1).ToString("00");
			md5 = new BoostMD5(str);
			c1 = Convert.ToInt32(md5.hash.Substring(md5.hash.Length - 2, 1), 16);
			c2 = Convert.ToInt32(md5.hash.Substring(md5.hash.Length - 1), 16);
			key = c1.ToString("00") + string.Empty + c2.ToString("00");

			gameCodes.Add(key);


			str = DateTime.Now.Year.ToString() + DateTime.Now.Month.ToString("00") + DateTime.Now.Day.ToString("00") + (DateTime.Now.Hour - 1).ToString("00");
			md5 = new BoostMD5(str);
			c1 = Convert.ToInt32(md5.hash.Substring(md5.hash.Length - 2, 1), 16);
			c2 = Convert.ToInt32(md5.hash.Substring(md5.hash.Length - 1), 16);
			key = c1.ToString("00") + string.Empty + c2.ToString("00");

			gameCodes.Add(key);
		}

		/// <summary>
		/// Returns true on an exact, case-sensitive match with any list entry. When autoStart is
		/// true, a match also stores the flag, so later launches skip code entry, and starts the
		/// level load.
		/// </summary>
		public bool GameCodeVerify (string code, bool autoStart)
		{
			var outputString = gameCodes.Any (c => c == code);

			if (outputString) 
			{
				if (autoStart) { 
					PlayerPrefs.SetInt ("boost_registered", 1);
					rgkuiDemoLoader.StartLoadLevel ();
					return true;
				}
				else
				{
					return true;
				}
			}


			return false;
		}
	}
}
