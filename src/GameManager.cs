using UnityEngine;

/// <summary>
/// Progress shared between the scenes, kept in one static Instance: the comb's drag and set counts,
/// the dye sections and the shampoo drops.
/// </summary>
public class GameManager
{
	public static GameManager Instance = new GameManager();

	/// <summary>
	/// Where the comb tool was pressed, so it can be put back there.
	/// </summary>
	public Vector3 is_old_position;
	public bool b_dotReleased, b_arrowReached, b_color;
	/// <summary>
	/// False while the exit dialog shows.
	/// </summary>
	public bool play = true;
	public int i_coll, i_count, i_Coloer, i_color3, i_shampoDrop;
}
