using UnityEngine;

public class mute : MonoBehaviour {

        public static bool mute1;
		public Texture2D muteTex;
        public Texture2D unMuteTex;
		
	// Use this for initialization
	void Start () {
	
	}
	 
	 /// <summary>
	 /// Toggles sound on click; both branches refresh the sprite.
	 /// </summary>
	 void OnMouseDown()
	 {
	 		print("OnMouseDown");
			// Any value but "true", a missing key included, is sound on, as in mute_sprite, so it mutes.
			if(PlayerPrefs.GetString("muteon")!="true")
		{				
			mute1=true;
			AudioListener.volume=0;
			mute_sprite.mee.ChangeTheDamnSprite();
		}else
		{				
			mute1=false;
			AudioListener.volume=1;
			mute_sprite.mee.ChangeTheDamnSprite();
		}

	 }
}
