/*
 * Sends a star-tell request carrying the local player's uid when the player is one of the two
 * given uids, and 0 otherwise.
 */
using UnityEngine;
using game;

public class QianShouStarObj : MonoBehaviour {

	private long uid;
	public void init(long uid1,long uid2){
		uid = 0;
		if (uid1 == Game.role.roleObj.uid || uid2 == Game.role.roleObj.uid) {
		
			uid = Game.role.roleObj.uid;		
		}
	}

	public void ClickOnStar() {

		HandleMessage.SendGetQisnShouStarTell (DontDestroy.game, uid);
		
	}
}
