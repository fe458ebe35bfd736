/*
 * Builds the bestiary's 34 rows by cloning a template row. Over the next two frames it caches each
 * row's labels, picture and centring component, and loads the ghost picture. Only then does
 * UpdateRows show the rows for caught ghosts, fill in their texts and report the number caught.
 * The updateRowsBestiary event refreshes the rows later. The openCatchedGhost event centres a
 * ghost's row one frame after it fires. Calls made before loading finishes are ignored through the
 * loaded flag.
 */
using System.Collections;
using UnityEngine;

public class Garmoshka : MonoBehaviour 
{
	#region Standart
	#endregion
	
	#region Private
	private UITable table;
	private Transform[] rows;
	private Transform[] newKeys;
	/// <summary>
	/// Fixes the number of rows and of every parallel array; row index i shows the ghost with id i
	/// + 1.
	/// </summary>
	private int rowCount = 34;
	private UILabel[] ghostNameLabels;
	
	private UILabel[] ghostTypeLabels;
	private UILabel[] ghostRarityLabels;
	private UILabel[] ghostCountLabels;
	private UILabel[] ghostStateLabels;
	private UILabel[] ghostDescrLabels;
	
	private UITexture[] ghostTextures;
	private UICenterOnClick[] centerOnClick;
	public Transform donorRow;
	public Transform needCatchLabel;
	private CheckUserLevel checkUserLevel;
	private bool loaded;
	
	
	
	IEnumerator Start()
	{
		loaded = false;
		table = GetComponent<UITable>();
		checkUserLevel = new CheckUserLevel();
		rows = new Transform[rowCount];
		newKeys = new Transform[rows.Length];
		ghostNameLabels = new UILabel[rows.Length];
		ghostTypeLabels = new UILabel[rows.Length];
		ghostRarityLabels = new UILabel[rows.Length];
		ghostCountLabels = new UILabel[rows.Length];
		ghostStateLabels = new UILabel[rows.Length];
		ghostDescrLabels = new UILabel[rows.Length];
		ghostTextures = new UITexture[rows.Length];
		centerOnClick = new UICenterOnClick[rows.Length];
		for(int i = 0; i < rows.Length; i++)
		{
			// Each clone goes 140 units below the one before it, starting at the template's
			// position. Clones are named Row1 to Row34, and each row's new-item checker gets the
			// 1-based ghost id.
			rows[i] = (Transform)Instantiate(donorRow);
			rows[i].parent = donorRow.parent;
			rows[i].localScale = Vector3.one;
			rows[i].localPosition = donorRow.localPosition + new Vector3(0, -140, 0) * i;
			rows[i].name = "Row" + (i + 1).ToString();
			BestiaryNewItemChecker chkr = rows[i].GetChild(0).GetComponent<BestiaryNewItemChecker>();
			chkr.currentId = (i + 1);
			chkr.Check();
		}
		// The template is removed once it has been cloned, so it never shows as an extra row.
		DestroyObject(donorRow.gameObject);
		
		yield return null;
		
		for(int i = 0; i < rows.Length; i++)
		{
			// These lookups depend on the template's child order. Child 0 holds the centring
			// component and has the new-key marker at its own child 1. Child 1 is the name label.
			// Child 2 holds the picture and the five info labels at indexes 0–5. Reordering the
			// template's children breaks every lookup.
			newKeys[i] = rows[i].GetChild(0).GetChild(1);
			centerOnClick[i] = rows[i].GetChild(0).GetComponent<UICenterOnClick>();
			ghostNameLabels[i] = rows[i].GetChild(1).GetComponent<UILabel>();
			ghostTextures[i] = rows[i].GetChild(2).GetChild(0).GetComponent<UITexture>();
			// The path pads the id to two digits, so row 4 loads "GhostPics/04" and row 12 loads
			// "GhostPics/12". Each row gets its own copy of the loaded texture.
			ghostTextures[i].mainTexture = Instantiate(Resources.Load(
				"GhostPics/" + (i + 1 < 10 ? "0" : string.Empty) + (i + 1).ToString(), 
						typeof(Texture2D))) as Texture2D;
			ghostTypeLabels[i] = rows[i].GetChild(2).GetChild(1).GetComponent<UILabel>();
			ghostStateLabels[i] = rows[i].GetChild(2).GetChild(2).GetComponent<UILabel>();
			ghostRarityLabels[i] = rows[i].GetChild(2).GetChild(3).GetComponent<UILabel>();
			ghostCountLabels[i] = rows[i].GetChild(2).GetChild(4).GetComponent<UILabel>();
			ghostDescrLabels[i] = rows[i].GetChild(2).GetChild(5).GetComponent<UILabel>();
		}
		
		yield return null;
		
		loaded = true;
		UpdateRows();
	}
	
	void OnEnable()
	{
		GameEventManager.updateRowsBestiary += UpdateRows;
		GameEventManager.openCatchedGhost += OpenGhost;
	}
	
	void OnDisable()
	{
		GameEventManager.updateRowsBestiary -= UpdateRows;
		GameEventManager.openCatchedGhost -= OpenGhost;
	}
	
	void OpenGhost(int ghostId)
	{
		StartCoroutine(CenterGhost(ghostId));
	}

	/// <summary>
	/// Waits a frame, until the catch is saved and the rows are laid out, then centres the row.
	/// </summary>
	IEnumerator CenterGhost(int ghostId)
	{
		yield return null;
		// Ghost ids are 1-based, so ghost 1 uses centerOnClick[0]; calling OnClick centres the row
		// just as a tap would.
		centerOnClick[ghostId - 1].OnClick();
	}
	
	
	void UpdateRows()
	{
		// Until Start finishes, the arrays are not filled and nothing happens; Start calls this
		// method itself once loaded is true.
		if(loaded)
		{
			int opened = 0;
			for(int i = 0; i < rows.Length; i++)
			{
				if(checkUserLevel.IsGhostCatched(i + 1))
				{
					rows[i].gameObject.SetActive(true);
					ghostNameLabels[i].text = Words.ghostInfo[i, 0];
					ghostTypeLabels[i].text = Words.color_cyan + Words.type + ": " + Words.color_white + Words.ghostInfo[i, 1];
					ghostRarityLabels[i].text = Words.color_cyan + Words.rarity + ": " + Words.color_white + Words.ghostInfo[i, 2];
					ghostCountLabels[i].text = Words.color_cyan + Words.you_caught + ": " + Words.color_white + checkUserLevel.GetGhostCount(i + 1);
					ghostStateLabels[i].text = Words.color_cyan + Words.state + ": " + Words.color_white + Words.ghostInfo[i, 3];
					ghostDescrLabels[i].text = Words.ghostInfo[i, 4];
					opened ++;
				}
				else
				{
					rows[i].gameObject.SetActive(false);
				}
			}
			// The hint to go and catch ghosts is shown at full scale only when no ghost is caught,
			// and is otherwise hidden by scaling it to zero.
			if(opened == 0)
			{
				needCatchLabel.localScale = Vector3.one;
			}
			else
			{
				needCatchLabel.localScale = Vector3.zero;
			}
			table.Reposition();
			GameEventManager.SendCatchedGhostCount(opened);
		}
	}
	#endregion
}
