/*
 * Opens a Facebook feed dialog in the browser to post the last score. Share reads the current
 * mode's last score from PlayerPrefs, formats it, and builds the dialog URL from the app id,
 * picture, caption, link, redirect and description. It is called by a first touch that begins over
 * testFB, or by a mouse release on the object.
 */
using UnityEngine;

public class shareToFacebook : MonoBehaviour {

	private const string AppId = "YOUR_FACEBOOK_APP_ID";
	private const string ShareUrl = "http://facebook.com/dialog/feed";
	public Collider testFB;
	/// <summary>
	/// These are static so that the static Share can fill them. If gMode is neither 1 nor 2, they
	/// keep whatever values they last held.
	/// </summary>
	public static string myLastS;
	public static string myGMode;

	public static void Share(){
		if(GameManager.gMode==1){
			int myLastScore=PlayerPrefs.GetInt("lastscore");
			// "n0" adds group separators and drops decimals, so 12345 becomes "12,345" in an
			// English culture.
			myLastS=myLastScore.ToString("n0");
			myGMode="Hard";
		}
		if(GameManager.gMode==2){
			myLastS=PlayerPrefs.GetInt("EasyLast").ToString("n0");
			myGMode="Easy";
		}
				Application.OpenURL("https://www.facebook.com/dialog/feed"  +
				                    "?app_id=" +
				                    AppId +
			                      	"&display=popup"+
				
				                    "&picture=http://studio.example/images/logo2.png" +

				                    "&caption=I Just Got A High Score of "+myLastS+" on Boli"+ 

				                    "&link=http://studio.example/Boli-A-Game-With-Balls.html"+ 
				
				                    "&redirect_uri=http://studio.example/bolifacebook.html"+
				
				                    "&description=" +
				                    "I just got a score of: "+
				                    myLastS+
				                    " Playing the "+
				                    myGMode+
				                    " mode of Boli: A Game With Balls."+
				                    "Get it now on the Play Store and see if you can beat me...!!! "   
				                    );
		
		}

	void Update(){
		if(Input.touchCount>0){
			Ray myTouch=Camera.main.ScreenPointToRay(Input.GetTouch(0).position);
			RaycastHit myClicker;
			if(testFB.Raycast(myTouch,out myClicker,1000)){
				if(Input.GetTouch(0).phase==TouchPhase.Began){
					Share();
				}
			}

		}
	}
	void OnMouseUp(){
		Share();
	}
}
