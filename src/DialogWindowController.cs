/*
 * Records the dialog's answer in a public field, 1 for yes and 2 for no, from buttons that Awake
 * finds by name and hooks to click-down handlers. The exit object closes the window by clearing
 * the GameController's open-window flag and deactivating it. An answer of -1 blocks closing and
 * makes Ok give yes.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class DialogWindowController : MonoBehaviour
{
    //1 => Yes, 2 => No
    public int answer;

    private GameController Main;

    private GameObject button_yes, button_no, button_ok, button_exit;

	void Awake (){
        this.Main = GameObject.Find("Main Camera").GetComponent<GameController>();

        this.button_yes = GameObject.Find("DialogWindowButtonYes");
        this.button_no = GameObject.Find("DialogWindowButtonNo");
        this.button_ok = GameObject.Find("DialogWindowButtonOk");

        this.button_exit = GameObject.Find("DialogWindowExit");

        this.OnClickDownListener(button_yes, AnswerYes);
        this.OnClickDownListener(button_no, AnswerNo);
        this.OnClickDownListener(button_ok, AnswerOk);

        this.OnClickDownListener(button_exit, CloseWindow);
	}

    public void CloseWindow()
    {
        // Any answer other than -1 is overwritten with 2, so closing counts as no.
        if (this.answer != -1)
        {
            this.answer = 2;
            this.Main.WindowHasOpen = false;
            this.gameObject.SetActive(false);
        }
    }

    private void AnswerYes()
    {
        this.answer = 1;
    }

    private void AnswerOk()
    {
        // From any value but -1, including 1, Ok sets no.
        if (this.answer != -1)
        {
            this.AnswerNo();
        }
        else
        {
            this.AnswerYes();
        }
    }

    private void AnswerNo()
    {
        this.answer = 2;
    }

    /// <summary>
    /// Reuses an existing OnClickDownController, so a repeated call replaces its Method instead of
    /// adding a second component.
    /// </summary>
    private void OnClickDownListener(GameObject obj, Action ThisMethod)
    {
        if (obj.GetComponent<OnClickDownController>() == null)
        {
            obj.AddComponent<OnClickDownController>().Method = () =>
            {
                ThisMethod();
            };
        }
        else
        {
            obj.GetComponent<OnClickDownController>().Method = () =>
            {
                ThisMethod();
            };
        }
    }

    private void OnClickUpListener(GameObject obj, Action ThisMethod)
    {
        if (obj.GetComponent<OnClickUpController>() == null)
        {
            obj.AddComponent<OnClickUpController>().Method = () =>
            {
                ThisMethod();
            };
        }
        else
        {
            obj.GetComponent<OnClickUpController>().Method = () =>
            {
                ThisMethod();
            };
        }
    }
}
