/*
 * Each frame, compares the object's x position with the previous frame's. While it moves faster
 * than 0.1, the renderer's main texture scrolls vertically, and above 0.5 the rot object turns to
 * 45 or -45 degrees of yaw depending on direction.
 */
using UnityEngine;
namespace EvviLia
{
    public partial class move_tracks : MonoBehaviour
	{
		public float HorSpeed;
		public float VerSpeed;
		public float scrollSpeed;
		public float HorMin;
		public float HorMax;
		public float VerMin;
		public float VerMax;
		/// <summary>
		/// The x position from the previous frame.
		/// </summary>
		private float originValue;
		public float Speed;
		public Rigidbody root;
		public Renderer rend;
		public GameObject rot;

    	public move_tracks()
    	{
    		this.HorSpeed = 0f;
    		this.VerSpeed = -1000f;
    		this.scrollSpeed = 0.5f;
    		this.HorMin = 0f;
    		this.HorMax = 0f;
    		this.VerMin = -0.01f;
    		this.VerMax = -0.02f;
    	}

    	private void Start()
    	{
    		this.originValue = base.transform.position.x;
    		this.Speed = this.root.velocity.magnitude;
    	}

    	private void Update()
    	{
    		// Positive means x decreased since last frame.
    		if (this.originValue - base.transform.position.x > 0f)
    		{
    			if (this.root.velocity.magnitude > 0.1)
    			{
    				float num = Time.time * this.scrollSpeed;
    				// The offset comes from the clock, not distance travelled. With scrollSpeed
    				// 0.5 at 4 seconds, the offset is 2.
    				this.rend.material.SetTextureOffset("_MainTex", new Vector2(0f, num));
    			}
    			if (root.velocity.magnitude > 0.5)
    			{
    				rot.transform.rotation = Quaternion.Euler(0, 45, 0);
    			}
    		}
    		else if (this.originValue - base.transform.position.x < 0f && this.root.velocity.magnitude > 0.1)
    		{
    			float num2 = Time.time * this.scrollSpeed;
    			this.rend.material.SetTextureOffset("_MainTex", new Vector2(0f, num2));
    			if (root.velocity.magnitude > 0.5)
    			{
    				rot.transform.rotation = Quaternion.Euler(0, -45, 0);
    			}
    		}
    		// Stored after both comparisons so the next frame compares against this one.
    		this.originValue = base.transform.position.x;
    	}
    }
}
