/*
 * Moves and zooms a camera to follow the object tagged Player. Start, or the retried TargetGet,
 * caches the player's transform, its Player_Controller and the GameManager's UI_Controller. Update
 * skips the frame until these exist; a map camera (mapType) needs only the target. CameraControl
 * eases the field of view toward a value chosen from the player's state and the options. It also
 * eases the position toward a point Height above and Distance behind the target.
 */
using UnityEngine;
using DarkTonic.MasterAudio;

public class Camera_Follow : MonoBehaviour
{
    public float Distance = 5f;
    public float Height = 8f;
    public float Speed = .5f;
    public Transform Target;
    public Transform mainCamera;

    private Vector3 Pos;

    public bool controllerType;
    public bool mapType;

    private Player_Controller player;

    private UI_Controller UI;

    // Use this for initialization
    void Start()
    {
        if (GameObject.FindGameObjectWithTag("Player") != null)
        {
            Target = GameObject.FindGameObjectWithTag("Player").transform;
            player = GameObject.FindGameObjectWithTag("Player").GetComponent<Player_Controller>();
            UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();
        }
        else
        {
            // The player may not exist yet on the first frame, so the lookup is retried every
            // 0.1 seconds. Until it succeeds, Update skips the camera.
            Invoke("TargetGet", 0.1f);
        }
    }

    private void TargetGet()
    {
        if (GameObject.FindGameObjectWithTag("Player") == null)
        {
            Invoke("TargetGet", 0.1f);
            return;
        }
        Target = GameObject.FindGameObjectWithTag("Player").transform;
        player = GameObject.FindGameObjectWithTag("Player").GetComponent<Player_Controller>();
        UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();
    }


    void Update()
    {
        if (Target == null || (!mapType && player == null))
        {
            return;
        }
        CameraControl();
    }

    private void CameraControl()
    {
        if (!mapType && Common.Option_VR == (int)OptionMode.OFF)
        {
            // The field-of-view steps run in order, so a later Lerp in the same frame starts from
            // the value an earlier one wrote. A Lerp with rate × deltaTime closes a fixed share of
            // the gap each frame: at rate 3 and 60 fps, about 5% of the way toward 33.
            if (player.PS == PlayerState.Attack1 || player.PS == PlayerState.Attack2 || player.PS == PlayerState.Attack3)
            {
                float currentFov = GetComponent<Camera>().fieldOfView;
                GetComponent<Camera>().fieldOfView = Mathf.Lerp(currentFov, 33f, 3f * Time.deltaTime);
            }

            if (player.PS == PlayerState.Skill_GiantSpanner && Common_CharacterDB.characterID >= 11)
            {
                float currentFov = GetComponent<Camera>().fieldOfView;
                GetComponent<Camera>().fieldOfView = Mathf.Lerp(currentFov, 54f, 20f * Time.deltaTime);
            }


            // Death, armor break, the win zoom and overdrive take priority and zoom in quickly to
            // 30 degrees. Otherwise the view eases to 48 degrees with the fixed camera or to 55
            // with the free camera.
            if (player.PS == PlayerState.ArmorBreak || player.isDie == true || UI.winZoominCheck == true || player.isArmorBreak == true || player.PS == PlayerState.Skill_OverDrive == true)
            {
                float currentFov = GetComponent<Camera>().fieldOfView;
                GetComponent<Camera>().fieldOfView = Mathf.Lerp(currentFov, 30f, 10f * Time.deltaTime);
            }
            else if (Common.Option_FreeCamera == (int)OptionMode.OFF)
            {
                float currentFov = GetComponent<Camera>().fieldOfView;
                GetComponent<Camera>().fieldOfView = Mathf.Lerp(currentFov, 48f, 3f * Time.deltaTime);
            }
            else
            {
                float currentFov = GetComponent<Camera>().fieldOfView;
                GetComponent<Camera>().fieldOfView = Mathf.Lerp(currentFov, 55f, 3f * Time.deltaTime);
            }
        }

        // Position is driven here only while the free camera is off. The goal is Height up and
        // Distance back along world Z: a player at (0,0,0) with the defaults pulls the camera
        // toward (0,8,-5).
        if (Common.Option_FreeCamera == (int)OptionMode.OFF)
        {
            Pos = new Vector3(Target.transform.position.x, Target.transform.position.y + Height, Target.transform.position.z - Distance);
            gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, Pos, Speed * Time.deltaTime);
        }

        // A map camera outside VR also follows, even under the free camera. It looks straight down
        // with its yaw copied from mainCamera.
        if (mapType && Common.Option_VR == (int)OptionMode.OFF)
        {
            Pos = new Vector3(Target.transform.position.x, Target.transform.position.y + Height, Target.transform.position.z - Distance);
            gameObject.transform.position = Vector3.Lerp(gameObject.transform.position, Pos, Speed * Time.deltaTime);
            gameObject.transform.eulerAngles = new Vector3(90 , mainCamera.gameObject.transform.eulerAngles.y, 0 );
        }
    }


}
