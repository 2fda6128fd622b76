using UnityEngine;

namespace EvviLia
{
    public partial class move_tracks : MonoBehaviour
    {
        void Start()
        {
            // Seeds the previous x so the first frame compares against the start position, not
            // zero.
            originValue = transform.position.x;

            Speed = root.velocity.magnitude;
        }
        void Update()
        {
            if (originValue - transform.position.x > 0)
            {
                // Below 0.5 speed the tilt is left as it was, so tiny drift does not flip it.
                if (root.velocity.magnitude > 0.5)
                {
                    rot.transform.rotation = Quaternion.Euler(0, 45, 0);
                }
            }
            else if (originValue - transform.position.x < 0)
            {
                if (root.velocity.magnitude > 0.5)
                {
                    rot.transform.rotation = Quaternion.Euler(0, -45, 0);
                }
            }

            // Stored after the checks so the next frame compares against this frame's x.
            originValue = transform.position.x;
        }
    }
}
