using UnityEngine;

public class SecretDocPrice : MonoBehaviour {

    public UILabel price;

	// Use this for initialization
	void Start () {
        // Concatenating with an empty string turns the int price into text.
        price.text = string.Empty + Common.secretDocumentCoinPrice;
	}
}
