/*
 * Fills one feedback row's title and text, makes the background 10 units taller than the text, and
 * returns the row height so rows can be stacked.
 */
using UnityEngine;

public class FeedQuestItem : MonoBehaviour
{

	public UILabel Title;
	public UILabel Content;
	public UISprite ContentBg;

	public int setInfo(string title, string content)
	{
		Title.text = title;
		Content.text = content;
		ContentBg.height = Content.height + 10;
		return ContentBg.height + 40;
	}
}
