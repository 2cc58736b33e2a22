/*
 * Declares PlayerBehavior's fixed speed and its per-instance movement state.
 */
using UnityEngine;

public partial class PlayerBehavior {
	private const float PLAYER_SPEED = 5.0f;
	private float m_speed;
	private Animator m_animator;
	private bool m_isMoving;
	private bool m_isDetected;
}
