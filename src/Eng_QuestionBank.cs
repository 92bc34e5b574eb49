/*
 * Fills public string lists with the built-in English questions, one list per relationship type,
 * and then copies the general questions into two of them. Start runs each filler once and merges
 * last, so the merge sees the finished general list. Tap_Controller reads a list's Count when a
 * relationship is picked, then draws and removes entries at random. These lists therefore shrink
 * during play and are not refilled here. Every filler appends to what a list already holds, so
 * entries set in the inspector stay in front of the added ones.
 */
using System.Collections.Generic;
using UnityEngine;

public class Eng_QuestionBank : MonoBehaviour {

    /// <summary>
    /// ENG_General backs the "friends" choice in Tap_Controller and is the source copied by
    /// MergeQuestionBanks; drawing from it later does not affect the copies already made.
    /// </summary>
    public List<string> ENG_General;
    /// <summary>
    /// ENG_Relationships backs the "dating" choice; after Start it holds its own 23 added questions
    /// followed by the 20 general ones, 43 in all when it starts empty.
    /// </summary>
    public List<string> ENG_Relationships;
    /// <summary>
    /// ENG_Parents backs the "parents" choice; after Start it holds 19 added questions plus the 20
    /// general ones, 39 in all when it starts empty.
    /// </summary>
    public List<string> ENG_Parents;
    /// <summary>
    /// ENG_FirstDate backs "firstdate" and gets nothing from the merge.
    /// </summary>
    public List<string> ENG_FirstDate;
    /// <summary>
    /// ENG_Married backs "married"; some of its strings match general ones, but they are separate
    /// entries, so drawing one here leaves the general list unchanged.
    /// </summary>
    public List<string> ENG_Married;
    public List<string> ENG_Exes;

    //Initialize resources for default bank
    void Start() {
        // The fillers could run in any order among themselves, but all must finish before
        // MergeQuestionBanks, which copies whatever ENG_General holds at that moment.
        InitializeEnglish_GeneralQuestions();
        InitializeEnglish_RelationshipQuestions();
        InitializeEnglish_ParentsQuestions();
        InitializeEnglish_FirstDateQuestions();
        InitializeEnglish_MarriedQuestions();

        // Running the merge a second time would append the general questions again, giving both
        // target lists a second copy; Start is its only caller here.
        MergeQuestionBanks();
    }

    //Add many pre-created questions to default bank
    void InitializeEnglish_GeneralQuestions()
    {
        // Twenty questions; each Add appends to the end, so list order follows this order, though
        // play picks at random.
        ENG_General.Add("What is your favourite thing about our relationship?");
        ENG_General.Add("What is something I've experienced that you wish I didn't?");
        ENG_General.Add("How would you describe me to others?");
        ENG_General.Add("What is your favourite thing about me?");
        ENG_General.Add("What role have I played in assisting you to become the person you are today?");
        ENG_General.Add("What do you see in me that you wish I would see in myself?");
        ENG_General.Add("What is your biggest fear in life?");
        ENG_General.Add("If I had to teach a class about something, what would I teach?");
        ENG_General.Add("What is your earliest memory of us?");
        ENG_General.Add("Which of your parents are you most like? Why?");
        ENG_General.Add("What is your biggest regret in life?");
        ENG_General.Add("Aside from family, who was your biggest role model while growing up?");
        ENG_General.Add("Is there something you've always wanted to ask me, but haven't?");
        ENG_General.Add("What accomplishment of yours are you most proud of?");
        ENG_General.Add("When you were a kid, do you feel like you fit in?");
        ENG_General.Add("What would you want to know about your future if you were given one question to ask?");
        ENG_General.Add("How did your siblings shape who you are?");
        ENG_General.Add("If you gave a lump sum of money to a charity, which type of organization would it be? Why?");
        ENG_General.Add("When was the last time you cried?");
        ENG_General.Add("When you die, what do you hope people will remember about you?");
    }

    //Add many pre-created questions to default bank
    void InitializeEnglish_RelationshipQuestions()
    {
        // Twenty-three relationship questions; the merge appends the general ones after these, so
        // on an empty start indices 23 onward hold copies of ENG_General.
        ENG_Relationships.Add("What scares you about being in a relationship?");
        ENG_Relationships.Add("What have you learned about me that surprised you?");
        ENG_Relationships.Add("What is one thing you are working on within yourself to better the relationship between us?");
        ENG_Relationships.Add("Describe how you felt in the first few days/weeks of meeting me.");
        ENG_Relationships.Add("What was the first thing you noticed about me?");
        ENG_Relationships.Add("When do you feel closest to me?");
        ENG_Relationships.Add("Which one of us is more emotional?");
        ENG_Relationships.Add("Who 'wears the pants' in the relationship?");
        ENG_Relationships.Add("Am I the best sex you've ever had?");
        ENG_Relationships.Add("If you could change one thing about me, what would it be?");
        ENG_Relationships.Add("What is my best physical feature?");
        ENG_Relationships.Add("When did you know that you loved me?");
        ENG_Relationships.Add("What did your parents directly or indirectly teach you about marriage/relationships?");
        ENG_Relationships.Add("What is different about us when compared to your past relationships?");
        ENG_Relationships.Add("What was your favourite date night of ours?");
        ENG_Relationships.Add("What do I do that irritates/frustrates you?");
        ENG_Relationships.Add("In what ways do we love differently?");
        ENG_Relationships.Add("What do you remember about our first kiss?");
        ENG_Relationships.Add("Who said 'I love you.' first? How did that pan out?");
        ENG_Relationships.Add("Did you consider saying no when I first asked you out?");
        ENG_Relationships.Add("How do you feel about having children? Do you see us having kids of our own?");
        ENG_Relationships.Add("Do we have enough sex?");
        ENG_Relationships.Add("How are we most alike? How are we different?");
    }

    //Add many pre-created questions to default bank
    void InitializeEnglish_ParentsQuestions()
    {
        // Nineteen questions; many use forms like "you/I" and "child/parent" so either player can
        // ask them.
        ENG_Parents.Add("Tell me the story about my birth. (Or tell the story about the birth of your child.)");
        ENG_Parents.Add("Did you/I become the parent you/I wanted to be?");
        ENG_Parents.Add("Tell me about when you found out you were going to have me.");
        ENG_Parents.Add("Do you think I am ready to be a parent? Why or why not?");
        ENG_Parents.Add("Was there a time when you disliked being a parent.");
        ENG_Parents.Add("How did you choose my name?");
        ENG_Parents.Add("What is the hardest part about me growing up?");
        // The same text appears in ENG_Relationships; each list keeps its own copy, so drawing it
        // in one game leaves the other bank intact.
        ENG_Parents.Add("When do you feel closest to me?");
        ENG_Parents.Add("When was the last time I let you down? How did it effect you?");
        ENG_Parents.Add("What is one sacrifice you've made that you feel I haven't acknowledged?");
        ENG_Parents.Add("What is something I did as a child/parent that you didn't understand, but can now understand better now that we are older?");
        ENG_Parents.Add("What do I do that makes you laugh?");
        ENG_Parents.Add("As a parent/son/daughter, what scares you the most?");
        ENG_Parents.Add("Name the time you were most proud of me.");
        ENG_Parents.Add("Do you believe there was a turning point in our relationship? What was it, and how did it affect us?");
        ENG_Parents.Add("What is something we experienced together that you wish we hadn't?");
        ENG_Parents.Add("Name one thing you instilled in me that you believe I thrived with and took one step further than you.");
        ENG_Parents.Add("How are we most alike? How are we different?");
        ENG_Parents.Add("Have I ever not been around when you needed me?");
    }

    //Add many pre-created questions to default bank
    void InitializeEnglish_FirstDateQuestions()
    {
        // Twenty-nine questions for a first meeting, left out of the merge so this bank never
        // gains the general questions.
        ENG_FirstDate.Add("What toppings belong on the 'perfect' pizza?");
        ENG_FirstDate.Add("What is the most thoughtful gift you've ever given?");
        ENG_FirstDate.Add("Do you have any embarassing nick names?");
        ENG_FirstDate.Add("What do your parents do for a living?");
        ENG_FirstDate.Add("What is your biggest turn off in a potential partner?");
        ENG_FirstDate.Add("What are three things on the top of your bucket list?");
        ENG_FirstDate.Add("Do you believe in aliens?");
        ENG_FirstDate.Add("Have you ever been out of the country? Where was your favourite place to visit?");
        ENG_FirstDate.Add("What's your most ideal vacation?");
        ENG_FirstDate.Add("What's the most spontaneous thing you've ever done?");
        ENG_FirstDate.Add("What was your favourite subject in school?");
        ENG_FirstDate.Add("If you could travel back to any point in time, where would you go?");
        ENG_FirstDate.Add("What do you feel people take for granted the most?");
        ENG_FirstDate.Add("What is your biggest pet peeve?");
        ENG_FirstDate.Add("What skill or talent do you wish you had, or could do better?");
        ENG_FirstDate.Add("What were you like as a child?");
        ENG_FirstDate.Add("If you won the lottery, what is the first thing you would do with the money?");
        ENG_FirstDate.Add("What is something about you that your friends would warn me about?");
        ENG_FirstDate.Add("What is your favourite holiday?");
        ENG_FirstDate.Add("When you were a child, what did you hope to do when you grew up?");
        ENG_FirstDate.Add("What are you most grateful for?");
        ENG_FirstDate.Add("What was the first thing you noticed about me?");
        ENG_FirstDate.Add("What was one thing about me that impressed you the most?");
        ENG_FirstDate.Add("What scares you about being in a relationship?");
        ENG_FirstDate.Add("Why do you think I'm single?");
        ENG_FirstDate.Add("What is something you regret about your last relationship?");
        ENG_FirstDate.Add("What do you think I'm looking for in a partner?");
        ENG_FirstDate.Add("If you had a daughter, what advice would you give her regarding men/boys?");
        ENG_FirstDate.Add("Would you hit on me if you saw me in the bar?");
    }

    //Add many pre-created questions to default bank
    void InitializeEnglish_MarriedQuestions()
    {
        // Thirty-two questions; a few repeat general or relationship text, so a married game can
        // show them without touching the other banks.
        ENG_Married.Add("What advice about marriage would you give to dating couples?");
        ENG_Married.Add("What have you learned about your parents marriage that has helped us in ours?");
        ENG_Married.Add("What is one thing that you've done for me that I haven't acknowledged?");
        ENG_Married.Add("If our relationship had a theme song, what would it be?");
        ENG_Married.Add("What is your favourite place that we have been together?");
        ENG_Married.Add("Name a time when I let you down. How do you feel about it now?");
        ENG_Married.Add("Who 'wears the pants' in our relationship and why do you feel that way?");
        ENG_Married.Add("What do you believe is the best way to give me reassurance in our relationship?");
        ENG_Married.Add("Do you remember the specific moment where you felt confident that you loved me?");
        ENG_Married.Add("Do you think we are on the same page with intimate aspects of our relationship? Where do we differ? (Kids, Money, Religion, etc.)");
        ENG_Married.Add("In what area is it difficult to be completely honest with me?");
        ENG_Married.Add("As a couple, do we serve others? Or do we focus only on our own situation?");
        ENG_Married.Add("Do we spend enough 1-on-1 time together? If not, how could we fix that?");
        ENG_Married.Add("What have you given up for the sake of our relationship/family?");
        ENG_Married.Add("What is the biggest difference between us?");
        ENG_Married.Add("What's one thing about me that bugs you but you've learn to deal with?");
        ENG_Married.Add("Did your family/parents accept me right away?");
        ENG_Married.Add("What weaknesses of yours do you believe I compliment with my strengths?");
        ENG_Married.Add("When do you feel the most loved? How has that changed since we've been married?");
        ENG_Married.Add("Do you feel like I've supported your dreams?");
        ENG_Married.Add("What is the next 'big thing' that our relationship is headed towards?");
        ENG_Married.Add("Aside from family, whose marriage do you consider to be a model marriage?");
        ENG_Married.Add("What did I do early on in our relationship that you wish I still did?");
        ENG_Married.Add("If you could get away with any crime, what would it be and would you do it?");
        ENG_Married.Add("What's changed the most in our relationship since being married?");
        // This and the next three entries repeat ENG_General text word for word.
        ENG_Married.Add("If I had to teach a class about something, what would I teach?");
        ENG_Married.Add("What is your earliest memory of us?");
        ENG_Married.Add("Which of your parents are you most like? Why?");
        ENG_Married.Add("What is your biggest regret in life?");
        ENG_Married.Add("Do we have enough sex?");
        ENG_Married.Add("Are there things we have yet to try in the bedroom that you want to do?");
        ENG_Married.Add("Was our wedding day everything you had hoped it would be?");
    }

    //Add the general questions to the relationship and parents banks
    void MergeQuestionBanks()
    {
        // Copies go one string at a time to the end of ENG_Relationships; the loop re-reads
        // ENG_General.Count each pass, but nothing inside changes that list, so it runs exactly
        // that many times.
        for (int i = 0; i < ENG_General.Count; i++)
        {
            ENG_Relationships.Add(ENG_General[i]);
        }
        // The same copy into ENG_Parents; each target list receives the full general set.
        for (int i = 0; i < ENG_General.Count; i++)
        {
            ENG_Parents.Add(ENG_General[i]);
        }
    }

    //Debug for individual lists
    void PrintQuestionBanks()
    {
        // Logs only ENG_Parents, one print per entry, so after Start it shows the parent questions
        // followed by the merged general ones; nothing shown calls it.
        for (int i = 0; i < ENG_Parents.Count; i++)
        {
            print(ENG_Parents[i]);
        }
    }
}
