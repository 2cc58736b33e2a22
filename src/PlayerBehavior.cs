using UnityEngine;

public partial class PlayerBehavior : MonoBehaviour {
	public void Start() {
		m_speed = PLAYER_SPEED;
		m_animator = GetComponent<Animator>();
		
		m_isMoving = false;
		m_isDetected = false;
		}
	
	#region simple getters/setters
	public bool isMoving{
		get{return this.m_isMoving;}
		set{this.m_isMoving = value;}
	}
	public bool isDetected{
		get{return this.m_isDetected;}
		set{this.m_isDetected = value;}
	}
	#endregion
	
	/// <summary>
	/// Input runs before the animator so the bool sent reflects this frame's movement.
	/// </summary>
	public void Update() {
		UpdateInput();
		UpdateAnimator();
		}
	
	
	
	private void UpdateInput() {
		UpdateMouse();
		UpdateKeyboard();
	}
	
	private void UpdateMouse() {
		// Get a specific distance from the camera for our mouse position (opposed to 0 which would be Episilon? and would mean BAD)
		Vector3 mousePos = new Vector3(Input.mousePosition.x, Input.mousePosition.y, Mathf.Abs(Camera.main.transform.position.z));
		
		// Transform the mouse position (on screen) to the world coordinate position
		Vector3 worldPos = Camera.main.ScreenToWorldPoint(mousePos);
		
		// Get a direction from the center of our object to our mouse position in world coordinates
		Vector3 direction = worldPos - transform.renderer.bounds.center;
		// Check the largest scale component
		// and instead we can normalize the direction and get a true up vector.
		float greaterThanValue = transform.localScale.x;
		// Larger scale axis is computed but never read below.
		if( transform.localScale.y > greaterThanValue ){ 
			greaterThanValue = transform.localScale.y;
			}
		
		//Obtain the 2D collider component from our object
		CircleCollider2D circleCollider = GetComponent<CircleCollider2D>();
		// Facing only changes when a CircleCollider2D is attached; without one the object keeps
		// its rotation.
		if (circleCollider != null) {
			direction.Normalize();
			// Finally set the local up vector
			transform.up = direction;
			}
		
		}
	
	
	
	private void UpdateKeyboard() {
		//Zero the velocity vector
		Vector3 velocity = Vector3.zero;
		
		//Move : WASD
		isMoving = false;
		// W wins over S and A over D when both are held, so opposite keys never cancel.
		if( Input.GetKey(KeyCode.W) ){
			velocity.y += m_speed;
				isMoving = true;
			}
		else if( Input.GetKey(KeyCode.S) ) {
			velocity.y -= m_speed;
			isMoving = true;
			}
		
		// Axes are independent, so diagonal speed is about 1.41 times m_speed, e.g. 5 becomes
		// about 7.07.
		if( Input.GetKey(KeyCode.A) ) {
			velocity.x -= m_speed;
			isMoving = true;
			}
		else if( Input.GetKey(KeyCode.D) ) {
			velocity.x += m_speed;
			isMoving = true;
			}
		
		//Adjust our transform to reflect our velocity
		transform.position += velocity * Time.smoothDeltaTime;
	}
	
	private void UpdateAnimator() {
		if(m_animator != null) {
			// Parameter name must match the Animator's bool exactly.
			m_animator.SetBool("isMoving", isMoving);
			}
		}
}
