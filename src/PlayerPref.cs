/*
 * Wraps Unity PlayerPrefs for up to three save profiles. Each key is built by appending the
 * profile index, and for level data also the level number, to a fixed prefix. Every setter saves
 * to disk at once, and getters return an empty string or 0 for keys that were never set.
 */
using UnityEngine;

[AddComponentMenu("Scripts/PlayerPref")]
public class PlayerPref : MonoBehaviour 
{
	private string prefPlayerName;
	private string[] splitter;
	private string setPlayerName;
	private int selectedProfile;
	private int levelsPlayed;
	void Start () 
	{
		
	}
	
	void Update () 
	{
	
	}
	public void setProfileName(string kvalue, int playerIndex,string key)
	{
		
		// With key "Player Name" and index 2 the stored key is "Player Name2", the same form
		// deleteProfile removes.
		string singlekey=key + playerIndex;
		PlayerPrefs.SetString(singlekey, kvalue);
		PlayerPrefs.Save();
	}
	
	public void setIsProfileCreated(string kvalue, int playerIndex,string key)
	{
		string singlekey=key + playerIndex;
		PlayerPrefs.SetString(singlekey, kvalue);
		PlayerPrefs.Save();
	}
	
	public string getIsProfileCreated(int playerIndex,string key)
	{
		string singlekey=key + playerIndex;
		string isProfileCreated = PlayerPrefs.GetString(singlekey);
		return isProfileCreated;
	}
	
	public string getProfileName(int playerIndex,string key)
	{
		string singlekey=key + playerIndex;
		string profileName = PlayerPrefs.GetString(singlekey);
		
		return profileName;
		
	}
	
	public int getSelectedProfile()
	{
		// Returns the first profile from 1 to 3 whose flag is nonzero. If no flag is set, the loop
		// exits with i at 4, so the caller gets 4, not 0.
		int i = 1;
		for (; i <= 3; i++) 
		{
			selectedProfile = PlayerPrefs.GetInt("profileSelected" + i);
			
			if(selectedProfile==0)
			{
				
			}
			else 
			{
				return i;
			}
		}
		return i;
	}
	
	public bool chkKey(string key)
	{
		return PlayerPrefs.HasKey (key);
	}
	
	public void deleteProfile(int playerIndex)
	{
		// The level count is read before its own key is deleted, and it decides how many level
		// entries, numbered from 1 up, are removed.
		levelsPlayed = getLevelsPlayed (playerIndex);
		for(int i=1;i<=levelsPlayed;i++)
		{
			PlayerPrefs.DeleteKey ("p" + playerIndex + "levelData" + i);
		}
		
		PlayerPrefs.DeleteKey ("Player Name" + playerIndex);
		PlayerPrefs.DeleteKey ("isCreated" + playerIndex);
		PlayerPrefs.DeleteKey ("profileSelected" + playerIndex);
		PlayerPrefs.DeleteKey ("levelsPlayed" + playerIndex);
		PlayerPrefs.Save();
	}
	
	public void setSelectedProfile(int playerIndex)
	{
		// Writes all three flags, so at most one of them is 1. An index outside 1 to 3 leaves
		// every flag at 0, which getSelectedProfile then reports as 4.
		for (int i = 1; i <= 3; i++) 
		{
			
			if(i==playerIndex)
			{
				PlayerPrefs.SetInt("profileSelected" + playerIndex,1);
			}
			else
			{
				
				PlayerPrefs.SetInt("profileSelected" + i,0);
			}
		}
		PlayerPrefs.Save();
	}
	
	
	public void setLevelsPlayed(int playerIndex,int level)
	{
		PlayerPrefs.SetInt("levelsPlayed" + playerIndex, level);
		PlayerPrefs.Save();
	}
	
	public int getLevelsPlayed(int playerIndex)
	{
		int level = PlayerPrefs.GetInt("levelsPlayed" +playerIndex);
		
		return level;
	}
	
	
	public void setLevelMedal(int playerIndex,string levelStatus, int level)
	{
		// Level data for profile 1, level 3 is stored under "p1levelData3".
		PlayerPrefs.SetString("p"+playerIndex+"levelData" + level, levelStatus);
		PlayerPrefs.Save();
	}
	
	public string getLevelMedal(int playerIndex,int level)
	{
		string levelStatus=PlayerPrefs.GetString("p"+playerIndex+"levelData" + level);
		return levelStatus;
	}
}//EOC
