using UnityEngine;

public class SoundTools{
    public SoundTools()
    {

    }

    public static void PlaySound( AudioClip clip )
    {
        // Effects play only when openVoice is 1, the reverse of the music flag.
        if (Game.role.saveObj.openVoice == 1)
        {
            NGUITools.PlaySound(clip);
        }
       
    }

}
