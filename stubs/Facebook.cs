// Stand-in for the Facebook SDK (Facebook.Unity): a share is recorded in the log; nothing is sent.
using System;
using UnityEngine;

namespace Facebook.Unity
{
	public static class FB
	{
		public static void ShareLink(Uri contentURL = null, string contentTitle = "", string contentDescription = "")
		{
			Debug.Log("FB.ShareLink: " + contentTitle + " | " + contentDescription);
		}
	}
}
