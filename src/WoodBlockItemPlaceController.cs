/*
 * Drop-target slot in a shape-and-colour matching puzzle. When a dragged item is released on the
 * slot, its sprite name is checked against the slot's own. On a match the item loses its drag
 * components, switches to an "_Inserted" sprite, snaps into the slot and drops its shadows; the
 * LevelPanel object is then told to run createMoveItem, and the slot removes its own component. On
 * a mismatch the item is reparented back under the LevelPanel.
 */
using UnityEngine;
using System.Collections.Generic;

public class WoodBlockItemPlaceController : MonoBehaviour {
	
	static Dictionary<string,int> levelHardEasy;
	static Dictionary<string,int> levelEasyHard;
	
	// Use this for initialization
	void Start () {
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// Maps this slot's "WBItem&lt;Shape&gt;&lt;Color&gt;" sprite to the single item sprite it
	/// accepts, so slot "WBItemCubeBlue" accepts only "Cube_Blue". Any slot name outside the
	/// sixteen cases, and any other item name (including "_Inserted" names), returns false.
	/// Matching is exact and case-sensitive.
	/// </summary>
	bool checkSameType(GameObject go)
	{
		bool isSame = false;
		string placerType = go.GetComponent <UISprite> ().spriteName;

		// The switch is on the slot's own sprite; the dropped item's name is only compared inside
		// each case.
		switch (gameObject.GetComponent<UISprite>().spriteName) {
			
		case "WBItemCubeBlue":
			if (placerType == "Cube_Blue"){isSame = true;}
			break;
			
		case "WBItemCubeRed":
			if (placerType == "Cube_Red"){isSame = true;}
			break;
			
		case "WBItemCubeGreen":
			if (placerType == "Cube_Green"){isSame = true;}
			break;
			
		case "WBItemCubeYellow":
			if (placerType == "Cube_Yellow"){isSame = true;}
			break;
			
		case "WBItemCircleBlue":
			if (placerType == "Circle_Blue"){isSame = true;}
			break;
			
		case "WBItemCircleRed":
			if (placerType == "Circle_Red"){isSame = true;}
			break;
			
		case "WBItemCircleGreen":
			if (placerType == "Circle_Green"){isSame = true;}
			break;
			
		case "WBItemCircleYellow":
			if (placerType == "Circle_Yellow"){isSame = true;}
			break;
			
		case "WBItemTriangleBlue":
			if (placerType == "Triangle_Blue"){isSame = true;}
			break;
			
		case "WBItemTriangleRed":
			if (placerType == "Triangle_Red"){isSame = true;}
			break;
			
		case "WBItemTriangleGreen":
			if (placerType == "Triangle_Green"){isSame = true;}
			break;
			
		case "WBItemTriangleYellow":
			if (placerType == "Triangle_Yellow"){isSame = true;}
			break;
			
		case "WBItemRectangleBlue":
			if (placerType == "Rectangle_Blue"){isSame = true;}
			break;
			
		case "WBItemRectangleRed":
			if (placerType == "Rectangle_Red"){isSame = true;}
			break;
			
		case "WBItemRectangleGreen":
			if (placerType == "Rectangle_Green"){isSame = true;}
			break;
			
		case "WBItemRectangleYellow":
			if (placerType == "Rectangle_Yellow"){isSame = true;}
			break;
		}

		return isSame;
	}
	
	/// <summary>
	/// Receives the GameObject that was released over this slot. A match is needed before anything
	/// is changed.
	/// </summary>
	void OnDrop(GameObject go)
	{
		if(checkSameType(go))
		{
			// Removing these components stops the placed item from being dragged again. Unity
			// destroys components at the end of the frame, so the reads below still work.
			Destroy(go.GetComponent<UIDragDropItem>());
			Destroy(go.GetComponent<MoveItemController>());

			// Swaps the item to its "_Inserted" sprite variant; checkSameType has already limited
			// the name to one of these sixteen cases.
			switch (go.GetComponent <UISprite> ().spriteName) {
			
			case "Cube_Blue":
				go.GetComponent <UISprite> ().spriteName = "Cube_Blue_Inserted";
				break;
				
			case "Cube_Red":
				go.GetComponent <UISprite> ().spriteName = "Cube_Red_Inserted";
				break;
				
			case "Cube_Green":
				go.GetComponent <UISprite> ().spriteName = "Cube_Green_Inserted";
				break;
				
			case "Cube_Yellow":
				go.GetComponent <UISprite> ().spriteName = "Cube_Yellow_Inserted";
				break;
				
			case "Circle_Blue":
				go.GetComponent <UISprite> ().spriteName = "Circle_Blue_Inserted";
				break;
				
			case "Circle_Red":
				go.GetComponent <UISprite> ().spriteName = "Circle_Red_Inserted";
				break;
				
			case "Circle_Green":
				go.GetComponent <UISprite> ().spriteName = "Circle_Green_Inserted";
				break;
				
			case "Circle_Yellow":
				go.GetComponent <UISprite> ().spriteName = "Circle_Yellow_Inserted";
				break;
				
			case "Triangle_Blue":
				go.GetComponent <UISprite> ().spriteName = "Triangle_Blue_Inserted";
				break;
				
			case "Triangle_Red":
				go.GetComponent <UISprite> ().spriteName = "Triangle_Red_Inserted";
				break;
				
			case "Triangle_Green":
				go.GetComponent <UISprite> ().spriteName = "Triangle_Green_Inserted";
				break;
				
			case "Triangle_Yellow":
				go.GetComponent <UISprite> ().spriteName = "Triangle_Yellow_Inserted";
				break;
				
			case "Rectangle_Blue":
				go.GetComponent <UISprite> ().spriteName = "Rectangle_Blue_Inserted";
				break;
				
			case "Rectangle_Red":
				go.GetComponent <UISprite> ().spriteName = "Rectangle_Red_Inserted";
				break;
				
			case "Rectangle_Green":
				go.GetComponent <UISprite> ().spriteName = "Rectangle_Green_Inserted";
				break;
				
			case "Rectangle_Yellow":
				go.GetComponent <UISprite> ().spriteName = "Rectangle_Yellow_Inserted";
				break;
			}

			// The item takes the slot's world position first; Unity's parent setter keeps that
			// world position when the item becomes the slot's child.
			go.transform.position = transform.position;
			go.transform.parent = transform;

			// The dropped item must have children named "ShadowSoft" and "ShadowHard"; both are
			// looked up here and destroyed below.
			GameObject shadowSoft = go.transform.Find("ShadowSoft").transform.gameObject;
			GameObject shadowHard = go.transform.Find("ShadowHard").transform.gameObject;

			// Requires exactly one object tagged "LevelPanel" and calls its createMoveItem method
			// by name through SendMessage.
			GameObject.FindGameObjectWithTag("LevelPanel").SendMessage("createMoveItem");
			
			Destroy(shadowSoft);
			Destroy(shadowHard);
			
			// Only this component is destroyed, not the slot GameObject, so later drops on the
			// slot find no OnDrop handler and each slot is filled once.
			Destroy(this);
		}
		else{
			// A rejected item goes back under the LevelPanel transform; its position is left
			// unchanged here.
			go.transform.parent = GameObject.FindGameObjectWithTag("LevelPanel").transform;
        }
	}
}
