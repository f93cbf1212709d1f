/*
 * Plays a UI sound clip only when the saved sound-effect setting openVoice is 0.
 */
using UnityEngine;

public class SoundTools{
    public SoundTools()
    {

    }

    public static void PlaySound( AudioClip clip )
    {
        if (Game.role.saveObj.openVoice == 0)
        {
            NGUITools.PlaySound(clip);
        }
       
    }

}
