// Stand-in for Unity's ad service: it initialises when asked, is ready once initialised, and prints each ad shown.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static bool isSupported = true, isInitialized;
		public static void Initialize (string gameId) => isInitialized = true;
		public static bool IsReady () => isInitialized;
		public static void Show () => Debug.Log ("ad shown");
	}
}
