/*
 * Yaws this object from the RightHorizontal stick while the VR option is 1 and pad control isn't
 * blocked; yVelocity holds the accumulated angle in degrees.
 */
using UnityEngine;

public class RightStickRotate : MonoBehaviour {

    float yVelocity;
    public float speed;

	void Start ()
    {
    }

    void Update ()
    {
        if ((int)Common.Option_VR == 1 && !Common.dontControlPad)
        {
            Rotate();
        }
    }

    void Rotate()
    {
        yVelocity -= Input.GetAxisRaw("RightHorizontal") * Time.deltaTime * speed;

        transform.rotation = Quaternion.Euler(new Vector3(0, yVelocity, 0));
    }

}
