// Stand-in for Unity's ad service: no ad is fetched or shown, it only says that one would show.
namespace UnityEngine.Advertisements {
	public static class Advertisement {
		public static void Show () { Debug.Log ("ad: an ad would show"); }
	}
}
