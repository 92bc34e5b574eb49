using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// One class, so the tests run one after another: they share the stand-in's Input and Time and
/// Tap_Controller's static counters.
/// </summary>
public class GameTests
{
    /// <summary>
    /// A fixed 0.25 s per frame makes frame counts repeatable whatever the real clock does.
    /// </summary>
    static void Frame(Scene scene, bool tap = false)
    {
        MonoBehaviour.RunFrame(scene.objects, 0.25f, tap);
    }

    /// <summary>A new scene after its first frame and the six instruction taps.</summary>
    static Scene AtPanel()
    {
        Scene scene = new Scene();
        Frame(scene);
        for (int tap = 0; tap < 6; tap++)
            Frame(scene, true);
        return scene;
    }

    [Fact]
    public void QuestionBanksAreFilledAndGeneralIsMergedAfterInspectorEntries()
    {
        // The bank gets its own object so the entry set before its first frame can be seen
        // surviving it.
        GameObject go_QuestionBank = new GameObject("go_QuestionBank");
        Eng_QuestionBank bank = go_QuestionBank.AddComponent<Eng_QuestionBank>();
        bank.ENG_General.Add("Set in the inspector");

        MonoBehaviour.RunFrame(new List<GameObject> { go_QuestionBank }, 0f, false);

        Assert.Equal("Set in the inspector", bank.ENG_General[0]);
        // 21 General entries are the one inspector entry plus the 20 the bank adds.
        Assert.Equal(new[] { 21, 44, 40, 29, 32 }, new[] { bank.ENG_General.Count, bank.ENG_Relationships.Count,
            bank.ENG_Parents.Count, bank.ENG_FirstDate.Count, bank.ENG_Married.Count });
    }

    [Fact]
    public void TapsShowFiveInstructionsThenThePanelAndASeventhTapChangesNothing()
    {
        Scene scene = new Scene();
        Tap_Controller controller = scene.controller;
        Frame(scene);
        List<string> subtitles = new List<string>();
        for (int tap = 0; tap < 5; tap++)
        {
            Frame(scene, true);
            subtitles.Add(controller.txt_Subtitle.text);
        }
        Assert.StartsWith("Begin by selecting", subtitles[0]);
        Assert.Equal(5, subtitles.Distinct().Count());
        Assert.True(controller.txt_Proceed.activeSelf);

        Frame(scene, true);
        Assert.Equal(" ", controller.txt_Subtitle.text);
        Assert.False(controller.txt_Proceed.activeSelf);
        Assert.True(controller.relationshipPanel.activeSelf);

        // Capturing the error stream shows that the seventh tap logs nothing.
        StringWriter errors = new StringWriter();
        Console.SetError(errors);
        Frame(scene, true);
        Assert.Equal(" ", controller.txt_Subtitle.text);
        Assert.True(controller.relationshipPanel.activeSelf);
        Assert.Equal("", errors.ToString());
    }

    [Fact]
    public void ARelationshipButtonStartsTheCountdownAndAnUnknownOneLogsAnError()
    {
        Tap_Controller controller = AtPanel().controller;
        StringWriter errors = new StringWriter();
        Console.SetError(errors);
        controller.button_RelationshipSelection("married");
        Assert.False(controller.relationshipPanel.activeSelf);
        Assert.False(controller.titleImage.activeSelf);
        Assert.Equal("married", controller.activeRelationship);
        Assert.Equal("", errors.ToString());

        // A fresh scene is needed because the first one has already left the panel. Errors is
        // still the writer set above, so it holds only this call's error.
        AtPanel().controller.button_RelationshipSelection("enemies");
        Assert.Equal("RelationshipSelection Error", errors.ToString().Trim());
    }

    [Fact]
    public void CountdownShowsTenToZeroIgnoresTapsThenRingsAndGivesPlayerOneTheFirstQuestion()
    {
        Scene scene = AtPanel();
        Tap_Controller controller = scene.controller;
        controller.button_RelationshipSelection("friends");
        StringWriter output = new StringWriter();
        Console.SetOut(output);
        List<string> shown = new List<string>();
        for (int frame = 1; frame < 40; frame++)
        {
            // Frame 20 taps during the countdown; each number still appears once and in order.
            Frame(scene, frame == 20);
            if (shown.LastOrDefault() != controller.txt_Question1.text)
                shown.Add(controller.txt_Question1.text);
        }
        Assert.True(controller.go_Question.activeSelf);
        Assert.Equal(Enumerable.Range(0, 11).Reverse().Select(n => n.ToString()), shown);
        Assert.Equal(20, controller.script_QuestionBank.ENG_General.Count);
        // Nothing is taken from General and no sound plays until the countdown ends.
        Assert.Equal("", output.ToString());

        // The frame after zero rings, slides the question up and takes player one's question out
        // of General, 20 to 19.
        Frame(scene);
        Assert.Equal("sound: ding", output.ToString().Trim());
        Assert.Equal("questionTextSlide_Up", controller.go_Question.GetComponent<Animator>().state);
        Assert.Equal(19, controller.script_QuestionBank.ENG_General.Count);
        Assert.DoesNotContain(controller.txt_Question1.text, controller.script_QuestionBank.ENG_General);
    }

    [Fact]
    public void TurnsAlternateWithoutRepeatsAndATapAfterTheLastShowsTheEndMessage()
    {
        Scene scene = AtPanel();
        Tap_Controller controller = scene.controller;
        // The bank is copied before selection because the questions asked are removed from it.
        List<string> bank = new List<string>(controller.script_QuestionBank.ENG_FirstDate);
        controller.button_RelationshipSelection("firstdate");
        for (int frame = 0; frame < 40; frame++)
            Frame(scene);
        Animator container = controller.go_Question.GetComponent<Animator>();
        HashSet<string> asked = new HashSet<string> { controller.txt_Question1.text };
        // FirstDate holds 29 questions: turn 1 came at the end of the countdown, and even turns go
        // to player two.
        for (int turn = 2; turn <= 29; turn++)
        {
            Frame(scene, true);
            bool playerTwo = turn % 2 == 0;
            Assert.Equal(playerTwo ? "questionTextSlide_Down" : "questionTextSlide_Up", container.state);
            // HashSet.Add returns false on a repeat, so this fails if any question is asked twice.
            Assert.True(asked.Add((playerTwo ? controller.txt_Question2 : controller.txt_Question1).text));
        }
        Assert.True(controller.txt_Question2.gameObject.activeSelf);
        Assert.Subset(new HashSet<string>(bank), asked);

        // One tap past the 29th question puts the end message on both players' texts.
        Frame(scene, true);
        Assert.Equal("You've answered all 29 questions!", controller.txt_Question1.text);
        Assert.Equal("You've answered all 29 questions!", controller.txt_Question2.text);
    }

    [Fact]
    public void IdleStatesPlayTheClipsNamedInTheScene()
    {
        Scene scene = new Scene();
        Frame(scene);
        Animator container = scene.controller.go_Question.GetComponent<Animator>();

        scene.controller.script_AnimationManager.IdleOnUpPosition();
        Assert.Equal("questionTextIdle_Up", container.state);
        scene.controller.script_AnimationManager.IdleOnDownPosition();
        Assert.Equal("questionTextIdle_Down", container.state);
    }
}
