/// <summary>
/// The settings and credentials kept on this device (PlayerPrefs), loaded by DontDestroy.setGame
/// into Game.role.saveObj. Not a protocol message. For openMusic and openVoice 0 means on and 1
/// off; sreverId (sic) is the chosen server id.
/// </summary>
public class MClientSaveObj {

	public long uid;			//data_uid: the last logged-in role (sent by the guest login)
	public long phone;			//data_phone
	public string pw = string.Empty;	//data_pw
	public int openMusic;		//set_music
	public int openVoice;		//set_yinxiao
	public int beforqu;			//set_beforqu: the zone type last entered
	public int bYinShen;		//set_yinshen: 1 = invisible
	public int sreverId;		//set_serverid
}
