// Stand-in for the native dialog plug-in (P31's MobileNativeDialog and MNDialogResult). The dialog
// is written out and stays open until the host's part answers it YES or NO.
using System;
using UnityEngine;

namespace P31
{
	public enum MNDialogResult
	{
		YES, NO
	}

	public class MobileNativeDialog
	{
		public static MobileNativeDialog open;
		public event Action<MNDialogResult> OnComplete;

		public MobileNativeDialog(string title, string message)
		{
			Debug.Log("[dialog] " + title + ": " + message);
			open = this;
		}

		public void answer(MNDialogResult result)
		{
			open = null;
			if (OnComplete != null)
				OnComplete(result);
		}
	}
}
