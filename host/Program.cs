// The start: does what Unity's scene file and player would. Scene builds the objects and fills
// the inspector fields; Main runs the frames in real time, turns typed lines into taps and button
// clicks, and prints what each frame changes on screen.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Threading;
using UnityEngine;
using UnityEngine.UI;

/// <summary>The scene's objects and their inspector wiring.</summary>
public class Scene
{
    public readonly List<GameObject> objects = new List<GameObject>();
    public readonly Tap_Controller controller;

    public Scene()
    {
        // Objects are created active or hidden here; txt_Question2, go_Question, txt_Proceed and
        // relationshipPanel start hidden.
        GameObject tapController = Add("Tap_Controller", true);
        controller = tapController.AddComponent<Tap_Controller>();
        // The AudioSource sits on the controller's own object, beside Tap_Controller.
        tapController.AddComponent<AudioSource>();
        controller.soundDing = new AudioClip { name = "ding" };
        controller.txt_Subtitle = Add("txt_Subtitle", true).AddComponent<Text>();
        controller.txt_Question1 = Add("txt_Question1", true).AddComponent<Text>();
        controller.txt_Question2 = Add("txt_Question2", false).AddComponent<Text>();
        controller.go_Question = Add("go_Question", false);
        controller.go_Question.AddComponent<Animator>();
        controller.txt_Proceed = Add("txt_Proceed", false);
        controller.relationshipPanel = Add("relationshipPanel", false);
        controller.titleImage = Add("titleImage", true);
        controller.go_QuestionBank = Add("go_QuestionBank", true);
        controller.go_QuestionBank.AddComponent<Eng_QuestionBank>();
        controller.go_animationManger = Add("go_animationManger", true);

        AnimationManager animationManager = controller.go_animationManger.AddComponent<AnimationManager>();
        animationManager.questionContainer = controller.go_Question;
        animationManager.p2Question = controller.txt_Question2.gameObject;
        // The idle states take these clip names; IdleStatesPlayTheClipsNamedInTheScene checks for
        // exactly them.
        animationManager.anim_idleUp = new AnimationClip { name = "questionTextIdle_Up" };
        animationManager.anim_idleDown = new AnimationClip { name = "questionTextIdle_Down" };
    }

    GameObject Add(string name, bool active)
    {
        GameObject gameObject = new GameObject(name);
        gameObject.SetActive(active);
        objects.Add(gameObject);
        return gameObject;
    }
}

public static class Program
{
    public static void Main()
    {
        Console.WriteLine("Press Enter to tap. When the relationship panel shows, type friends, dating, parents, firstdate or married. Ctrl-D ends.");

        // The constructor only wires the scene; the first RunFrame below is what starts the
        // components.
        Scene scene = new Scene();
        // Snapshot before the first frame, so the loop prints only what each frame changes.
        Dictionary<string, string> screen = Screen(scene);
        BlockingCollection<string> lines = new BlockingCollection<string>();
        // ReadLine blocks, so reading runs on its own thread and frames keep running while nothing
        // is typed. As a background thread it does not keep the process alive.
        new Thread(() =>
        {
            string line;
            while ((line = Console.ReadLine()) != null)
                lines.Add(line);
            // Ctrl-D makes ReadLine return null; completing the queue lets the frame loop end once
            // it is drained.
            lines.CompleteAdding();
        }) { IsBackground = true }.Start();

        Stopwatch clock = Stopwatch.StartNew();
        double lastFrame = 0;
        while (!lines.IsCompleted)
        {
            // TryTake does not wait, so on most frames line and word stay null and the frame runs
            // with no tap.
            lines.TryTake(out string line);
            string word = line?.Trim();
            // A word is passed to the controller only while the relationship panel is shown; at
            // other times it is dropped and is not a tap.
            if (!string.IsNullOrEmpty(word) && scene.controller.relationshipPanel.activeSelf)
                scene.controller.button_RelationshipSelection(word);

            double now = clock.Elapsed.TotalSeconds;
            // Only a blank line counts as a tap; null (nothing typed) and any word do not. The
            // delta is the real time since the last frame, about 0.016 s plus the frame's own
            // work.
            MonoBehaviour.RunFrame(scene.objects, (float)(now - lastFrame), word == "");
            lastFrame = now;

            Dictionary<string, string> shown = Screen(scene);
            // Indexing screen by each key of shown relies on both snapshots coming from the same
            // objects and components, so they share one set of keys.
            foreach (KeyValuePair<string, string> part in shown)
                if (screen[part.Key] != part.Value)
                    Console.WriteLine(part.Value);
            screen = shown;
            Thread.Sleep(16);
        }
    }

    /// <summary>What the screen shows, one line a part, keyed by the part.</summary>
    static Dictionary<string, string> Screen(Scene scene)
    {
        Dictionary<string, string> screen = new Dictionary<string, string>();
        foreach (GameObject gameObject in scene.objects)
        {
            // Object names are the keys, so each name added in Scene must be unique.
            screen[gameObject.name] = gameObject.name + (gameObject.activeSelf ? " shown" : " hidden");
            Text text = gameObject.GetComponent<Text>();
            if (text != null)
                screen[gameObject.name + ".text"] = gameObject.name + ": " + text.text;
            Animator animator = gameObject.GetComponent<Animator>();
            if (animator != null)
                screen[gameObject.name + ".state"] = gameObject.name + " plays " + animator.state;
        }
        return screen;
    }
}
