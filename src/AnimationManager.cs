/*
 * Drives the question container's Animator: Start caches it from questionContainer, and the other
 * methods play named states, either from assigned clips' names or from fixed strings.
 * Tap_Controller.NextQuestion calls the slide methods on alternating turns.
 */
using UnityEngine;

public class AnimationManager : MonoBehaviour
{

    void Start()
    {
        questionContainerAnimator = questionContainer.GetComponent<Animator>();
    }

    public void IdleOnUpPosition()
    {
        questionContainerAnimator.Play(anim_idleUp.name);
    }

    public void IdleOnDownPosition()
    {
        questionContainerAnimator.Play(anim_idleDown.name);
    }

    public void SlideQuestionContainerUp()
    {
        questionContainerAnimator.Play("questionTextSlide_Up");
    }

    public void SlideQuestionContainerDown()
    {
        // The second player's question object is shown before the down slide plays.
        p2Question.SetActive(true);
        questionContainerAnimator.Play("questionTextSlide_Down");
    }

    public GameObject questionContainer;
    public GameObject p2Question;
    public Animator questionContainerAnimator;
    public AnimationClip anim_idleDown;
    public AnimationClip anim_idleUp;
    public AnimationClip anim_moveUp;
    public AnimationClip anim_moveDown;
}
