using UnityEngine;

/// <summary>
/// Main-screen particle effect. Game.role.praticleColor packs the colour as 0xRRGGBB; 0 means no
/// effect.
/// </summary>
public class UIParticleSys : MonoBehaviour {

	public UISprite spx_particle;

	public void init(){
		long c = Game.role.praticleColor;
		if (c == 0) {
			gameObject.SetActive(false);
			return;
		}
		float r = ((c >> 16) & 0xFF) / 255f;
		float g = ((c >> 8) & 0xFF) / 255f;
		float b = (c & 0xFF) / 255f;
		spx_particle.color = new Color(r,g,b);
	}
}
