using UnityEngine;
using Xunit;

// One class, so the tests run one at a time on the stand-in's one scene, which each loads anew.
public class ScriptTests
{
    private static void Press(string name, string message = "OnMouseDown") => GameObject.Find(name).SendMessage(message);

    private static int Answer => Example.Window.GetComponent<DialogWindowController>().answer;

    private static GameController Main => Example.Camera.GetComponent<GameController>();

    private static void AssertBoss(float scale, string shader)
    {
        Assert.Equal(new Vector3(scale, scale, scale), Example.Boss.transform.localScale);
        Assert.Equal(shader, Example.Boss.GetComponent<SpriteRenderer>().material.shader.name);
    }

    [Fact]
    public void BossShrinksToSilhouetteWhilePressedWithNoWindowOpen()
    {
        // LoadScene starts WindowHasOpen true, so the first press must leave the boss unchanged.
        Example.LoadScene(0);
        Press("Boss");
        AssertBoss(1f, "Sprites/Default");
        Press("DialogWindowExit");
        Press("Boss");
        AssertBoss(0.9f, "GUI/Text Shader");
        Main.WindowHasOpen = true;
        Press("Boss", "OnMouseUp");
        AssertBoss(0.9f, "GUI/Text Shader");
        Main.WindowHasOpen = false;
        Press("Boss", "OnMouseUp");
        AssertBoss(1f, "Sprites/Default");
    }

    /// <summary>
    /// With start -1, Ok is expected to record 1, and with start 0 it records 2, so Ok's result
    /// depends on the starting answer.
    /// </summary>
    [Theory]
    [InlineData(0, "DialogWindowButtonYes", 1)]
    [InlineData(0, "DialogWindowButtonNo", 2)]
    [InlineData(-1, "DialogWindowButtonOk", 1)]
    [InlineData(0, "DialogWindowButtonOk", 2)]
    public void ButtonRecordsAnswer(int start, string button, int answer)
    {
        Example.LoadScene(start);
        Press(button);
        Assert.Equal(answer, Answer);
    }

    [Fact]
    public void CloseRecordsNoAndHidesWindowButNotWhileAnswerIsMinusOne()
    {
        // At -1 the exit is expected to do nothing; after Yes, it records 2, clears WindowHasOpen,
        // and the exit object can no longer be found.
        Example.LoadScene(-1);
        Press("DialogWindowExit");
        Assert.Equal(-1, Answer);
        Assert.True(Main.WindowHasOpen);
        Press("DialogWindowButtonYes");
        Press("DialogWindowExit");
        Assert.Equal(2, Answer);
        Assert.False(Main.WindowHasOpen);
        Assert.Null(GameObject.Find("DialogWindowExit"));
    }
}
