/*
 * Toggles an icon between two sprites and stores the choice as "true" or "false" under the
 * PlayerPrefs key "muteon". Start applies the stored value to AudioListener.volume and exposes the
 * instance through the static mee.
 */
using UnityEngine;

public class mute_sprite : MonoBehaviour 
{
	public Sprite sprite1;
	public Sprite sprite2;
	public SpriteRenderer spriteRenderer;
	public static mute_sprite mee;
	void Start()
	{
		mee = this;
		spriteRenderer = GetComponent<SpriteRenderer>();
		if (spriteRenderer.sprite == null) 
		{
			spriteRenderer.sprite = sprite1;
		}
		if (PlayerPrefs.GetString("muteon") == "true")
		{
			print("in muteeeeeeeeee");
			AudioListener.volume=0;
			spriteRenderer.sprite=sprite2;
		}
		else
		{
			AudioListener.volume=1;
			print("sounddddddddddd");
			spriteRenderer.sprite=sprite1;
		}
	}
	void Update()
	{
		 
		if(Input.GetMouseButtonDown(0))
		{
		}
	}
	/// <summary>
	/// Only the sprite and the stored string change here; the shown code sets volume only in Start.
	/// </summary>
	public void ChangeTheDamnSprite() 
	{
		if (spriteRenderer.sprite == sprite1)
		{
			PlayerPrefs.SetString("muteon", "true");
			spriteRenderer.sprite = sprite2;
			
		}
		else
		{
			PlayerPrefs.SetString("muteon", "false");
			spriteRenderer.sprite = sprite1;
			
		}
	}
}
