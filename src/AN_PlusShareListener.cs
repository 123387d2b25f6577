using UnityEngine;

public class AN_PlusShareListener : MonoBehaviour {


	public delegate void PlusShareCallback(AN_PlusShareResult result);
	private static PlusShareCallback md;
	/// <summary>
	/// A no-op default lets results arriving before attachment be dropped quietly.
	/// </summary>
	private PlusShareCallback builderCallback = delegate(AN_PlusShareResult a) {};
	

	public void AttachBuilderCallback(PlusShareCallback callback) {
		builderCallback = callback;
	}

	void OnPlusShareCallback(string res) {
		// Throws FormatException unless res is "true" or "false", in any case.
		bool val = bool.Parse(res);

		AN_PlusShareResult result = new AN_PlusShareResult(val);
		builderCallback (result);
	}

}
