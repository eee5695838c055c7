/*
 * Drives a dropped pickup from spawn to collection. OnEnable sets a lifetime, flings the item
 * upward with a random velocity and keeps its colliders off for half a second. FixedUpdate then
 * counts the lifetime down and auto-collects the item on expiry, while touching the player
 * collects it at once and applies its effect by itemName. DragStart and DragMe pull it toward the
 * object tagged Magnet. Every collection path spawns a pickup effect and hands the object back to
 * PoolBoss.
 */
using CodeStage.AntiCheat.ObscuredTypes;
using DarkTonic.MasterAudio;
using UnityEngine;

public class ItemDrop : MonoBehaviour
{
    private Rigidbody rb;

    private int coinValue = 1;

    private float life;
    private float dragSpeed = 30f;

    private Vector3 throwItemDistance;
    private UI_Controller UI;

    public string itemName;

    public bool isDrag;

    private Player_Controller player;

    private void Start()
    {
        UI = GameObject.Find("GameManager").GetComponent<UI_Controller>();
        player = GameObject.FindWithTag("Player").GetComponent<Player_Controller>();
    }

    private void OnEnable()
    {
        // Coins expire after 0.7 to 1.2 seconds, so they are banked almost at once; other items
        // live for 7 seconds.
        if (itemName == "Coin" || itemName == "SpecialCoin")
            life = Random.Range(.7f, 1.2f);
        else
            life = 7f;

        rb = gameObject.GetComponent<Rigidbody>();
        rb.velocity = new Vector3(Random.Range(-3f, 3f), Random.Range(7.5f, 10.5f), Random.Range(-3f, 3f));

        // Colliders start off so a freshly flung item is not picked up on its spawn frame.
        // ColliderOn restores them 0.5 seconds later, including the CapsuleCollider used for the
        // four stat pickups.
        gameObject.GetComponent<SphereCollider>().enabled = false;
        if (itemName == "HpUp" || itemName == "SpUp" || itemName == "PowerUp" || itemName == "SpeedUp")
            gameObject.GetComponent<CapsuleCollider>().enabled = false;
        Invoke("ColliderOn", .5f);
    }

    private void ColliderOn()
    {
        gameObject.GetComponent<SphereCollider>().enabled = true;
        if (itemName == "HpUp" || itemName == "SpUp" || itemName == "PowerUp" || itemName == "SpeedUp")
            gameObject.GetComponent<CapsuleCollider>().enabled = true;
    }

    private void FixedUpdate()
    {
        LifeCheck();
    }

    private void LifeCheck()
    {
        // Once the player is no longer in progress, every remaining drop is credited coinValue
        // regardless of itemName and removed without a sound. The return keeps the lifetime branch
        // from also running.
        if (!Common.GameProgressPlayer)
        {
            Common.currentGetCoin += coinValue;
            UI.GetCoinUpdate();

            var generatePoint =
                new Vector3(transform.position.x, transform.position.y + .5f, transform.position.z);
            PoolBoss.SpawnInPool("Eff_GetItem_01_Prefab", generatePoint, Quaternion.Euler(-90f, 0f, 0f));

            PoolBoss.Despawn(transform);
            return;
        }

        if (life <= 0)
        {
            // On expiry only coins, special coins and keys are credited; stat items just vanish.
            if (itemName == "Coin") Common.currentGetCoin += coinValue;
            if (itemName == "SpecialCoin") Common.currentGetSpecialCoin += 1;
            if (itemName == "Key") Common.ownKey += 1;
            UI.GetCoinUpdate();

            var generatePoint =
                new Vector3(transform.position.x, transform.position.y + .5f, transform.position.z);
            PoolBoss.SpawnInPool("Eff_GetItem_01_Prefab", generatePoint, Quaternion.Euler(-90f, 0f, 0f));

            PoolBoss.Despawn(transform);
            if (Common.Option_3DSound == 1)
                MasterAudio.PlaySound3DAndForget("Item_CoinGet", transform);
            else
                MasterAudio.PlaySoundAndForget("Item_CoinGet");
        }
        else
        {
            // Inside FixedUpdate, Time.deltaTime returns the fixed step, so life drops by one
            // physics step per call.
            life -= Time.deltaTime;
        }
    }

    public void DragStart()
    {
        isDrag = true;
        dragSpeed = 40f;
    }

    private void DragMe()
    {
        if (isDrag)
        {
            Transform magnetTarget;
            if (GameObject.FindGameObjectWithTag("Magnet") != null)
            {
                var variable = GameObject.FindGameObjectWithTag("Magnet");
                magnetTarget = variable.transform;
            }
            else
            {
                isDrag = false;
                return;
            }

            // The look target uses the item's own height, so the item turns and moves only in the
            // horizontal plane.
            transform.rotation = Quaternion.LookRotation(new Vector3(magnetTarget.position.x,
                                                             transform.position.y, magnetTarget.position.z) -
                                                         transform.position);

            var pos = transform.position;
            // Speed decays by 10 percent per call: from 40 it falls below 0.1 after 57 calls.
            // Either that or coming within 0.1 units ends the drag half a second later.
            dragSpeed *= 0.9f;
            pos += transform.forward * dragSpeed * Time.deltaTime;
            transform.position = pos;

            if (Vector3.Distance(transform.position, magnetTarget.position) < 0.1f) Invoke("DragForceOff", .5f);
            if (dragSpeed <= 0.1f) Invoke("DragForceOff", .5f);
        }
    }

    private void DragForceOff()
    {
        isDrag = false;
    }

    private void OnTriggerEnter(Collider Get)
    {
        // Coins add coinValue (1), special coins and keys add one each, and the four stat items
        // call the matching Player_Controller method; the key also shows a caption.
        if (Get.GetComponent<Collider>().tag == "Player")
        {
            if (itemName == "Coin") Common.currentGetCoin += coinValue * 1;

            if (itemName == "SpecialCoin") Common.currentGetSpecialCoin += 1;

            if (itemName == "Key")
            {
                UI.captionBig.gradientTop = new Color(0f, 1f, 0.58f);
                UI.captionBig.gradientBottom = new Color(0f, 0.34f, 0.38f);
                UI.CaptionView(Localization.Get("WarningCaption14_1"), Localization.Get("WarningCaption14_2"));

                Common.ownKey += 1;
                if (Common.Option_3DSound == 1)
                    MasterAudio.PlaySound3DAndForget("UI_GoodThing", transform);
                else
                    MasterAudio.PlaySoundAndForget("UI_GoodThing");
            }

            if (itemName == "PowerUp") player.Item_PowerUp();

            if (itemName == "SpeedUp") player.Item_SpeedUp();

            if (itemName == "SpUp") player.Item_SpUp();

            if (itemName == "HpUp") player.Item_HpUp();

            UI.GetCoinUpdate();
            var generatePoint =
                new Vector3(transform.position.x, transform.position.y + .5f, transform.position.z);
            PoolBoss.SpawnInPool("Eff_GetItem_01_Prefab", generatePoint, Quaternion.Euler(-90f, 0f, 0f));

            if (Common.Option_3DSound == 1)
                MasterAudio.PlaySound3DAndForget("Item_CoinGet", transform);
            else
                MasterAudio.PlaySoundAndForget("Item_CoinGet");
            PoolBoss.Despawn(transform);
        }
    }
}
