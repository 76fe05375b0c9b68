using UnityEngine;

/// <summary>
/// The scene's sound player: the screens play their button and title sounds through it.
/// </summary>
public class Menusounds : MonoBehaviour
{
	public static Menusounds mee;
	public AudioClip btnsnd;
	public AudioClip titlesnd;

	void Awake ()
	{
		mee = this;
	}

	public void btnsndplay()
	{
		GetComponent<AudioSource>().PlayOneShot(btnsnd);
	}

	public void titlesndplay()
	{
		GetComponent<AudioSource>().PlayOneShot(titlesnd);
	}
}
