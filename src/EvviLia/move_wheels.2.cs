using UnityEngine;

namespace EvviLia
{
    public partial class move_wheels : MonoBehaviour
    {
        void Start()
        {
            originValue = transform.position.z;

            Speed = root.velocity.magnitude;
        }
        void Update()
        {
            // Both directions spin the same way; only whether z changed matters.
            if (originValue - transform.position.z > 0)
            {
                // The 0.1 threshold stops spinning when nearly still; 500 gives 500 degrees per
                // second.
                if (root.velocity.magnitude > 0.1)
                {
                    rot.transform.Rotate(Vector3.right * Time.deltaTime * 500);
                }
            }
            else if (originValue - transform.position.z < 0)
            {
                if (root.velocity.magnitude > 0.1)
                {
                    rot.transform.Rotate(Vector3.right * Time.deltaTime * 500);
                }
            }

            originValue = transform.position.z;
        }
    }
}
