/*
 * Renders one world chat row from a Msg_20_7_. A message with a nonzero hbuid shows spx_hongbao, a
 * message starting with "/" shows an emote sprite, and anything else shows text. Name and text
 * share one colour from MainMenu.colorList. The row's buttons claim the hbuid or open the sender's
 * profile by uid.
 */
using UnityEngine;
using game;
using GFriend = game.GFriend;

public class WorldMessageObj : MonoBehaviour {

	public UILabel lab_time;
	public UILabel lab_name;
	public UILabel lab_message;
	public UISprite spx_biaoqing;
	public UISprite spx_bg;
	public UISprite spx_hongbao;
	public UILabel lab_hbTell;
	GFriend.Msg_20_7_ body;
	void Awake ()
	{
		// Shows the local time as H:MM, for example 9:05, until init replaces it with the message
		// time.
		System.DateTime time = System.DateTime.Now;
		string showMin = time.Minute.ToString ();
		if (time.Minute < 10) {
			showMin = 0 +showMin;
		}
		lab_time.text = time.Hour+":"+showMin;
	}

	public void init (GFriend.Msg_20_7_ body, int  index)
	{
		this.body = body;
		lab_name.text = body.name;
		lab_message.text = body.tell;
		if (body.hbuid != 0) {
			this.lab_message.gameObject.SetActive(false);
			this.spx_biaoqing.gameObject.SetActive(false);
			this.spx_hongbao.gameObject.SetActive(true);
			lab_hbTell.text = body.tell;
		} else {
			this.spx_hongbao.gameObject.SetActive(false);
			if (body.tell.StartsWith ("/")) {
				string strID = body.tell.Substring (1);
				int biaoqingId = 0;
				// The text after the slash is the emote id. "/12" gives sprite "12", while "/"
				// alone or a non-number such as "/ab" falls back to 0.
				if (!string.IsNullOrEmpty (strID)) {
					try {
						biaoqingId = int.Parse (strID);
					} catch (System.Exception) {

					}
				}
				this.lab_message.gameObject.SetActive(false);
				this.spx_biaoqing.gameObject.SetActive(true);
				spx_biaoqing.spriteName=biaoqingId +"";
			} else {
				this.spx_biaoqing.gameObject.SetActive(false);
				this.lab_message.gameObject.SetActive(true);
				lab_message.text = body.tell;
			}
		}
	



		// Colour 0, negative values and indexes past the end of the list all use colorList[0].
		if (body.color != 0 && body.color >= 0 && body.color < MainMenu.colorList.Count) {
			lab_name.color = MainMenu.colorList [body.color];
			lab_message.color = lab_name.color;
		} else {
			lab_name.color = MainMenu.colorList [0];
			lab_message.color = lab_name.color;
		}
		lab_time.text = CommonUtils.getShowTime (body.time);

		// An index of -1 hides the background; odd indexes turn it white, giving alternating rows.
		if (index == -1) {
			this.spx_bg.gameObject.SetActive (false);
		} else if (index % 2 == 1) {
			this.spx_bg.color = Color.white;
		}
	}


	public void ClickOnHongBao(){
		HandleMessage.SendGetHongBao (DontDestroy.game, body.hbuid);
	}

	void ClickSeeOther(){
		if(body.uid != 0){
			HandleMessage.SendDoOther (DontDestroy.game,body.uid,1);
		}
	}
}
