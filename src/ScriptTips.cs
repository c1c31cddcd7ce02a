/*
 * Tip popup: SetText shows the message and resizes the background to fit; Destroy removes the
 * whole object.
 */
using UnityEngine;

public class ScriptTips : MonoBehaviour 
{
    public TweenAlpha tween;
    public UILabel Tips;
    public UISprite Bg;
	public UIPanel panel;
	
    public void Destroy()
    {
		Destroy( this.gameObject);          
    }
    
    public void SetText( string tips )
    {
		Tips.text = tips ;
        // Keeps a 40-unit margin, for example a label 30 high gives a background 70 high.
        Bg.height = Tips.height + 40;          
    }
}
