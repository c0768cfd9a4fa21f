/*
 * Turns the parent button into a hold gesture. While it is pressed, FixedUpdate accumulates time,
 * whitens the sprite and scales the button; after 2 seconds it opens the parent panel by message
 * and grows the parent window from 0 to full size. Releasing earlier resets the timer and the
 * color.
 */
using UnityEngine;


public class ParentButton : MonoBehaviour {

	private float ParentButtonPressTimer;
	private bool ParentButtonPressed;

	private Color DefaultColor;
	
	void Start () {
		ParentButtonPressTimer = 0f;

		DefaultColor = gameObject.GetComponent<UISprite>().color;
	}

	void FixedUpdate () {
		if(ParentButtonPressed){
			ParentButtonPressTimer += 1f * Time.fixedDeltaTime;
			if(ParentButtonPressTimer >= 2f){
				ParentButtonPressed = false;
				OpenParentWindow();
			}

			// Scale is timer/1.6 clamped to 0.75..1.2 and applied only strictly inside that range.
			// At 1.0 s the value 0.625 clamps to 0.75 and is skipped, at 1.6 s the scale is 1.0,
			// and from 1.92 s the last value stays.
			float scaleValue = Mathf.Clamp(ParentButtonPressTimer/1.6f, 0.75f, 1.2f);
			if(scaleValue > 0.75f && scaleValue < 1.2f){
				gameObject.transform.localScale = new Vector3(scaleValue, scaleValue, scaleValue);
			}

			gameObject.GetComponent<UISprite>().color = Color.white;

		}else{
			gameObject.GetComponent<UISprite>().color = DefaultColor;
			ParentButtonPressTimer = 0f;
		}
	}


	void OnPress(bool isDown){
		ParentButtonPressed = isDown;
	}

	void OpenParentWindow(){
		GameObject.FindGameObjectWithTag("GameUIRoot").SendMessage("OpenPanel", "ParentPanel");

		if(GameObject.FindGameObjectWithTag("ParentWindow")){
			GameObject GO = GameObject.FindGameObjectWithTag("ParentWindow");
			if(GO.GetComponent<TweenScale>()){
				Destroy(GO.GetComponent<TweenScale>());
			}
			TweenScale TS = GO.AddComponent<TweenScale>();
			TS.from = new Vector3(0f, 0f, 0f);
			TS.to = new Vector3(1f, 1f, 1f);
		}else{
			Debug.Log("ParentWindow NOT Found");
		}
	}


	public void ParentWindowClosed(){
		// Mathf.Lerp clamps t to 1, so t of 3 gives 1 and the button returns to scale 1.
		// MenuController.OpenPanel sends this message.
		gameObject.transform.localScale = new Vector3(Mathf.Lerp(1.35f, 1f, 3f), Mathf.Lerp(1.35f, 1f, 3f), Mathf.Lerp(1.35f, 1f, 3f));
	}
}
