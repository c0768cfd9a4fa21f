/*
 * Checks the board: filling holes with pieces, how boards grow and split from level to level,
 * where split parts land, which pieces a hole or a slot refuses, and how a pressed piece is
 * lifted. Holes are objects tagged WoodBlockItem, and pieces are the MoveItemController children
 * of the level panel.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using WBITypes = WoodBlockItemController.WBITypes;
using WBIColors = WoodBlockItemController.WBIColors;

public class BoardTests : GameTest {

	[Fact]
	public void PlayingABoardFillsItsHoleAndShowsTheTimeAndLevel(){
		PlayerPrefs.SetInt("VibrationOn", 1);
		Click("PlayButton");
		EngineHost.Run(1.1f);
		Assert.Equal(new Vector3(0, 160, 0), GameObject.FindGameObjectWithTag("WoodBlock1").transform.localPosition);
		WoodBlockItemController hole = Holes().Single();
		MoveItemController piece = Pieces().Single();
		// The completion time below comes from these waits: 1.1 s before, 60 s here and 2.1 s
		// after the drop make about 63.2 s, shown as 01:03.
		EngineHost.Run(60f);
		Printed();

		Program.Drag(piece.gameObject, hole.gameObject);
		string printed = Printed();
		Assert.Contains("Play sound once: Magic1", printed);
		Assert.Contains("Vibrate", printed);
		Assert.Contains("Play sound once: Whoosh1", printed);
		Assert.Equal("WBItem" + hole.WoodBlockItemType + "_1_1", hole.GetComponent<UISprite>().spriteName);
		// The piece reads as false because Object's bool operator treats a destroyed object as
		// null.
		Assert.False(piece);

		EngineHost.Run(2.1f);
		Assert.False(GameObject.FindGameObjectWithTag("WoodBlock1"));
		Assert.Equal("01:03", GameObject.FindGameObjectWithTag("CompleteTime").GetComponent<UILabel>().text);
		Assert.Equal("1", GameObject.FindGameObjectWithTag("CompletetLevel").GetComponent<UILabel>().text);
	}

	[Fact]
	public void BoardsGrowFromOneToFourHolesThenSplitPiecesWithinEachShapesRange(){
		Click("PlayButton");
		int splitHoles = 0;
		for(int level = 1; level <= 8; level++){
			var holes = PlayLevel();
			// Each hole on a board has its own shape and its own colour, which is what lets
			// PlayLevel pick a piece's hole by type and colour alone.
			Assert.Equal(holes.Count, holes.Select(h => h.WoodBlockItemType).Distinct().Count());
			Assert.Equal(holes.Count, holes.Select(h => h.WoodBlockItemColor).Distinct().Count());
			// Levels 1 to 4 have as many holes as the level number, none split; later levels may
			// split holes, and at least one split must appear in eight levels.
			if(level <= 4){
				Assert.Equal(level, holes.Count);
				Assert.All(holes, h => Assert.Equal(1, h.WoodBlockItemFragmentParts));
			}
			foreach(WoodBlockItemController hole in holes){
				int parts = hole.WoodBlockItemFragmentParts;
				switch(hole.WoodBlockItemType){
				case WBITypes.Rectangle:
				case WBITypes.Triangle:
					Assert.InRange(parts, 1, 2);
					break;
				case WBITypes.Polygon:
					Assert.InRange(parts, 1, 3);
					break;
				case WBITypes.Circle:
					Assert.Contains(parts, new[] { 1, 2, 4 });
					break;
				default:
					Assert.InRange(parts, 1, 4);
					break;
				}
				splitHoles += parts > 1 ? 1 : 0;
			}
			Assert.Equal(level.ToString(), GameObject.FindGameObjectWithTag("CompletetLevel").GetComponent<UILabel>().text);
			Click("NextLevelButton");
			EngineHost.Run(2f);
			Assert.False(GameObject.FindGameObjectWithTag("WinWindow"));
		}
		Assert.True(splitHoles > 0);
	}

	[Fact]
	public void EachPartOfASplitHoleFliesToItsOwnSpawnPoint(){
		Click("PlayButton");
		// The split is set before any Run call lets the board deal its pieces, and 4.1 s lets all
		// four flights end.
		Holes().Single().setWBIFragmentParts(4);
		EngineHost.Run(4.1f);
		var spawnPoints = GameObject.FindGameObjectsWithTag("MoveItemSpawnPoint").Select(s => s.transform.position).ToList();
		var landed = Pieces().Select(p => p.transform.position).ToList();
		Assert.Equal(4, landed.Count);
		// Each part must sit on a spawn point and the four positions must differ, so no two parts
		// share one.
		Assert.All(landed, position => Assert.Contains(position, spawnPoints));
		Assert.Equal(4, landed.Distinct().Count());
	}

	[Fact]
	public void AHoleRefusesAnotherShapeColourOrAFilledPartAndShowsItsFilledParts(){
		Click("PlayButton");
		EngineHost.Run(1.1f);
		WoodBlockItemController hole = Holes().Single();
		// Three parts are set after the board appears, and the empty sprite is kept to check that
		// refused drops leave it unchanged.
		hole.setWBIFragmentParts(3);
		WBITypes type = hole.WoodBlockItemType;
		WBIColors colour = hole.WoodBlockItemColor;
		string emptySprite = hole.GetComponent<UISprite>().spriteName;

		// A shape and a colour are chosen that differ from the hole's, whatever those are.
		GameObject otherShape = NewPiece(type == WBITypes.Square ? WBITypes.Circle : WBITypes.Square, colour, 1, 3);
		GameObject otherColour = NewPiece(type, colour == WBIColors.Red ? WBIColors.Blue : WBIColors.Red, 1, 3);
		foreach(GameObject wrong in new[] { otherShape, otherColour }){
			Program.Drag(wrong, hole.gameObject);
			// A refused piece is not destroyed and ends up back under the level panel.
			Assert.True(wrong.GetComponent<MoveItemController>());
			Assert.Equal(LevelPanel().transform, wrong.transform.parent);
		}
		Assert.Equal(0, hole.WoodBlockItemFragmentPartsInserted);
		Assert.Equal(emptySprite, hole.GetComponent<UISprite>().spriteName);

		Program.Drag(NewPiece(type, colour, 2, 3), hole.gameObject);
		// After part 2 of 3 goes in, the sprite name ends in _3_0_1_0: the total, then one flag
		// per part with only the second set.
		Assert.Equal("WBItem" + type + "_3_0_1_0", hole.GetComponent<UISprite>().spriteName);

		GameObject samePart = NewPiece(type, colour, 2, 3);
		// A second copy of part 2 is refused, so the count stays 1 and the hole keeps its
		// WoodBlockItem tag.
		Program.Drag(samePart, hole.gameObject);
		Assert.True(samePart.GetComponent<MoveItemController>());
		Assert.Equal(1, hole.WoodBlockItemFragmentPartsInserted);
		Assert.Equal("WoodBlockItem", hole.gameObject.tag);
	}

	[Fact]
	public void PressingAPieceStopsItsFlightAndLiftsItUntilReleased(){
		Click("PlayButton");
		EngineHost.Run(1.1f);
		MoveItemController piece = Pieces().Single();
		Assert.True(piece.GetComponent<TweenTransform>().enabled);

		Program.Press(piece.gameObject, true);
		EngineHost.Run(0.2f);
		Vector3 held = piece.transform.position;
		EngineHost.Run(0.2f);
		// The position held across 0.2 s and the removed TweenTransform show the press stopped the
		// flight.
		Assert.Equal(held, piece.transform.position);
		Assert.Null(piece.GetComponent<TweenTransform>());
		// While held, the piece is scaled to 1.05, shows the soft shadow instead of the hard one
		// and is drawn at depth 1; releasing undoes all of these.
		Assert.Equal(1.05, piece.transform.localScale.x, 4);
		Assert.Equal(new Vector3(1, 1, 1), piece.ShadowSoft.transform.localScale);
		Assert.Equal(new Vector3(0, 0, 0), piece.ShadowHard.transform.localScale);
		Assert.Equal(1, piece.GetComponent<UISprite>().depth);
		Printed();

		piece.gameObject.SendMessage("OnDrag", new Vector2(5, 5));
		Assert.Contains("Play sound: ItemOnMove", Printed());

		Program.Press(piece.gameObject, false);
		EngineHost.Run(0.2f);
		Assert.Equal(1, piece.transform.localScale.x, 4);
		Assert.Equal(new Vector3(0, 0, 0), piece.ShadowSoft.transform.localScale);
		Assert.Equal(new Vector3(1, 1, 1), piece.ShadowHard.transform.localScale);
		Assert.Equal(0, piece.GetComponent<UISprite>().depth);
	}

	[Fact]
	public void ASlotTakesOnlyItsPairedPieceOnceAndAsksForTheNext(){
		Click("PlayButton");
		EngineHost.Run(1.1f);
		int pieces = Pieces().Count;
		// The slot is built by hand: a sprite named for a red circle plus a
		// WoodBlockItemPlaceController.
		GameObject slot = new GameObject("Slot");
		slot.AddComponent<UISprite>().spriteName = "WBItemCircleRed";
		slot.AddComponent<WoodBlockItemPlaceController>();
		GameObject stray = SlotPiece("Triangle_Blue");
		GameObject piece = SlotPiece("Circle_Red");
		GameObject second = SlotPiece("Circle_Red");

		Program.Drag(stray, slot);
		// SlotPiece gives no parent, so the refused piece ending under the level panel shows the
		// drop put it there, with its sprite unchanged.
		Assert.Equal(LevelPanel().transform, stray.transform.parent);
		Assert.Equal("Triangle_Blue", stray.GetComponent<UISprite>().spriteName);

		Program.Drag(piece, slot);
		Assert.Equal("Circle_Red_Inserted", piece.GetComponent<UISprite>().spriteName);
		Assert.Equal(slot.transform, piece.transform.parent);
		Assert.Null(piece.GetComponent<UIDragDropItem>());
		Assert.Null(piece.transform.Find("ShadowSoft"));
		// One more MoveItemController piece under the panel is the next piece the slot asks for.
		Assert.Equal(pieces + 1, Pieces().Count);

		// The slot is now taken, so a second red circle keeps its sprite and is not parented to
		// it.
		Program.Drag(second, slot);
		Assert.Equal("Circle_Red", second.GetComponent<UISprite>().spriteName);
		Assert.NotEqual(slot.transform, second.transform.parent);
	}

	/// <summary>
	/// Builds a bare piece that is not under the level panel and has no MoveItemController, so
	/// Pieces() does not count it.
	/// </summary>
	static GameObject SlotPiece(string spriteName){
		GameObject piece = new GameObject(spriteName);
		piece.AddComponent<UISprite>().spriteName = spriteName;
		piece.AddComponent<UIDragDropItem>();
		new GameObject("ShadowSoft").transform.parent = piece.transform;
		new GameObject("ShadowHard").transform.parent = piece.transform;
		return piece;
	}
}
