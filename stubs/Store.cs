// Stand-in for the app store's billing: every purchase answers unpaid. Only a test's own call
// (Host.SetStorePaid) makes it answer paid.
using System;
using UnityEngine;

namespace Billing
{
	public static class Store
	{
		public static void Purchase(int item, Action<bool> answer)
		{
			Debug.Log("Store.Purchase: item " + item + (Host.storePaid ? " paid" : " unpaid"));
			answer(Host.storePaid);
		}
	}
}
