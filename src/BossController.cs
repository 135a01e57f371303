/*
 * Gives the sprite this sits on pressed feedback: on mouse down it shrinks to 90 percent and draws
 * with the GUI text shader, and on mouse up it returns to full size and the default sprite shader.
 * Both changes are skipped while the GameController on the Main Camera reports an open window.
 */
using System;
using UnityEngine;
using UnityEngine.UI;

public class BossController : MonoBehaviour
{
    

    private Transform BossTs;
    private SpriteRenderer BossSR;

    private Vector3 SmallSize;
    private Vector3 NormalSize;

    private Shader shaderGUItext;
    private Shader shaderSpritesDefault;

    private GameController GC;
    // Use this for initialization
    void Start()
    {
        this.GC = GameObject.Find("Main Camera").GetComponent<GameController>();

        this.NormalSize = new Vector3(1f, 1f, 1f);
        this.SmallSize = new Vector3(0.9f, 0.9f, 0.9f);

        this.BossTs = this.GetComponent<Transform>();
        this.BossSR = this.GetComponent<SpriteRenderer>();

        this.shaderGUItext = Shader.Find("GUI/Text Shader");
        this.shaderSpritesDefault = Shader.Find("Sprites/Default");
    }

    void OnMouseDown()
    {
        if (!this.GC.WindowHasOpen)
        {
            this.BossTs.localScale = this.SmallSize;
            this.BossSR.material.shader = this.shaderGUItext;
        }
    }
    void OnMouseUp()
    {
        // This is the same check as on press, so if a window opened while the mouse was held, the
        // sprite stays shrunk with the text shader.
        if (!this.GC.WindowHasOpen)
        {
            this.BossTs.localScale = this.NormalSize;
            this.BossSR.material.shader = this.shaderSpritesDefault;
        }
    }
}
