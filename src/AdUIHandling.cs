/*
 * Draws four full-width buttons, each of which sets the shared static AdConstants.currentState and
 * then calls ChangeState on the AdManager attached to the object tagged UI.
 */
using UnityEngine;

public class AdUIHandling : MonoBehaviour
{
    private void Awake()
    {
        // Keeps this object and its buttons alive across scene loads.
        DontDestroyOnLoad(this);
    }
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {
        
    }

    private void OnGUI()
    {
        // GUI.Button returns true only in the frame of a click, so each state change runs once per
        // press; the buttons are 70 pixels tall and stacked from the top of the screen.
        if (GUI.Button(new Rect(0, 0, Screen.width, 70), "OnMainMenu"))
        {
            AdConstants.currentState = AdConstants.States.OnMainMenu;
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
        }
        if (GUI.Button(new Rect(0, 80, Screen.width, 70), "OnPlaying"))
        {
            AdConstants.currentState = AdConstants.States.OnPlaying;
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
        }
        if (GUI.Button(new Rect(0, 160, Screen.width, 70), "OnPause"))
        {
            AdConstants.currentState = AdConstants.States.OnPause;
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
        }
        if (GUI.Button(new Rect(0, 250, Screen.width, 70), "OnGameOber"))
        {
            AdConstants.currentState = AdConstants.States.OnGameOver;
            GameObject.FindGameObjectWithTag("UI").GetComponent<AdManager>().ChangeState();
        }
    }
}
