/*
 * Runs a two-player question game: taps step through instruction text, a relationship button then
 * starts a ten-second countdown, and after the bell each tap shows a random question to the other
 * player. Update routes taps by instructionStage and bool_questionsActive. ShowInstructions
 * advances the stages, and button_RelationshipSelection picks the bank and how many questions may
 * be drawn. NextQuestion alternates turns, draws and removes a question from Eng_QuestionBank, and
 * slides the container through AnimationManager. The question count caps draws so the chosen list
 * is never indexed once empty.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using System;

public class Tap_Controller : MonoBehaviour
{
    /// <summary>
    /// Static, so these counters are shared by every Tap_Controller and reset only in Start;
    /// instructionStage runs 0 to 6, with 6 meaning the instructions are done.
    /// </summary>
    [HideInInspector]
    public static int instructionStage, questionCount;

    public Text txt_Subtitle, txt_Question1, txt_Question2;
    public GameObject go_Question;
    /// <summary>
    /// countdownMax is the remaining countdown in seconds, set to 10 in Start and again after each
    /// countdown ends.
    /// </summary>
    private float countdownMax, countdownMaxDisplay, compareTime, currentTime;
    public GameObject txt_Proceed, relationshipPanel, whiteGradientTop, whiteGradientBottom, go_QuestionBank, go_animationManger, titleImage;
    public Eng_QuestionBank script_QuestionBank;
    public AnimationManager script_AnimationManager;

    public string activeRelationship;
    private bool countdownStart = false, bool_questionsActive = false;
    private bool moveUpAnimSeal, moveDownAnimSeal = false;
    int randNum;
    AudioSource thisAudio;
    public AudioClip soundDing;

    /// <summary>
    /// Holds 1 or 2; NextQuestion flips it before choosing which text and slide to use.
    /// </summary>
    int playerTurn;
    /// <summary>
    /// Size of the chosen bank at the moment the relationship was picked; caps how many questions
    /// one game shows.
    /// </summary>
    int sectionQuestionCount;       

    List<int> questionGraveyard;

    void Start()
    {
        // Starts at 1 because the question drawn when the countdown ends is the first one counted.
        questionCount       = 1;
        playerTurn          = 1;

        script_QuestionBank = go_QuestionBank.GetComponent<Eng_QuestionBank>();
        script_AnimationManager = go_animationManger.GetComponent<AnimationManager>();
        countdownMax        = 10f;
        instructionStage    = 0;

        thisAudio           = GetComponent<AudioSource>();

        questionGraveyard   = new List<int>();
    }

    // Update is called once per frame
    void Update()
    {
        // Taps go to the instructions until stage 6; only after that, and after the countdown has
        // finished, do taps draw questions.
        if (Input.GetButtonDown("Fire1") && instructionStage < 6)
            ShowInstructions();
        
        else if (Input.GetButtonDown("Fire1") && bool_questionsActive == true)
        {
            // Example with a 20-question bank: the countdown draws the first with questionCount 1,
            // then taps draw while it is 1 to 19, raising it to 20. Those 20 draws empty the list,
            // and the next tap shows the finished message instead, so Random.Range never runs on
            // an empty list.
            if (questionCount < sectionQuestionCount)
            {
                NextQuestion();
                questionCount++;
            }

            else
            {
                // Both texts are set so the message appears whichever half was last in use.
                txt_Question1.text = "You've answered all " + questionCount + " questions!";
                txt_Question2.text = "You've answered all " + questionCount + " questions!";
            }
        }

        // Runs only while countdownStart is set; it blanks the subtitle and shows the question
        // object on every frame it runs.
        if (countdownStart == true && countdownMax >= 0)
        {
            txt_Subtitle.text = " ";
            go_Question.SetActive(true);

            countdownMax -= Time.deltaTime;
            // Mathf.Round sends exact halves to the even number; e.g. 9.4 seconds shows 9 and 9.6
            // shows 10.
            countdownMaxDisplay = Mathf.Round(countdownMax);

            txt_Question1.text = countdownMaxDisplay.ToString();

            // At zero, playerTurn is set to 2 so NextQuestion flips it to 1 and the first question
            // goes to txt_Question1 with the upward slide; the countdown is then stopped and
            // reset, and taps start drawing questions.
            if (countdownMax <= 0)
            {
                thisAudio.PlayOneShot(soundDing);
                playerTurn = 2;
                NextQuestion();
                countdownStart = false;
                countdownMax = 10f;
                bool_questionsActive = true;
            }
        }
    }

    void ShowInstructions()
    {
        // Each tap shows one stage's text and moves to the next; stage 5 hides the proceed prompt
        // and opens the relationship panel, and reaching 6 stops Update from calling here again.
        switch (instructionStage)
        {
            case 0:
                txt_Subtitle.text = "Begin by selecting a friend, family member, spouse, or first date to play with.";
                txt_Proceed.SetActive(true);
                instructionStage = 1;
                break;

            case 1:
                txt_Subtitle.text = "Sit across from them and lay your device between you both.";
                instructionStage = 2;
                break;

            case 2:
                txt_Subtitle.text = "After selecting your relationship, a 10-second timer will begin counting down. Lock eyes with your partner until you hear the bell.";
                instructionStage = 3;
                break;

            case 3:
                txt_Subtitle.text = "Ask the first question to your partner. Tap the screen when the question is answered and your partner will ask you the next question.";
                instructionStage = 4;
                break;

            case 4:
                txt_Subtitle.text = "For best results, play in a quiet area where you can be alone and free from distractions.";
                instructionStage = 5;
                break;

            case 5:
                txt_Subtitle.text = " ";
                txt_Proceed.SetActive(false);
                relationshipPanel.SetActive(true);
                instructionStage = 6;
                break;

            // Any stage outside 0 to 5 logs an error and changes nothing.
            default:
                Debug.LogError("Instructional switch error.");
                break;
        }
    }

    /// <summary>
    /// Hides the panel and title and starts the countdown whatever the argument is. An unknown
    /// string logs an error but leaves activeRelationship and sectionQuestionCount as they were, so
    /// NextQuestion then hits its error branch if none was set before.
    /// </summary>
    public void button_RelationshipSelection(string selection)
    {
        relationshipPanel.SetActive(false);
        countdownStart = true;
        titleImage.SetActive(false);

        if (selection == "friends")
        {
            activeRelationship = "friends";
            // The count is read when this is called; once the bank's Start has run, the dating and
            // parents counts include the merged general questions.
            sectionQuestionCount = script_QuestionBank.ENG_General.Count;
        }

        else if (selection == "dating")
        {
            activeRelationship = "dating";
            sectionQuestionCount = script_QuestionBank.ENG_Relationships.Count;
        }

        else if (selection == "parents")
        {
            activeRelationship = "parents";
            sectionQuestionCount = script_QuestionBank.ENG_Parents.Count;
        }

        else if (selection == "firstdate")
        {
            activeRelationship = "firstdate";
            sectionQuestionCount = script_QuestionBank.ENG_FirstDate.Count;
        }

        else if (selection == "married")
        {
            activeRelationship = "married";
            sectionQuestionCount = script_QuestionBank.ENG_Married.Count;
        }

        else
            Debug.LogError("RelationshipSelection Error");
    }

    public void NextQuestion()
    {
        // The turn flips first, so each call shows its question to the player who did not get the
        // previous one.
        if (playerTurn == 2)
            playerTurn = 1;

        else
            playerTurn = 2;

        switch (activeRelationship)
        {
            case "friends":
                // Random.Range with int arguments excludes the upper bound, giving an index from 0
                // to Count minus 1; the entry is removed after being shown, so it cannot come up
                // again in this game.
                randNum = UnityEngine.Random.Range(0, script_QuestionBank.ENG_General.Count);

                if (playerTurn == 1)
                {
                    script_AnimationManager.SlideQuestionContainerUp();
                    txt_Question1.text = script_QuestionBank.ENG_General[randNum];
                }
                    
                else if (playerTurn == 2)
                {
                    // The down slide also activates p2Question inside AnimationManager.
                    script_AnimationManager.SlideQuestionContainerDown();
                    txt_Question2.text = script_QuestionBank.ENG_General[randNum];
                }
                
                script_QuestionBank.ENG_General.RemoveAt(randNum);
                break;

            case "dating":
                randNum = UnityEngine.Random.Range(0, script_QuestionBank.ENG_Relationships.Count);

                if (playerTurn == 1)
                {
                    script_AnimationManager.SlideQuestionContainerUp();
                    txt_Question1.text = script_QuestionBank.ENG_Relationships[randNum];
                }
                    
                else if (playerTurn == 2)
                {
                    script_AnimationManager.SlideQuestionContainerDown();
                    txt_Question2.text = script_QuestionBank.ENG_Relationships[randNum];
                }
                
                script_QuestionBank.ENG_Relationships.RemoveAt(randNum);
                break;

            case "parents":
                randNum = UnityEngine.Random.Range(0, script_QuestionBank.ENG_Parents.Count);

                if (playerTurn == 1)
                {
                    script_AnimationManager.SlideQuestionContainerUp();
                    txt_Question1.text = script_QuestionBank.ENG_Parents[randNum];
                }
                    
                else if (playerTurn == 2)
                {
                    script_AnimationManager.SlideQuestionContainerDown();
                    txt_Question2.text = script_QuestionBank.ENG_Parents[randNum];
                }
                
                script_QuestionBank.ENG_Parents.RemoveAt(randNum);
                break;

            case "firstdate":
                randNum = UnityEngine.Random.Range(0, script_QuestionBank.ENG_FirstDate.Count);

                if (playerTurn == 1)
                {
                    script_AnimationManager.SlideQuestionContainerUp();
                    txt_Question1.text = script_QuestionBank.ENG_FirstDate[randNum];
                }
                    
                else if (playerTurn == 2)
                {
                    script_AnimationManager.SlideQuestionContainerDown();
                    txt_Question2.text = script_QuestionBank.ENG_FirstDate[randNum];
                }
                
                script_QuestionBank.ENG_FirstDate.RemoveAt(randNum);
                break;

            case "married":
                randNum = UnityEngine.Random.Range(0, script_QuestionBank.ENG_Married.Count);

                if (playerTurn == 1)
                {
                    script_AnimationManager.SlideQuestionContainerUp();
                    txt_Question1.text = script_QuestionBank.ENG_Married[randNum];
                }

                else if (playerTurn == 2)
                {
                    script_AnimationManager.SlideQuestionContainerDown();
                    txt_Question2.text = script_QuestionBank.ENG_Married[randNum];
                }
                
                script_QuestionBank.ENG_Married.RemoveAt(randNum);
                break;

            // With no valid activeRelationship nothing is drawn, yet the turn has already flipped
            // and the colors below are still set.
            default:
                Debug.LogError("Trouble finding current activeRelationship.");
                break;
        }

        // Both text colors are reassigned on every call, after the switch, whichever branch ran.
        txt_Question1.color = new Color(0.603921568627451f, 0.905882352941176f, 0.874509803921569f);
        txt_Question2.color = new Color(0.827450980392157f, 0.635294117647059f, 0.921568627450980f);
    }
}
