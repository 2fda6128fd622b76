/*
 * Tests drive the plugin and its three scripts through the stub engine: one checks what the plugin
 * registers with OtherLoader and the name of its log source, the vehicle tests step single frames
 * at a set velocity, and the walker tests run frames until the agent has a destination.
 * MonoBehaviour.all, Time.time and OtherLoader.DirectLoads are static and never cleared. Every
 * script built by an earlier test therefore keeps updating in later frames, and the clock carries
 * on from where it stopped.
 */
using System.IO;
using DalbeTia.Destiny2Sparrow;
using EvviLia;
using UnityEngine;
using UnityEngine.AI;
using Xunit;

// One class, so that no two tests run frames at once.
public class Tests
{
    [Fact]
    public void LoadingThePluginRegistersTheSparrowBundleBesideItsDll()
    {
        new GameObject().AddComponent<Destiny2SparrowPlugin>();

        var folder = Path.GetDirectoryName(typeof(Destiny2SparrowPlugin).Assembly.Location);
        // Assert.Contains is used because the static list may already hold registrations from
        // earlier loads. The match needs exactly one bundle, "sparrow", in the folder of the
        // plugin's own DLL.
        Assert.Contains(OtherLoader.OtherLoader.DirectLoads, load => load.Guid == "DalbeTia.Destiny2Sparrow" && load.Bundles.Length == 1 && load.Bundles[0] == Path.Combine(folder, "sparrow"));
        // The expected name must match character for character, trailing space included.
        Assert.Equal("DalbeTia's Destiney2Sparrow ", Destiny2SparrowPlugin.Logger.SourceName);
    }

    static (GameObject vehicle, move_wheels wheels, move_tracks tracks) Vehicle()
    {
        var vehicle = new GameObject();
        var body = vehicle.AddComponent<Rigidbody>();
        var wheels = vehicle.AddComponent<move_wheels>();
        var tracks = vehicle.AddComponent<move_tracks>();
        wheels.root = tracks.root = body;
        wheels.rot = new GameObject();
        tracks.rot = new GameObject();
        tracks.rend = vehicle.AddComponent<Renderer>();
        // One frame first, so that each script's Start has run at zero velocity before a test
        // drives.
        MonoBehaviour.RunFrame();
        return (vehicle, wheels, tracks);
    }

    static void Drive(GameObject vehicle, float x, float z)
    {
        var velocity = new Vector3(x, 0, z);
        vehicle.GetComponent<Rigidbody>().velocity = velocity;
        // The stub has no physics, so the test moves the transform itself by one frame's travel: 2
        // units/s along z moves it 0.04.
        vehicle.transform.position += velocity * Time.deltaTime;
        MonoBehaviour.RunFrame();
    }

    [Fact]
    public void WheelSpinsWhileMovingAlongZ()
    {
        var (vehicle, wheels, _) = Vehicle();
        Drive(vehicle, 0, 2);
        // 500 × 0.02 gives 10 degrees for a single frame, compared to three decimal places.
        Assert.Equal(500 * Time.deltaTime, wheels.rot.transform.rotation.eulerAngles.x, 3);
    }

    [Fact]
    public void WheelSpinsEitherWayAlongZAboveTheThresholdOnly()
    {
        var (vehicle, wheels, _) = Vehicle();
        Drive(vehicle, 0, -2);
        Assert.Equal(500 * Time.deltaTime, wheels.rot.transform.rotation.eulerAngles.x, 3);
        // The angle is 10 after the frame at -2. Neither a slow z speed of 0.05 nor motion along x
        // alone may add to it.
        Drive(vehicle, 0, 0.05f);
        Drive(vehicle, 2, 0);
        Assert.Equal(500 * Time.deltaTime, wheels.rot.transform.rotation.eulerAngles.x, 3);
    }

    [Fact]
    public void TracksScrollAndTiltWhileMovingAlongX()
    {
        var (vehicle, _, tracks) = Vehicle();
        Drive(vehicle, -2, 0);
        // Time.time includes every frame that earlier tests ran, so the expected offset is
        // computed from it rather than written as a number.
        Assert.Equal(Time.time * 0.5f, tracks.rend.material.GetTextureOffset("_MainTex").y);
        Assert.Equal(45, tracks.rot.transform.rotation.eulerAngles.y);
    }

    [Fact]
    public void TracksTiltToTheSideAboveHalfAndScrollAboveATenth()
    {
        var (vehicle, _, tracks) = Vehicle();
        Drive(vehicle, 2, 0);
        Assert.Equal(-45, tracks.rot.transform.rotation.eulerAngles.y);
        // At -0.3 the speed is above a tenth but below a half, so the track scrolls and the -45
        // tilt from the frame at +2 stays.
        Drive(vehicle, -0.3f, 0);
        Assert.Equal(Time.time * 0.5f, tracks.rend.material.GetTextureOffset("_MainTex").y);
        Assert.Equal(-45, tracks.rot.transform.rotation.eulerAngles.y);
        var offset = tracks.rend.material.GetTextureOffset("_MainTex").y;
        // At 0.05, below a tenth, the offset must stay exactly where it was.
        Drive(vehicle, 0.05f, 0);
        Assert.Equal(offset, tracks.rend.material.GetTextureOffset("_MainTex").y);
    }

    static (NavMeshAgent agent, RandomMovement movement) Walker(Vector3 centre)
    {
        var walker = new GameObject();
        var agent = walker.AddComponent<NavMeshAgent>();
        var movement = walker.AddComponent<RandomMovement>();
        movement.centrePoint = new GameObject().transform;
        movement.centrePoint.position = centre;
        movement.range = 3;
        // The 100-frame cap ends the loop if no destination is ever set. The loop stops at the
        // first frame where remainingDistance is nonzero.
        for (int frame = 0; frame < 100 && agent.remainingDistance == 0; frame++)
            MonoBehaviour.RunFrame();
        return (agent, movement);
    }

    [Fact]
    public void AgentIsSentToANavmeshPointWithinRangeOfTheCentre()
    {
        var (agent, _) = Walker(new Vector3(10, 0, 10));
        Assert.Equal(0, agent.destination.y);
        Assert.InRange((agent.destination - new Vector3(10, 0, 10)).magnitude, 0.01f, 3);
    }

    [Fact]
    public void AgentKeepsItsDestinationOnTheWayAndWhenNoPointIsOnTheNavmesh()
    {
        var (agent, movement) = Walker(new Vector3(10, 0, 10));
        var destination = agent.destination;
        // The walker is still away from its destination, so another frame must not pick a new
        // point.
        MonoBehaviour.RunFrame();
        Assert.Equal(destination, agent.destination);

        // Lifting the centre off the ground plane and putting the walker on its destination brings
        // remainingDistance to 0. The test expects the old destination to be kept when no navmesh
        // point is found.
        movement.centrePoint.position = new Vector3(10, 10, 10);
        agent.transform.position = destination;
        for (int frame = 0; frame < 10; frame++)
            MonoBehaviour.RunFrame();
        Assert.Equal(destination, agent.destination);
    }
}
