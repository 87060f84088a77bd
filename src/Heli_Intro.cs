/*
 * Types the text copied from one Text into another, one character every 0.08 seconds from start,
 * and hides both Texts when the player's run animation is played.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class Heli_Intro : MonoBehaviour
{
    public GameObject ref_player_Root;
    public Animation ref_player_Anim;
    public Text ref_copyFrom_txt,ref_Typer_txt;
    public string story;

    void Start()
    {
       
        story = ref_copyFrom_txt.text;

        StartCoroutine("PlayText");

    }
    public void play_player_Anim()
    {
        ref_player_Anim.Play("run");
        disable_text_UI();
    }
    public void disable_text_UI()
    {
        ref_copyFrom_txt.enabled = false;
        ref_Typer_txt.enabled = false;        
    }

    IEnumerator PlayText ()
	{
		var fullText = story;

		for (var i = 0; i < fullText.Length; i++) 
		{
			// Appends rather than assigns, so any text already in the typer field stays in front
			// of the story.
			ref_Typer_txt.text += fullText[i];
			
			yield return new WaitForSeconds (0.08f);
		}
	}

    // Update is called once per frame
    void Update()
    {
        
    }
}
