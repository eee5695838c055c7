/*
 * Forwards an on-screen button to the Player_Controller as either an attack or an evade. Start
 * picks the action once from MethodName and finds the player by its Player tag. OnPress records
 * whether the button is down and fires the action. While the button stays held, FixedUpdate calls
 * OnPress again on every physics step.
 */
using UnityEngine;

public class ButtonSend : MonoBehaviour
{

    public GameObject Target;
    public string MethodName;

    private bool pressAttackButton;

    public Player_Controller player;

    private int type = 0;//0 == Attack / 1 == Evade

    private float buttonTimeCheck = 0;

    void OnPress(bool _pressAttackButton)
    {
        pressAttackButton = _pressAttackButton;
        // With buttonTimeCheck at its initial 0, every press and every held physics step triggers
        // the action.
        if (_pressAttackButton == true && buttonTimeCheck <= 0)
        {
            if (type == 0)
            {
                player.ButtonAttack();
            }
            else
            {
                player.ButtonEvade();
            }
        }
    }

    void Start()
    {
        player = GameObject.FindWithTag("Player").GetComponent<Player_Controller>();
        if (MethodName == "ButtonAttack")
        {
            type = 0;
        }
        if (MethodName == "ButtonEvade")
        {
            type = 1;
        }
     
    }

    void FixedUpdate()
    {
        if (pressAttackButton == true)
        {

            OnPress(true);
        }
    }

}
