// Stand-in for the Facebook SDK: the example menu base that draws with GUILayout, and FB.Canvas.Pay,
// which answers unpaid, as there is no payment service here.
using UnityEngine;

namespace Facebook.Unity
{
	public interface IResult
	{
		string Error { get; }
		string RawResult { get; }
	}

	public interface IPayResult : IResult
	{
	}

	public delegate void FacebookDelegate<T> (T result) where T : IResult;

	public static class FB
	{
		public static class Canvas
		{
			public static void Pay (string product, string action, int quantity, int? quantityMin, int? quantityMax, string requestId, string pricepointId, string testCurrency, FacebookDelegate<IPayResult> callback)
			{
				Debug.Log ("FB.Canvas.Pay " + product + " " + action + " x" + quantity);
				// The callback runs at once with an error here; the real FB.Canvas.Pay opens a
				// payment dialog and answers later.
				callback?.Invoke (new PayResult ());
			}
		}

		sealed class PayResult : IPayResult
		{
			public string Error { get { return "not paid: no payment service here"; } }
			public string RawResult { get { return "{\"error\":\"" + Error + "\"}"; } }
		}
	}
}

namespace Facebook.Unity.Example
{
	public abstract class MenuBase : MonoBehaviour
	{
		public string LastResponse { get; private set; }

		protected abstract void GetGui ();

		void OnGUI ()
		{
			GetGui ();
		}

		protected void LabelAndTextField (string label, ref string text)
		{
			GUILayout.Label (label);
			text = GUILayout.TextField (text);
		}

		protected bool Button (string label)
		{
			return GUILayout.Button (label);
		}

		protected void HandleResult (IResult result)
		{
			LastResponse = result.Error ?? result.RawResult;
			Debug.Log ("Result: " + LastResponse);
		}
	}
}
