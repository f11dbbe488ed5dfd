/*
 * Plays the game from text actions. The constructor resets Engine, registers the scenes, loads
 * build index 0 and runs one frame. Do turns each action into calls on the scene's objects and
 * then usually runs one Frame. Frame follows whichever car GameController holds as playerObj and
 * moves it along the track's yolMesafe waypoints before Engine.Frame sends the scripts' messages.
 * Frame, Drive and the drive, turn and fall actions share car, next, speed and slide, and a newly
 * seen car resets them.
 */
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Does Unity's part for the game: builds the scenes, runs the frames and carries out the player's
/// actions, one a line (see README.md).
/// </summary>
public class Game
{
    /// <summary>
    /// The car being driven, as last read from GameController.playerObj; null until a track has
    /// spawned one.
    /// </summary>
    GameObject car;
    /// <summary>
    /// Index into yolMesafe of the waypoint the car heads for; it starts at 1 because the car
    /// prefabs stand on waypoint 0.
    /// </summary>
    int next;
    float speed, slide;

    /// <summary>Starts the game on the first menu and runs its first frame.</summary>
    public Game()
    {
        Engine.Reset();
        Scenes.Register();
        Engine.LoadScene(0);
        Frame();
    }

    /// <summary>One frame: the player's car moves on, then the engine runs the scripts.</summary>
    public void Frame()
    {
        var controller = Find<GameController>();
        if (controller != null && controller.playerObj != car)
        {
            car = controller.playerObj;
            next = 1;
            speed = slide = 0;
        }
        if (car != null && controller != null) Drive(controller.yolMesafe);
        Engine.Frame();
    }

    void Drive(Transform[] waypoints)
    {
        var body = car.transform;
        if (speed > 0)
        {
            var to = waypoints[next].position - body.position;
            // Distance for this frame: speed 30 at 1/30 s and timeScale 1 gives 1 unit, and
            // timeScale 0 gives none.
            float step = speed * Engine.FrameSeconds * Time.timeScale;
            if (to.magnitude <= step)
            {
                body.position = waypoints[next].position;
                // Within reach, the car lands on the waypoint and aims at the next, wrapping
                // round: with 15 waypoints, 14 is followed by 0.
                next = (next + 1) % waypoints.Length;
            }
            else body.position = body.position + to.normalized * step;
            body.rotation = Quaternion.LookRotation(waypoints[next].position - body.position);
        }
        // Set every frame, even when speed is 0, so slide alone still moves the car sideways.
        car.GetComponent<Rigidbody>().velocity = body.forward * speed + body.right * slide;
    }

    /// <summary>
    /// Searches every object in Engine.Objects, shown or not, in creation order; null when none has
    /// a T.
    /// </summary>
    public static T Find<T>() where T : Component =>
        Engine.Objects.Select(o => o.GetComponent<T>()).FirstOrDefault(c => c != null);

    /// <summary>Carries out one action; returns false once the game has quit.</summary>
    public bool Do(string line, TextWriter output)
    {
        line = line.Trim();
        // Blank lines and # comments run no frame.
        if (line.Length == 0 || line.StartsWith("#")) return !Engine.QuitRequested;
        var words = line.Split(' ', 2);
        string rest = words.Length > 1 ? words[1].Trim() : "";
        switch (words[0])
        {
            case "show": Show(output); return true;
            case "wait":
                // Seconds become whole frames: 1 gives 30 frames and 0.01 rounds to none; the loop
                // stops early on quit.
                for (int i = (int)Math.Round(float.Parse(rest, CultureInfo.InvariantCulture) / Engine.FrameSeconds); i > 0 && !Engine.QuitRequested; i--) Frame();
                return !Engine.QuitRequested;
            case "tap": Tap(rest, output); break;
            case "type":
                var field = Engine.Objects.Where(o => o.activeInHierarchy).Select(o => o.GetComponent<InputField>()).FirstOrDefault(f => f != null);
                if (field != null) field.text = rest;
                else output.WriteLine("no input field is shown");
                break;
            case "key": Engine.PressKey(Enum.Parse<KeyCode>(rest, true)); break;
            case "hold":
            case "release":
                var control = GameObject.Find(rest);
                if (control == null) { output.WriteLine("no " + rest + " is shown"); break; }
                var touch = new PointerEventData();
                if (words[0] == "hold") foreach (var h in control.GetComponents<IPointerDownHandler>()) h.OnPointerDown(touch);
                else foreach (var h in control.GetComponents<IPointerUpHandler>()) h.OnPointerUp(touch);
                break;
            case "drive":
                if (car == null) { output.WriteLine("no car to drive"); break; }
                // Needs at least two numbers, speed then slide: drive 20 -3 moves forward at 20
                // and sideways at -3.
                var figures = rest.Split(' ', StringSplitOptions.RemoveEmptyEntries).Select(f => float.Parse(f, CultureInfo.InvariantCulture)).ToArray();
                speed = figures[0];
                slide = figures[1];
                break;
            case "turn":
                if (car == null) { output.WriteLine("no car to turn"); break; }
                car.transform.rotation = Quaternion.LookRotation(car.transform.position - Find<GameController>().yolMesafe[next].position);
                speed = slide = 0;
                break;
            case "fall":
                if (car == null) { output.WriteLine("no car to drop"); break; }
                // Moves the car onto the object tagged dusme, the fall zone that Scenes builds
                // under each track.
                car.transform.position = Engine.Objects.First(o => o.tag == "dusme").transform.position;
                speed = slide = 0;
                break;
            default: output.WriteLine("unknown action: " + line); return true;
        }
        // Each action that reaches here takes one frame; show and unknown actions take none.
        Frame();
        return !Engine.QuitRequested;
    }

    /// <summary>Calls the handler as the button bound to it would, with the argument that the button passes.</summary>
    static void Tap(string action, TextWriter output)
    {
        var parts = action.Split(' ', 2);
        // The first word must be Type.Method: the type is looked up by that name in
        // GameController's assembly, and its first component in Engine.Objects is the target.
        var name = parts[0].Split('.');
        var script = name.Length == 2 ? typeof(GameController).Assembly.GetType(name[0]) : null;
        var target = script == null ? null : Engine.Objects.Select(o => o.GetComponent(script)).FirstOrDefault(c => c != null);
        var method = script?.GetMethod(name[1]);
        if (target == null || method == null) { output.WriteLine("nothing to tap for " + parts[0]); return; }
        var parameters = method.GetParameters();
        // The handler's first parameter decides the argument: an int is parsed from the rest,
        // which must then be present; any other type gets the rest as a string, or an empty one.
        object[] args = parameters.Length == 0 ? null
            : new[] { parameters[0].ParameterType == typeof(int) ? int.Parse(parts[1]) : (object)(parts.Length > 1 ? parts[1] : "") };
        // A handler's exception is printed, and play goes on.
        try { method.Invoke(target, args); }
        catch (System.Reflection.TargetInvocationException e) { Console.Error.WriteLine(e.InnerException); }
    }

    /// <summary>The scene's name and every shown text.</summary>
    public static void Show(TextWriter output)
    {
        output.WriteLine("scene: " + Engine.SceneName);
        // Only enabled Text on shown objects, in creation order.
        foreach (var o in Engine.Objects.Where(o => o.activeInHierarchy))
        {
            var text = o.GetComponent<Text>();
            if (text != null && text.enabled) output.WriteLine(o.name + ": " + text.text);
        }
    }
}
