using UnityEngine;

/// <summary>
/// Holds sound and music on/off textures for the main and pause menus, set in the inspector. This
/// class does not use them itself.
/// </summary>
public class mainmenumuteSounds : MonoBehaviour
{

    public Texture2D mainmenuSoundOff;
    public Texture2D mainmenuSoundOn;
    public Texture2D mainmenuMusicOff;
    public Texture2D mainmenuMusicOn;

    public Texture2D pausemenuSoundOff;
    public Texture2D pausemenuSoundOn;
    public Texture2D pausemenuMusicOff;
    public Texture2D pausemenuMusicOn;
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
