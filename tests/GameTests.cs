using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class GameTests
{
    [Fact]
    public void QuestionBanksAreFilledAndGeneralIsMergedAfterInspectorEntries()
    {
        GameObject go_QuestionBank = new GameObject("go_QuestionBank");
        Eng_QuestionBank bank = go_QuestionBank.AddComponent<Eng_QuestionBank>();
        bank.ENG_General.Add("Set in the inspector");

        MonoBehaviour.RunFrame(new List<GameObject> { go_QuestionBank }, 0f, false);

        Assert.Equal("Set in the inspector", bank.ENG_General[0]);
        Assert.Equal(new[] { 21, 44, 40, 29, 32 }, new[] { bank.ENG_General.Count, bank.ENG_Relationships.Count,
            bank.ENG_Parents.Count, bank.ENG_FirstDate.Count, bank.ENG_Married.Count });
    }
}
