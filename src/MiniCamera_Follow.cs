/*
 * Keeps a camera trailing the player at a fixed height and depth offset, while easing its field of
 * view by player state each frame. Start finds the player and the UI_Controller on GameManager,
 * and CameraControl reads their flags in Update.
 */
using UnityEngine;

public class MiniCamera_Follow : MonoBehaviour
{
    private Vector3 Pos;
    public float Distance = 5f;
    public float Height = 8f;
    public float Speed = 0.5f;
    public float CloseDistance = 1.3f;
    public float CloseHeight = 1.3f;

    public Transform Target;
    private Player_Controller player;
    private UI_Controller UI;

    private void Start()
    {
        Target = GameObject.FindGameObjectWithTag("Player").transform;
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<Player_Controller>();
        UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();
    }

    private void TargetGet()
    {
        Debug.Log("AAA");
        Target = GameObject.FindGameObjectWithTag("Player").transform;
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<Player_Controller>();
        UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();
    }

    private void Update()
    {
        CameraControl();
    }

    private void CameraControl()
    {
        if (player.PS == PlayerState.Attack1 || player.PS == PlayerState.Attack2 || player.PS == PlayerState.Attack3)
        {
            var fov = GetComponent<Camera>().fieldOfView;
            GetComponent<Camera>().fieldOfView = Mathf.Lerp(fov, 40f, 3f * Time.deltaTime);
        }

        // Armor break, death or the win zoom narrow the view toward 30 quickly; otherwise it eases
        // back to 48.
        if (player.PS == PlayerState.ArmorBreak || player.isDie || UI.winZoominCheck || player.isArmorBreak)
        {
            var fov = GetComponent<Camera>().fieldOfView;
            GetComponent<Camera>().fieldOfView = Mathf.Lerp(fov, 30f, 10f * Time.deltaTime);
        }
        else
        {
            var fov = GetComponent<Camera>().fieldOfView;
            GetComponent<Camera>().fieldOfView = Mathf.Lerp(fov, 48f, 3f * Time.deltaTime);
        }

        // Height is an absolute world y, not an offset from the player. With Speed 0.5 at 60
        // frames per second, the camera closes about 0.8 percent of the gap per frame.
        Pos = new Vector3(Target.transform.position.x, Height, Target.transform.position.z - Distance);

        gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, Pos, Speed * Time.deltaTime);
    }
}
