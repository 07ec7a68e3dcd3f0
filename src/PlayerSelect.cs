/*
 * Runs a carousel that picks one of five characters. The field pos is the only selection state: it
 * holds the x offset of the shown slot, three units apart. Next and Prev step pos by one slot.
 * GetPosition maps pos back to a 1-based index and re-reads the lock flags. It saves the index
 * only when that character is unlocked, otherwise it shows the lock image. It then tweens
 * PlayerList to x equal to pos. The saved choice is therefore the last unlocked character that was
 * viewed.
 */
using UnityEngine;

public class PlayerSelect : MonoBehaviour {

    public GameObject PlayerList;
    public GameObject Lockimage;

    float pos;
    float pos1;
    float pos2;
    float pos3;
    float pos4;
    float pos5;

    int SelectedPlayer;
    int Player_1_Lock;
    int Player_2_Lock;
    int Player_3_Lock;
    int Player_4_Lock;
    int Player_5_Lock;

    // Use this for initialization
    void Start () {
        // Exact small values, so the == float comparisons below match.
        pos1 = 0;
        pos2 = 3;
        pos3 = 6;
        pos4 = 9;
        pos5 = 12;
    
        // Player 1 is forced unlocked on every start.
        PlayerPrefs.SetInt("Player_1_Lock", 1);
        SelectedPlayer = PlayerPrefs.GetInt("SelectedPlayer");
  
        // GetInt returns 0 when nothing is saved, which maps to player 1. Any value above 5 leaves
        // pos at its default of 0, which also shows slot 1.
        if (SelectedPlayer == 0)
        {
            SelectedPlayer = 1;
        }
        if (SelectedPlayer == 1)
        {
            pos = pos1;
        }
        if (SelectedPlayer == 2)
        {
            pos = pos2;
        }
        if (SelectedPlayer == 3)
        {
            pos = pos3;
        }
        if (SelectedPlayer == 4)
        {
            pos = pos4;
        }
        if (SelectedPlayer == 5)
        {
            pos = pos5;
        }
        
        GetPosition();        
    }

    public void Next()
    {
        // The checks run from the highest slot down so each call advances one slot. In ascending
        // order, pos1 would chain through to pos5 in a single call. At pos5 nothing matches and
        // pos stays.
        if (pos == pos4)
        {
            pos = pos5;
        }
        
        if (pos == pos3)
        {
            pos = pos4;
        }
        
        if (pos == pos2)
        {
            pos = pos3;
        }
        
        if (pos == pos1)
        {
            pos = pos2;
        }

        GetPosition();
    }

    public void Prev()
    {
        // Checks run upward for the same reason; at pos1 nothing matches and pos stays.
        if (pos == pos2)
        {
            pos = pos1;
        }

        if (pos == pos3)
        {
            pos = pos2;
        }

        if (pos == pos4)
        {
            pos = pos3;
        }
       
        if (pos == pos5)
        {
            pos = pos4;
        }

        GetPosition();
    }

    public void GetPosition()
    {
        if (pos == pos1)
        {
            SelectedPlayer = 1;
        }
        
        if (pos == pos2)
        {
            SelectedPlayer = 2;
        }
        
        if (pos == pos3)
        {
            SelectedPlayer = 3;  
        }
        
        if (pos == pos4)
        {
            SelectedPlayer = 4;
        }
        
        if (pos == pos5)
        {
            SelectedPlayer = 5;
        }

        // Read fresh on each call, so characters unlocked elsewhere count at once.
        Player_1_Lock = PlayerPrefs.GetInt("Player_1_Lock");
        Player_2_Lock = PlayerPrefs.GetInt("Player_2_Lock");
        Player_3_Lock = PlayerPrefs.GetInt("Player_3_Lock");
        Player_4_Lock = PlayerPrefs.GetInt("Player_4_Lock");
        Player_5_Lock = PlayerPrefs.GetInt("Player_5_Lock");




        if (SelectedPlayer == 1)
        {
            if (Player_1_Lock == 1)
            {
                // Only an unlocked character is saved. If player 2 is saved and the view moves to
                // a locked player 3, the preference stays 2 and the lock image shows.
                PlayerPrefs.SetInt("SelectedPlayer", SelectedPlayer);

                if (Lockimage.activeSelf)
                    Lockimage.SetActive(false);
            }
            else
            {
                Lockimage.SetActive(true);
            }

        }
        if (SelectedPlayer == 2)
        {
            if (Player_2_Lock == 1)
            {
                PlayerPrefs.SetInt("SelectedPlayer", SelectedPlayer);

                if (Lockimage.activeSelf)
                    Lockimage.SetActive(false); 
            }
            else
            {
                Lockimage.SetActive(true);
            }

        }
        if (SelectedPlayer == 3)
        {
            if (Player_3_Lock == 1)
            {
                PlayerPrefs.SetInt("SelectedPlayer", SelectedPlayer);

                if (Lockimage.activeSelf)
                    Lockimage.SetActive(false); 
            }
            else
            {
                Lockimage.SetActive(true);
            }

        }
        if (SelectedPlayer == 4)
        {
            if (Player_4_Lock == 1)
            {
                PlayerPrefs.SetInt("SelectedPlayer", SelectedPlayer);

                if (Lockimage.activeSelf)
                    Lockimage.SetActive(false);
            }
            else
            {
                Lockimage.SetActive(true);
            }

        }
        if (SelectedPlayer == 5)
        {
            if (Player_5_Lock == 1)
            {
                PlayerPrefs.SetInt("SelectedPlayer", SelectedPlayer);

                if (Lockimage.activeSelf)
                    Lockimage.SetActive(false);
            }
            else
            {
                Lockimage.SetActive(true);
            }
        }
        

        iTween.MoveTo(PlayerList, iTween.Hash("x", pos, "time", 0.5, "easeType", "easeOutQuad", "Name", "PSelect"));
    }

}
