/*
 * Stores currentLevel + 1 under key and raises "SavedLevel" to that value only when it is higher.
 * Finishing level 2 stores 3, and replaying an earlier level never lowers progress.
 */
using UnityEngine;

public class CLProgress : MonoBehaviour
{
    public void UpdateLevel(string key, int currentLevel)
    {
        currentLevel++;
        PlayerPrefs.SetInt(key, currentLevel);
        if (PlayerPrefs.GetInt(key) > PlayerPrefs.GetInt("SavedLevel"))
        {
         PlayerPrefs.SetInt( "SavedLevel", PlayerPrefs.GetInt(key));
            print("Proceed to Level " + PlayerPrefs.GetInt(key)); 
        }

    
    }
}
