/*
 * Controls one draggable shape piece. GenerateMoveItem should run after the type, color and
 * fragment fields are set. It picks the sprite and shadow sprites by name, tints the piece, claims
 * a free spawn point, and adds a TweenTransform that flies the piece there from below the screen.
 * Pressing the piece cancels that flight and lifts it (a little larger, drawn one depth higher,
 * soft shadow in, hard shadow out); releasing reverses this. Dragging plays a looping sound until
 * release. Finished scale tweens remove themselves through the remove callbacks.
 */
using UnityEngine;

public class MoveItemController : MonoBehaviour {
	
	public AudioClip AC_ItemOnMove;

	public WoodBlockItemController.WBITypes MoveItemType;
	public WoodBlockItemController.WBIColors MoveItemColor;
	public int MoveItemFragmentPart;
	public int TotalFragmentPart;

	/// <summary>
	/// GenerateMoveItem applies these tints to the main sprite only; the shadow sprites keep their
	/// own color.
	/// </summary>
	public Color MIBlue = new Color32(29, 120, 208, 255);
	public Color MIRed = new Color32(232, 41, 49, 255);
	public Color MIGreen = new Color32(122, 188, 71, 255);
	public Color MIYellow = new Color32(255, 220, 14, 255);

	private UISprite Sprite_MoveItem;
	private UISprite Sprite_MoveItem_ShadowSoft;
	private UISprite Sprite_MoveItem_ShadowHard;

	public GameObject ShadowSoft;
	public GameObject ShadowHard;

	private TweenScale TS_SS;
	private TweenScale TS_SH;
	private TweenScale TS;

	/// <summary>
	/// Saved in Start so OnPress can raise the piece by one while it is held and restore the exact
	/// depth on release.
	/// </summary>
	private int Sprite_MoveItem_Depth;
	private AudioSource OnMoveSource;

	void Start () {
		Sprite_MoveItem = gameObject.GetComponent<UISprite>();
		Sprite_MoveItem_Depth = Sprite_MoveItem.depth;
		// Looping source created in code; OnDrag starts it and only OnPress on release stops it.
		OnMoveSource = gameObject.AddComponent<AudioSource>();
		OnMoveSource.clip = AC_ItemOnMove;
		OnMoveSource.playOnAwake = false;
		OnMoveSource.loop = true;

		// The shadow children are found by name, replacing any inspector assignment.
		ShadowSoft = transform.Find("ShadowSoft").transform.gameObject;
		ShadowHard = transform.Find("ShadowHard").transform.gameObject;
	}
	
	public WoodBlockItemController.WBITypes getMIType(){
		return MoveItemType;
	}
	public void setMIType(WoodBlockItemController.WBITypes Typ){
		MoveItemType = Typ;
	}
	
	public WoodBlockItemController.WBIColors getMIColor(){
		return MoveItemColor;
	}
	public void setMIColor(WoodBlockItemController.WBIColors Colr){
		MoveItemColor = Colr;
	}
	
	public void setMIFragmentPart(int FragmentedPart){
		MoveItemFragmentPart = FragmentedPart;
	}
	
	public int getMIFragmentPart(){
		return MoveItemFragmentPart;
	}

	public void setMITotalFragmentPart(int TFragmentPart){
		TotalFragmentPart = TFragmentPart;
	}

	public void GenerateMoveItem(){
		GameObject[] SpawnPoints = GameObject.FindGameObjectsWithTag("MoveItemSpawnPoint");
		
		// The start point is below the visible area; the flight tween below uses this transform as
		// its origin.
		gameObject.transform.position = new Vector3(0, -350, 0);
		
		// The sprites are fetched here again so this method does not depend on Start having run.
		Sprite_MoveItem = gameObject.GetComponent<UISprite>();
		
		Sprite_MoveItem_ShadowSoft = transform.Find("ShadowSoft").gameObject.GetComponent<UISprite>();
		Sprite_MoveItem_ShadowHard = transform.Find("ShadowHard").gameObject.GetComponent<UISprite>();
		
		// Sprite names follow Shape_Total_Part. For example, a Circle with TotalFragmentPart 4 and
		// MoveItemFragmentPart 2 uses Circle_4_2, Circle_4_2_ShadowSoft and Circle_4_2_ShadowHard.
		// A type not listed leaves the names unchanged.
		string SN = TotalFragmentPart+"_"+MoveItemFragmentPart;
		switch(MoveItemType){
			case WoodBlockItemController.WBITypes.Square:
			Sprite_MoveItem.spriteName = "Square_"+SN;
			Sprite_MoveItem_ShadowSoft.spriteName = "Square_"+SN+"_ShadowSoft";
			Sprite_MoveItem_ShadowHard.spriteName = "Square_"+SN+"_ShadowHard";
			break;
			case WoodBlockItemController.WBITypes.Circle:
				Sprite_MoveItem.spriteName = "Circle_"+SN;
				Sprite_MoveItem_ShadowSoft.spriteName = "Circle_"+SN+"_ShadowSoft";
				Sprite_MoveItem_ShadowHard.spriteName = "Circle_"+SN+"_ShadowHard";
			break;
			case WoodBlockItemController.WBITypes.Triangle:
				Sprite_MoveItem.spriteName = "Triangle_"+SN;
				Sprite_MoveItem_ShadowSoft.spriteName = "Triangle_"+SN+"_ShadowSoft";
				Sprite_MoveItem_ShadowHard.spriteName = "Triangle_"+SN+"_ShadowHard";
			break;
			case WoodBlockItemController.WBITypes.Rectangle:
				Sprite_MoveItem.spriteName = "Rectangle_"+SN;
				Sprite_MoveItem_ShadowSoft.spriteName = "Rectangle_"+SN+"_ShadowSoft";
				Sprite_MoveItem_ShadowHard.spriteName = "Rectangle_"+SN+"_ShadowHard";
			break;
			case WoodBlockItemController.WBITypes.Polygon:
				Sprite_MoveItem.spriteName = "Polygon_"+SN;
				Sprite_MoveItem_ShadowSoft.spriteName = "Polygon_"+SN+"_ShadowSoft";
				Sprite_MoveItem_ShadowHard.spriteName = "Polygon_"+SN+"_ShadowHard";
			break;
		}

		// Only the main sprite is tinted; a color not listed keeps its current tint.
		switch(MoveItemColor){
			case WoodBlockItemController.WBIColors.Red:
			Sprite_MoveItem.color = MIRed;
			break;
			case WoodBlockItemController.WBIColors.Blue:
			Sprite_MoveItem.color = MIBlue ;
			break;
			case WoodBlockItemController.WBIColors.Yellow:
			Sprite_MoveItem.color = MIYellow;
			break;
			case WoodBlockItemController.WBIColors.Green:
			Sprite_MoveItem.color = MIGreen;
			break;
		}

		TweenTransform TT = gameObject.AddComponent<TweenTransform>();

		Transform From = null;
		Transform To = null;
		
		// Probes random spawn points, at most 100 times; integer Random.Range excludes the upper
		// bound, so every index is valid. Claiming a point sets its status to false so later
		// pieces skip it, and setting i to 1 ends the loop. If every attempt hits a taken point,
		// From and To stay null.
		int trying = 0;
		for(int i = 0; i < 1;){
			if(trying >= 100){
				break;
			}
			int SpawnPointPosition = Random.Range(0, SpawnPoints.Length);
			SpawnPointController SPC = SpawnPoints[SpawnPointPosition].GetComponent<SpawnPointController>();
			if(SPC.getStatus()){
				SPC.setStatus(false);
				From = gameObject.transform;
				To = SpawnPoints[SpawnPointPosition].transform;
				i=1;
			}
			
			trying++;
		}
		
		TT.from = From;
		TT.to = To;

		// The flight lasts a random 1 to 3 s. The curve's first key is at time 0.1 with value
		// 0.25, so the piece begins a quarter of the way along the path and eases into the spawn
		// point.
		float randomTime = Random.Range(1f, 3f);
		TT.duration = randomTime;		
		TT.animationCurve = AnimationCurve.EaseInOut(0.1f, 0.25f, 1, 1);
	}

	/// <summary>
	/// NGUI drag callback; the sound keeps looping until OnPress stops it on release.
	/// </summary>
	void OnDrag(Vector2 delta){
		if(!OnMoveSource.isPlaying){
			OnMoveSource.Play();
		}
	}

	void OnPress(bool pressed){
		// Grabbing the piece destroys its running flight tween so it stays under the finger and
		// does not finish the trip.
		if(gameObject.GetComponent<TweenTransform>() && gameObject.GetComponent<TweenTransform>().enabled == true){
			Destroy(gameObject.GetComponent<TweenTransform>());
		}


		if(pressed){

			TS = gameObject.AddComponent<TweenScale>();
			TS.duration = 0.1f;
			TS.from = new Vector3(1, 1, 1);
			TS.to = new Vector3(1.05f, 1.05f, 1.05f);
			TS.enabled = true;
			TS.AddOnFinished(removeItemScale);

			// The old shadow tween is destroyed before a new one is added so a quick press and
			// release do not leave two tweens on one shadow.
			if(ShadowSoft.gameObject.GetComponent<TweenScale>()){
				Destroy(ShadowSoft.gameObject.GetComponent<TweenScale>());
			}
			TS_SS = ShadowSoft.gameObject.AddComponent<TweenScale>();
			TS_SS.duration = 0.1f;
			TS_SS.from = new Vector3(0, 0, 0);
			TS_SS.to = new Vector3(1, 1, 1);
			TS_SS.enabled = true;
			TS_SS.AddOnFinished(removeShadowSoftScale);

			if(ShadowHard.gameObject.GetComponent<TweenScale>()){
				Destroy(ShadowHard.gameObject.GetComponent<TweenScale>());
			}
			TS_SH = ShadowHard.gameObject.AddComponent<TweenScale>();
			TS_SH.duration = 0.1f;
			TS_SH.from = new Vector3(1, 1, 1);
			TS_SH.to = new Vector3(0, 0, 0);
			TS_SH.enabled = true;
			TS_SH.AddOnFinished(removeShadowHardScale);

			// One step above the saved depth draws the held piece over its neighbours.
			if(Sprite_MoveItem){
				Sprite_MoveItem.depth = Sprite_MoveItem_Depth + 1;
			}

		}else{
			// Release mirrors the press: the piece scales from 1.05 back to 1, the soft shadow
			// shrinks out, the hard shadow grows back, and the depth is restored.
			OnMoveSource.Stop();

			TS = gameObject.AddComponent<TweenScale>();
			TS.ResetToBeginning();
			TS.duration = 0.1f;
			TS.from = new Vector3(1.05f, 1.05f, 1.05f);
			TS.to = new Vector3(1, 1, 1);
			TS.enabled = true;
			TS.AddOnFinished(removeItemScale);

			if(ShadowSoft.gameObject.GetComponent<TweenScale>()){
				Destroy(ShadowSoft.gameObject.GetComponent<TweenScale>());
			}
			TS_SS = ShadowSoft.gameObject.AddComponent<TweenScale>();
			TS_SS.duration = 0.1f;
			TS_SS.from = new Vector3(1, 1, 1);
			TS_SS.to = new Vector3(0, 0, 0);
			TS_SS.enabled = true;
			TS_SS.AddOnFinished(removeShadowSoftScale);


			if(ShadowHard.gameObject.GetComponent<TweenScale>()){
				Destroy(ShadowHard.gameObject.GetComponent<TweenScale>());
			}
			TS_SH = ShadowHard.gameObject.AddComponent<TweenScale>();
			TS_SH.duration = 0.1f;
			TS_SH.from = new Vector3(0, 0, 0);
			TS_SH.to = new Vector3(1, 1, 1);
			TS_SH.enabled = true;
			TS_SH.AddOnFinished(removeShadowHardScale);

			if(Sprite_MoveItem){
				Sprite_MoveItem.depth = Sprite_MoveItem_Depth;
			}
		}
	}


	/// <summary>
	/// Tween finish callback; it removes the TweenScale so the next press starts from a new one,
	/// like the two shadow callbacks below.
	/// </summary>
	public void removeItemScale(){
		Destroy(gameObject.GetComponent<TweenScale>());
	}

	public void removeShadowSoftScale(){
			Destroy(ShadowSoft.gameObject.GetComponent<TweenScale>());
	}

	public void removeShadowHardScale(){
			Destroy(ShadowHard.gameObject.GetComponent<TweenScale>());
	}

	



}
