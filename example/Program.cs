/*
 * Runs a console simulation of one scene. It builds a camera, a physics-driven player, a walker
 * and a manager, and starts them. Each input line then counts as one frame: the line sets the held
 * keys and the mouse, every object gets FixedUpdate and then Update, physics steps once, and the
 * state is printed.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

Camera.main = new GameObject().AddComponent<Camera>();
Camera.main.transform.position = new(0, 0, -10);
GameObject player = new(), walker = new(), manager = new();
Rigidbody2D body = player.AddComponent<Rigidbody2D>();
player.AddComponent<Player>();
walker.AddComponent<PlayerBehavior>();
Animator animator = walker.AddComponent<Animator>();
walker.AddComponent<CircleCollider2D>();
walker.AddComponent<Renderer>();
manager.AddComponent<GameManager>();
GameObject[] objects = { player, walker, manager };
foreach (GameObject o in objects) o.SendMessage("Start");

Time.smoothDeltaTime = 1 / 50f;
string line;
for (int frame = 1; !Application.quitRequested && (line = Console.ReadLine()) != null; frame++) {
	List<KeyCode> keys = new();
	List<float> mouse = new();
	// Numbers go to the mouse list, key names match case-insensitively, and any other word is
	// dropped.
	foreach (string word in line.Split(' ', StringSplitOptions.RemoveEmptyEntries)) {
		if (float.TryParse(word, CultureInfo.InvariantCulture, out float number)) mouse.Add(number);
		else if (Enum.TryParse(word, true, out KeyCode key)) keys.Add(key);
	}
	Input.SetKeys(keys.ToArray());
	// Without exactly two numbers, the mouse keeps its last position.
	if (mouse.Count == 2) Input.mousePosition = new(mouse[0], mouse[1], 0);
	foreach (GameObject o in objects) { o.SendMessage("FixedUpdate"); o.SendMessage("Update"); }
	Physics2D.Simulate(Time.smoothDeltaTime);
	Console.WriteLine($"{frame} player {body.transform.position} {body.velocity} walker {walker.transform.position} up {walker.transform.up} isMoving {animator.GetBool("isMoving")}");
}
if (Application.quitRequested) Console.WriteLine("Quit (Escape).");
