using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts the example's scene in a cleared engine, with cleared PlayerPrefs and the
/// game's statics as at a fresh start, and reads what the game printed.
/// </summary>
public abstract class GameTest : IDisposable {
	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();

	protected GameTest(){
		Console.SetOut(output);
		PlayerPrefs.DeleteAll();
		AdvertisingController.registerdBanners.Clear();
		GameBillingManager.isInited = false;
		UnityEngine.Random.InitState(7);
		Program.Start();
	}

	public void Dispose(){
		Console.SetOut(console);
	}

	/// <summary>
	/// What was printed since the last call.
	/// </summary>
	protected string Printed(){
		string printed = output.ToString();
		output.GetStringBuilder().Clear();
		return printed;
	}

	protected static void Click(string name){
		Program.Click(GameObject.Find(name));
	}

	protected static GameObject LevelPanel(){
		return GameObject.FindGameObjectWithTag("LevelPanel");
	}

	protected static List<WoodBlockItemController> Holes(){
		return GameObject.FindGameObjectsWithTag("WoodBlockItem").Select(h => h.GetComponent<WoodBlockItemController>()).ToList();
	}

	protected static List<MoveItemController> Pieces(){
		Transform panel = LevelPanel().transform;
		return Enumerable.Range(0, panel.childCount).Select(i => panel.GetChild(i).GetComponent<MoveItemController>()).Where(p => p).ToList();
	}

	/// <summary>
	/// Waits for the board, drags each piece into its hole until the win window shows, and returns
	/// the board's holes.
	/// </summary>
	protected static List<WoodBlockItemController> PlayLevel(){
		EngineHost.Run(1.1f);
		List<WoodBlockItemController> holes = Holes();
		for(int i = 0; i < 40 && !GameObject.FindGameObjectWithTag("WinWindow"); i++){
			foreach(MoveItemController piece in Pieces()){
				WoodBlockItemController hole = Holes().First(h => h.WoodBlockItemType == piece.MoveItemType && h.WoodBlockItemColor == piece.MoveItemColor);
				Program.Drag(piece.gameObject, hole.gameObject);
			}
			EngineHost.Run(0.5f);
		}
		Assert.True(GameObject.FindGameObjectWithTag("WinWindow"));
		return holes;
	}

	/// <summary>
	/// A piece made as the level panel makes them, started.
	/// </summary>
	protected static GameObject NewPiece(WoodBlockItemController.WBITypes type, WoodBlockItemController.WBIColors colour, int part, int total){
		GameObject piece = (GameObject)UnityEngine.Object.Instantiate(LevelPanel().GetComponent<WoodBlock>().MoveItemPrefab, new Vector3(0, 0, 0), Quaternion.identity);
		piece.transform.parent = LevelPanel().transform;
		MoveItemController controller = piece.GetComponent<MoveItemController>();
		controller.setMIType(type);
		controller.setMIColor(colour);
		controller.setMIFragmentPart(part);
		controller.setMITotalFragmentPart(total);
		controller.GenerateMoveItem();
		EngineHost.Frame();
		return piece;
	}
}
