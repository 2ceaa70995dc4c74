// Stand-in for Google Play Games (Prime31), a sign-in service that is not rebuilt: sign-in succeeds
// unless a test asks it to refuse; it keeps and prints each request and keeps snapshots by key.
using System;
using System.Collections.Generic;
using System.Text;

namespace Prime31
{
	public enum GPGSnapshotConflictPolicy { LAST_WRITE_WINS }

	public static class GPGManager
	{
		public static event Action<string> authenticationSucceededEvent;
		public static event Action<string> authenticationFailedEvent;
		public static event Action<byte[]> loadSnapshotSucceededEvent;

		internal static void OnAuthenticated(bool succeeded)
		{
			(succeeded ? authenticationSucceededEvent : authenticationFailedEvent)?.Invoke("player");
		}

		internal static void OnSnapshotLoaded(byte[] data)
		{
			loadSnapshotSucceededEvent?.Invoke(data);
		}
	}

	public static class PlayGameServices
	{
		public static readonly List<string> asked = new List<string>();
		public static readonly Dictionary<string, byte[]> snapshots = new Dictionary<string, byte[]>();
		public static bool refuseSignIn;
		static bool signedIn;

		static void Ask(string request)
		{
			asked.Add(request);
			Console.WriteLine("PlayGameServices: " + request);
		}

		public static bool isSignedIn()
		{
			return signedIn;
		}

		public static void signOut()
		{
			signedIn = false;
		}

		/// <summary>
		/// Signs in and raises the result event inside the call; the real service answers
		/// asynchronously later.
		/// </summary>
		public static void authenticate()
		{
			Ask("authenticate");
			signedIn = !refuseSignIn;
			GPGManager.OnAuthenticated(signedIn);
		}

		public static void unlockAchievement(string achievementId, bool showsCompletionNotification)
		{
			Ask("unlockAchievement " + achievementId);
		}

		public static void showAchievements()
		{
			Ask("showAchievements");
		}

		public static void showLeaderboard(string leaderboardId)
		{
			Ask("showLeaderboard " + leaderboardId);
		}

		public static void showSnapshotList(int maxSavedGamesToShow, string title, bool allowAddButton, bool allowDelete)
		{
			Ask("showSnapshotList " + title);
		}

		/// <summary>
		/// Keeps data only in memory by name, ignoring createIfMissing and the conflict policy; the
		/// real service stores saved games online.
		/// </summary>
		public static void saveSnapshot(string snapshotName, bool createIfMissing, byte[] data, string description, GPGSnapshotConflictPolicy conflictPolicy)
		{
			snapshots[snapshotName] = data;
			Ask("saveSnapshot " + snapshotName + " \"" + Encoding.UTF8.GetString(data) + "\" (" + description + ")");
		}

		public static void loadSnapshot(string snapshotName)
		{
			Ask("loadSnapshot " + snapshotName);
			if(snapshots.TryGetValue(snapshotName, out byte[] data))
				GPGManager.OnSnapshotLoaded(data);
		}
	}
}
