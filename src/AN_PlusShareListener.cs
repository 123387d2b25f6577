/*
 * Turns an incoming string result into an AN_PlusShareResult and hands it to the one attached
 * callback.
 */
using UnityEngine;

public class AN_PlusShareListener : MonoBehaviour {


	public delegate void PlusShareCallback(AN_PlusShareResult result);
	/// <summary>
	/// The empty default lets a result arrive before any callback is attached without a null
	/// invocation.
	/// </summary>
	private PlusShareCallback builderCallback = delegate {};
	

	public void AttachBuilderCallback(PlusShareCallback callback) {
		// Assignment replaces any earlier callback rather than adding to it.
		builderCallback = callback;
	}

	void OnPlusShareCallback(string res) {
		// bool.Parse accepts only "true" or "false" in any case and throws on other text.
		builderCallback (new AN_PlusShareResult(bool.Parse(res)));
	}

}
