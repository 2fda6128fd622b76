using UnityEngine;

namespace EvviLia
{
    public partial class move_wheels : MonoBehaviour
	{
		private float originValue;
		public float Speed;
		public Rigidbody root;
		public GameObject rot;

		private void Start()
		{
			this.originValue = base.transform.position.z;
			this.Speed = this.root.velocity.magnitude;
		}

		private void Update()
		{
			// Moving either way along z spins the wheel the same direction.
			// Both directions spin the same way; only whether z changed matters.
			if (this.originValue - base.transform.position.z > 0f)
			{
				// The 0.1 threshold stops spinning when nearly still; 500 gives 500 degrees per
				// second.
				if (this.root.velocity.magnitude > 0.1)
				{
					// Rotation is 500 degrees per second, scaled by deltaTime to stay frame-rate
					// independent.
					this.rot.transform.Rotate(Vector3.right * Time.deltaTime * 500f);
				}
			}
			else if (this.originValue - base.transform.position.z < 0f && this.root.velocity.magnitude > 0.1)
			{
				this.rot.transform.Rotate(Vector3.right * Time.deltaTime * 500f);
			}
			this.originValue = base.transform.position.z;
		}
	}
}
