using UnityEngine;

/// <summary>
/// Shows the coins saved in PlayerPrefs on "coinsTotal".
/// </summary>
public class ShootingCoins : MonoBehaviour {

	void Start(){
		updateCoinsTotal();
	}

	public void updateCoinsTotal(){
		GetComponent<TextMesh>().text=PlayerPrefs.GetInt("coins").ToString();
	}
}
