/*
 * Holds a static reference to a GameManager and a public state field that Start sets to MENU.
 * Instance returns null until an Awake has run.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Advertisements;
using FyberPlugin;

public class GameManager : MonoBehaviour
{
    private static GameManager instance;

    public enum MainStates
    {
        /// <summary>
        /// MENU is pinned to 0 and the rest count up by one, so QUIT is 11.
        /// </summary>
        MENU = 0,
        WEAPONS,
        GAME,
        STORE,
        MISSIONSELECTION,
        GAMEOVER,
        PAUSE,
        MISSIONCOMPLETE,
        OPTIONS,
        RECORD,
        MISSION,
        QUIT
    };

    /*****************************************************************************/
    /*                              PUBLIC SCOPE                                 */
    /*****************************************************************************/
    public MainStates mainstate; //machine states


    public static GameManager Instance
    {
        get
        {
            return instance;
        }
    }
    
    private void Awake()
    {
        // A later Awake replaces the stored reference.
        instance = this;
    }

    void Start()
    {
        mainstate = MainStates.MENU;
    }

    void Update()
    {

    }


}
