/*
 * Once the linked lap_script reports a finish, a five-second countdown starts and the result is
 * shown. OnGUI draws a message for finishing places 1 to 4 and the seconds left. When the
 * countdown reaches zero, Update activates the win object if the live race position or the
 * recorded finish position is 1, and otherwise the loss object.
 */
using UnityEngine;
using System.Collections;

[System.Serializable]
public class End_script : MonoBehaviour
{
    public lap_script thisobject;
    public player_pos_gui position;
    public GameObject YouWon;
    public GameObject Youlost;
    private bool hasfinished;
    public bool guienabled;
    /// <summary>
    /// Update runs every frame while finished, so this flag keeps CountDown from being started more
    /// than once.
    /// </summary>
    private bool hascountdownstarted;
    
    //gui
    public int countdown = 5;
    public int x;
    public int y;
    public int width;
    public int height;
    public int posisheigher = 20;
    public Color textcolour;
    public Font textfont;
    public int fontsize = 10;
    public int guiDepth;

    void Start()
    {

    }
    void Update()
    {
        hasfinished = thisobject.hasfinished;

        if (hasfinished)
        {
            guienabled = true;

            if (hascountdownstarted == false)
            {
                hascountdownstarted = true;
                Debug.Log (thisobject.positionfinished);
                StartCoroutine(CountDown());
            }
            
           
        }
        // This check repeats every frame after zero, so SetActive is called again each frame.
        if (countdown == 0)
        {
            if (position.raceposition == 1 || thisobject.positionfinished == 1)
            {
                YouWon.SetActive(true);
            }
            else
            {
                Youlost.SetActive(true );
            }
        }
    }
    void OnGUI()
    {
        GUI.color = textcolour;
        GUI.skin.font = textfont;
        GUI.skin.label.fontSize = fontsize;
        

        if (guienabled)
        {

            GUI.depth = guiDepth;

            // Any position outside 1 to 4 shows no message, only the countdown line. The message
            // sits posisheigher pixels above that line.
            if (thisobject.positionfinished == 1)
            {
                GUI.Label(new Rect(x, y - posisheigher, width, height), "You Win 1st place!");
            }
            if (thisobject.positionfinished == 2)
            {
                GUI.Label(new Rect(x, y - posisheigher, width, height), "Close, but not quite");
            }
            if (thisobject.positionfinished == 3)
            {
                GUI.Label(new Rect(x, y - posisheigher, width, height), "3rd place, at least it isn't last!");
            }
            if (thisobject.positionfinished == 4)
            {
                GUI.Label(new Rect(x, y - posisheigher, width, height), "Oh dear...you came last");
            }
            


            GUI.Label(new Rect(x, y, width, height), "" + countdown + " seconds until reload");
        }
    }

    IEnumerator CountDown()
    {
        // Each run waits one second, decrements, then starts the next run. With countdown at 5, it
        // reaches 0 after about five seconds, and this check ends the chain.
        if (countdown > 0) 
        {
            yield return new WaitForSeconds(1);
            countdown--;
            
            AvoidCycleError();
        
            
        }

    }

    void AvoidCycleError()
    {
        StartCoroutine(CountDown());
    }
}
