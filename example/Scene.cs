/*
 * Builds a one-ball scene and drives a Controller through it by reflection, as the engine's
 * message loop would. The constructor wires the objects Controller is given, fixes each frame at
 * 0.1 seconds and sends Start once. Each Frame then turns its words into input, sends the
 * collisions they name and then Update, and reports the state as text.
 */
using System.Reflection;
using UnityEngine;

// The engine's part: loads the scene that Controller expects and runs its frames.
public class Scene
{
    readonly Controller ball = new GameObject().AddComponent<Controller>();
    /// <summary>
    /// The names given here become tags, and FindGameObjectWithTag returns the newest object with a
    /// given tag.
    /// </summary>
    readonly GameObject ground = new("_ground"), barrier = new();
    readonly Collider basket = new GameObject("_basket").AddComponent<Collider>();
    readonly ParticleSystem cloud = Particles("_cloud");

    public Scene()
    {
        ball.gameObject.AddComponent<Rigidbody>();
        ball.cloudParticle = cloud.gameObject;
        ball.basket = basket.gameObject;
        ball.basketObstacle = barrier;
        ball.confetti_1 = Particles();
        ball.confetti_2 = Particles();
        ball.confetti_3 = Particles();
        Time.deltaTime = 0.1f;
        Send("Start");
    }

    static ParticleSystem Particles(string tag = "Untagged") => new GameObject(tag).AddComponent<ParticleSystem>();

    // found by name, as the engine does
    void Send(string name, params object[] args) =>
        typeof(Controller).GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(ball, args);

    // runs one frame and returns the status
    public string Frame(string words)
    {
        var w = words.Split();
        // The first word checked wins, so "up down" gives 1 and "left right" also gives 1.
        Input.axes["Vertical"] = w.Contains("up") ? 1 : w.Contains("down") ? -1 : 0;
        Input.axes["Horizontal"] = w.Contains("right") ? 1 : w.Contains("left") ? -1 : 0;
        // This is reset on every frame, so a space counts as pressed only in the frame that names
        // it.
        Input.keyDown = w.Contains("space") ? KeyCode.Space : null;
        // messages come before Update
        if (w.Contains("ground"))
            Send("OnCollisionEnter", new Collision { gameObject = ground });
        if (w.Contains("barrier"))
            Send("OnCollisionEnter", new Collision { gameObject = barrier });
        if (w.Contains("basket"))
            Send("OnTriggerEnter", basket);
        Send("Update");
        return $"ball at {ball.transform.position} moving {ball.GetComponent<Rigidbody>().velocity}, cloud at {cloud.transform.position} {cloud.isPlaying}, "
            + $"barrier {barrier.activeSelf}, confetti {ball.confetti_1.isPlaying && ball.confetti_2.isPlaying && ball.confetti_3.isPlaying}";
    }

    static void Main(string[] args)
    {
        // One scene serves all arguments, so each frame starts where the last one left off.
        var scene = new Scene();
        foreach (var words in args)
            Console.WriteLine($"{words}: {scene.Frame(words)}");
    }
}
