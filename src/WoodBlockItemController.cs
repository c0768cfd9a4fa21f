/*
 * Draws one place on a board and accepts pieces dropped onto it. WoodBlock adds this component,
 * sets shape, color and fragment count, and calls GenerateWBItem. Each accepted drop marks a
 * fragment slot and redraws the sprite from the slots. Once every fragment is in, the place is
 * retagged Finished and asks the LevelPanel object for the next pieces.
 */
using UnityEngine;


public class WoodBlockItemController : MonoBehaviour
{
    //figure colors
    public Color WBIBlue = new Color32(29, 120, 208, 255);
    public Color WBIRed = new Color32(232, 41, 49, 255);
    public Color WBIGreen = new Color32(122, 188, 71, 255);
    public Color WBIYellow = new Color32(255, 220, 14, 255);

    public Color getWBIBlue()
    {
        return WBIBlue;
    }

    public Color getWBIRed()
    {
        return WBIRed;
    }

    public Color getWBIGreen()
    {
        return WBIGreen;
    }

    public Color getWBIYellow()
    {
        return WBIYellow;
    }


    public WBITypes WoodBlockItemType;
    public WBIColors WoodBlockItemColor;
    /// <summary>
    /// Total fragments this place is split into; set once per board by setWBIFragmentParts.
    /// </summary>
    public int WoodBlockItemFragmentParts;
    /// <summary>
    /// Fragments accepted so far; the place is complete when this equals
    /// WoodBlockItemFragmentParts.
    /// </summary>
    public int WoodBlockItemFragmentPartsInserted;
    /// <summary>
    /// One slot per fragment, 0 for empty and 1 for filled, indexed by fragment number minus one.
    /// The slots also spell out the sprite name suffix.
    /// </summary>
    public int[] WoodBlockItemFragmentArray;

    private UISprite Sprite_WoodBlockItem;
    private UISprite Sprite_WoodBlockItem_Ground;

    public enum WBITypes
    {
        Square,
        Circle,
        Triangle,
        Rectangle,
        Polygon
    }

    public enum WBIColors
    {
        Red,
        Blue,
        Yellow,
        Green
    }

    // Use this for initialization
    void Start()
    {
        Sprite_WoodBlockItem = gameObject.GetComponent<UISprite>();
        Sprite_WoodBlockItem_Ground = transform.Find("WoodBlockItemGround").gameObject.GetComponent<UISprite>();
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void GenerateWBItem()
    {
        // Looks the sprites up again because WoodBlock calls this right after AddComponent, before
        // Start has run.
        Sprite_WoodBlockItem = gameObject.GetComponent<UISprite>();
        Sprite_WoodBlockItem_Ground = transform.Find("WoodBlockItemGround").gameObject.GetComponent<UISprite>();

        string parts = string.Empty;
        // An untouched place uses the bare shape sprite. Once any fragment is in, the name adds
        // the total and every slot value; a three-part Polygon with fragments 1 and 3 in becomes
        // WBItemPolygon_3_1_0_1.
        if (WoodBlockItemFragmentPartsInserted == 0)
        {
            parts = string.Empty;
        } else
        {
            string partsArray = string.Empty;
            if (WoodBlockItemFragmentArray.Length > 0)
            {
                for (int i = 0; i < WoodBlockItemFragmentArray.Length; i++)
                {
                    partsArray += "_" + WoodBlockItemFragmentArray[i];
                }
            }

            parts = "_" + WoodBlockItemFragmentParts + string.Empty + partsArray;
        }
        

        switch (WoodBlockItemType)
		{
			case WBITypes.Square : Sprite_WoodBlockItem.spriteName = "WBItemSquare"+parts;
                break;
			case WBITypes.Circle : Sprite_WoodBlockItem.spriteName = "WBItemCircle" + parts;
                break;
			case WBITypes.Triangle : Sprite_WoodBlockItem.spriteName = "WBItemTriangle" + parts;
                break;
			case WBITypes.Rectangle : Sprite_WoodBlockItem.spriteName = "WBItemRectangle" + parts;
                break;
			case WBITypes.Polygon : Sprite_WoodBlockItem.spriteName = "WBItemPolygon" + parts;
                break;
		}



		switch (WoodBlockItemColor)
		{
			case WBIColors.Red: Sprite_WoodBlockItem.color = WBIRed; break;
			case WBIColors.Blue: Sprite_WoodBlockItem.color = WBIBlue; break;
			case WBIColors.Yellow: Sprite_WoodBlockItem.color = WBIYellow; break;
			case WBIColors.Green: Sprite_WoodBlockItem.color = WBIGreen; break;
		}

        // The ground sprite depends only on shape and ignores fragments.
        switch (WoodBlockItemType)
        {
            case WBITypes.Square:
                Sprite_WoodBlockItem_Ground.spriteName = "WBItemSquare_Ground";
                break;
            case WBITypes.Circle:
                Sprite_WoodBlockItem_Ground.spriteName = "WBItemCircle_Ground";
                break;
            case WBITypes.Triangle:
                Sprite_WoodBlockItem_Ground.spriteName = "WBItemTriangle_Ground";
                break;
            case WBITypes.Rectangle:
                Sprite_WoodBlockItem_Ground.spriteName = "WBItemRectangle_Ground";
                break;
            case WBITypes.Polygon:
                Sprite_WoodBlockItem_Ground.spriteName = "WBItemPolygon_Ground";
                break;
        }

    }

	public void setWBIType(WBITypes Typ)
	{
		WoodBlockItemType = Typ;
	}

	public WBITypes getWBIType()
	{
		return WoodBlockItemType;
	}


	public void setWBIColor(WBIColors Colr)
	{
		WoodBlockItemColor = Colr;
	}

	public WBIColors getWBIColor()
	{
		return WoodBlockItemColor;
	}



	public void setWBIFragmentParts(int FragmentedParts)
	{
		WoodBlockItemFragmentParts = FragmentedParts;
        // Allocates a fresh zeroed slot array, so calling this again also clears any recorded
        // fragments.
        WoodBlockItemFragmentArray = new int[FragmentedParts];
	}

	public int getWBIFragmentParts()
	{
		return WoodBlockItemFragmentParts;
	}

    /// <summary>
    /// Counts one fragment in when there is room and the color matches, ignoring shape and fragment
    /// number. Returns whether the fragment was counted.
    /// </summary>
    public bool checkMe(int FragmentParts, WBIColors Colr)
    {
        bool result = false;
        if (WoodBlockItemFragmentPartsInserted < WoodBlockItemFragmentParts)
        {
            if (WoodBlockItemColor == Colr)
            {
                 WoodBlockItemFragmentPartsInserted++;
                result = true;
            }
        }

        return result;
    }



    /// <summary>
    /// Accepts a piece only while this place has room, the piece matches both shape and color, and
    /// the piece's fragment slot is still empty.
    /// </summary>
    bool checkSameType(GameObject go)
    {
        try
        {
            if (WoodBlockItemFragmentPartsInserted >= WoodBlockItemFragmentParts)
            {
                return false;
            }
            


            MoveItemController MBIC = go.GetComponent<MoveItemController>();
            if (!MBIC)
            {
                MBIC = go.GetComponent<MoveItemController>();
            }

            

            if (MBIC)
            {
                if (WoodBlockItemType != MBIC.getMIType())
                {
                    return false;
                }
                else {
                    if (WoodBlockItemColor != MBIC.getMIColor())
                    {
                        return false;
                    } else
                    {
                        if (WoodBlockItemFragmentArray[MBIC.getMIFragmentPart() - 1]!=0)
                        {
                            Debug.Log("WoodBlockItemFragmentArray NOT 0");
                            return false;
                        }
                    }
                }
             
            } else
            {
                Debug.Log("MIC Not found");
                return false;
            }
        }
        catch(System.Exception e)
        {
            Debug.Log(e.Message);
        }
        
        


        return true;
    }

    /// <summary>
    /// NGUI drop handler, run when a dragged piece is released on this place.
    /// </summary>
    void OnDrop(GameObject go)
    {
        if (go.GetComponent<MoveItemController>() && checkSameType(go))
        {

            WoodBlockItemFragmentPartsInserted++;

            if (PlayerPrefs.GetInt("VibrationOn", 0) == 1)
            {
                Handheld.Vibrate();
            }

            // The magic sound is played by message through the LevelPanel object.
            GameObject.FindGameObjectWithTag("LevelPanel").SendMessage("playMagicSound");

            MoveItemController MBIC = go.GetComponent<MoveItemController>();
            // Marks the fragment's slot, so the same fragment is refused next time and the redraw
            // below shows it.
            WoodBlockItemFragmentArray[MBIC.getMIFragmentPart()-1] = 1;

            // Stripping the drag and piece components before destroying the piece stops it from
            // being dragged or matched again this frame.
            Destroy(go.GetComponent<UIDragDropItem>());
            Destroy(go.GetComponent<MoveItemController>());
            go.transform.position = transform.position;
            go.transform.parent = transform;

            GameObject ShadowSoft = go.transform.Find("ShadowSoft").transform.gameObject;
            GameObject ShadowHard = go.transform.Find("ShadowHard").transform.gameObject;
            Destroy(ShadowSoft);
            Destroy(ShadowHard);


            if (WoodBlockItemFragmentPartsInserted == WoodBlockItemFragmentParts)
            {
                // The retag must come before the createMoveItem message. That message runs at
                // once, and its search for WoodBlockItem tags must no longer find this place;
                // otherwise the last completed place could block the level from finishing.
                gameObject.tag = "Finished";
                GameObject.FindGameObjectWithTag("LevelPanel").SendMessage("createMoveItem");
                // Destroy takes effect at the end of the frame, so the GenerateWBItem call below
                // still finds the ground child.
                Destroy(Sprite_WoodBlockItem_Ground.gameObject);
            }

            Destroy(go);

            // Redraws the sprite with the updated slot state.
            GenerateWBItem();


            if (PlayerPrefs.GetInt("VibrationOn", 0) == 1)
            {
                Handheld.Vibrate();
            }
        }
    }
}
