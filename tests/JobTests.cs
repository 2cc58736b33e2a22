/*
 * Tests the game scripts against the stub engine with xUnit: each test builds objects through the
 * helpers and drives them with Frame. Physics2D's body list, Input keys and
 * Application.quitRequested are static, so they carry over between tests.
 */
using UnityEngine;
using Xunit;

public class JobTests {
	/// <summary>
	/// Each call runs two Updates at 0.0625 s and one FixedUpdate, then steps every registered body
	/// by 0.125 s.
	/// </summary>
	static void Frame(GameObject o, params KeyCode[] keys) {
		Time.smoothDeltaTime = 0.0625f;
		Input.SetKeys(keys);
		o.SendMessage("Update");
		o.SendMessage("Update");
		o.SendMessage("FixedUpdate");
		Physics2D.Simulate(0.125f);
	}

	static Rigidbody2D Body(float force) {
		GameObject o = new();
		Rigidbody2D body = o.AddComponent<Rigidbody2D>();
		body.mass = 2;
		body.velocity = new(1, 0);
		o.AddComponent<Player>().USER_FORCE = force;
		o.SendMessage("Start");
		return body;
	}

	static GameObject Walker(bool collider, bool animator) {
		Camera.main = new GameObject().AddComponent<Camera>();
		GameObject o = new();
		o.AddComponent<Renderer>();
		if (collider) o.AddComponent<CircleCollider2D>();
		if (animator) o.AddComponent<Animator>();
		o.AddComponent<PlayerBehavior>();
		o.SendMessage("Start");
		return o;
	}

	[Fact]
	public void GameManagerQuitsOnEscape() {
		GameObject o = new();
		o.AddComponent<GameManager>();
		Frame(o, KeyCode.Escape);
		Assert.True(Application.quitRequested);
	}

	[Fact]
	public void PlayerArrowAcceleratesByUserForceWhateverTheMass() {
		Rigidbody2D body = Body(1);
		Frame(body.gameObject, KeyCode.UpArrow);
		// Simulate adds force / mass(2) * 0.125, so 0.125 means a force of 2 reached the body.
		Assert.Equal(0.125f, body.velocity.y);
	}

	[Theory]
	[InlineData(1, 0.65625f)]
	[InlineData(1, 0.65625f, KeyCode.LeftArrow, KeyCode.RightArrow)]
	[InlineData(0.5f, 1.03125f, KeyCode.RightArrow)]
	public void PlayerBrakesOnlyWithoutAKeysPush(float force, float speed, params KeyCode[] keys) {
		Rigidbody2D body = Body(force);
		// From velocity 1, 0.65625 means a net force of -5.5, and 1.03125 means a net force of
		// 0.5.
		Frame(body.gameObject, keys);
		Assert.Equal(speed, body.velocity.x);
	}

	[Fact]
	public void PlayerBehaviorMovesFiveUnitsASecondAndWBeatsS() {
		GameObject o = Walker(true, true);
		Frame(o, KeyCode.W, KeyCode.D);
		Frame(o, KeyCode.W, KeyCode.S);
		// Two Updates of 5 * 0.0625 move 0.625 per Frame: W+D reaches (0.625, 0.625), then W+S
		// adds only to y.
		Assert.Equal(new Vector3(0.625f, 1.25f, 0), o.transform.position);
	}

	[Fact]
	public void PlayerBehaviorFacesTheMouseOnlyWithACircleCollider() {
		Input.mousePosition = new(3, 5, 0);
		GameObject facing = Walker(true, false), still = Walker(false, false);
		facing.transform.position = new(0, 1, 0);
		Frame(facing);
		Frame(still);
		// The camera at the origin maps the mouse to (3, 5); from (0, 1) that is (3, 4), which
		// normalizes to (0.6, 0.8).
		Assert.Equal(new Vector3(0.6f, 0.8f, 0), facing.transform.up);
		Assert.Equal(new Vector3(0, 1, 0), still.transform.up);
	}

	[Fact]
	public void PlayerBehaviorTellsTheAnimatorWhetherItMoves() {
		GameObject o = Walker(false, true);
		Frame(o, KeyCode.A);
		Assert.True(o.GetComponent<Animator>().GetBool("isMoving"));
		Frame(o);
		Assert.False(o.GetComponent<Animator>().GetBool("isMoving"));
		// No assertion: this passes if a walker without an Animator runs a Frame without throwing.
		Frame(Walker(false, false), KeyCode.A);
	}
}
