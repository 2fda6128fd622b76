// The host's part: loads the plugin as the loader does, builds the objects, runs frames and prints what the scripts did.
using System;
using DalbeTia.Destiny2Sparrow;
using EvviLia;
using UnityEngine;
using UnityEngine.AI;

// In the stub, AddComponent calls Awake at once, so whatever the plugin registers there is already
// in DirectLoads when the loop below reads it.
new GameObject().AddComponent<Destiny2SparrowPlugin>();
foreach (var (guid, bundles) in OtherLoader.OtherLoader.DirectLoads)
    Console.WriteLine($"{Destiny2SparrowPlugin.Logger.SourceName}: OtherLoader registered {guid} with {string.Join(", ", bundles)}");

var vehicle = new GameObject();
var body = vehicle.AddComponent<Rigidbody>();
var wheels = vehicle.AddComponent<move_wheels>();
var tracks = vehicle.AddComponent<move_tracks>();
// Both scripts read the same Rigidbody, but each turns its own separate rot object.
wheels.root = tracks.root = body;
wheels.rot = new GameObject();
tracks.rot = new GameObject();
tracks.rend = vehicle.AddComponent<Renderer>();
void Drive(string how, Vector3 velocity)
{
    body.velocity = velocity;
    // 25 frames of 0.02 s make half a second per call, and Time.time keeps adding up across the
    // calls.
    for (int frame = 0; frame < 25; frame++)
    {
        // The stub has no physics, so the host moves the transform itself to match the velocity.
        // At 2 units/s that is 0.04 per frame.
        vehicle.transform.position += velocity * Time.deltaTime;
        MonoBehaviour.RunFrame();
    }
    Console.WriteLine($"{how}: wheel {wheels.rot.transform.rotation.eulerAngles.x}°, track offset {tracks.rend.material.GetTextureOffset("_MainTex")}, tilt {tracks.rot.transform.rotation.eulerAngles.y}°");
}
Drive("along z at 2", new Vector3(0, 0, 2));
Drive("along -x at 2", new Vector3(-2, 0, 0));
Drive("along +x at 2", new Vector3(2, 0, 0));
Drive("along -x at 0.3", new Vector3(-0.3f, 0, 0));
Drive("along -x and z at 0.05", new Vector3(-0.05f, 0, 0.05f));

var walker = new GameObject();
var agent = walker.AddComponent<NavMeshAgent>();
var movement = walker.AddComponent<RandomMovement>();
movement.centrePoint = new GameObject().transform;
movement.centrePoint.position = new Vector3(10, 0, 10);
movement.range = 5;
for (int destination = 1; destination <= 3; destination++)
{
    // The stub agent reports 0 until a destination is set, and stoppingDistance defaults to 0, so
    // frames run until the script picks a point.
    while (agent.remainingDistance <= agent.stoppingDistance)
        MonoBehaviour.RunFrame();
    Console.WriteLine($"destination {destination}: {agent.destination}");
    // Placing the walker on its destination brings remainingDistance back to 0, so the next pass
    // waits for a new point.
    walker.transform.position = agent.destination;
}
