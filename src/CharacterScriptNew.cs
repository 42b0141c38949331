/*
 * Holds Unity UI Image references for a character screen as public fields, which Unity shows in
 * the Inspector so they can be assigned there; the class's own code reads and changes none of
 * them.
 */
using UnityEngine;
using UnityEngine.UI;

public class CharacterScriptNew : MonoBehaviour {

	public Image Character_Big;
	/// <summary>
	/// Characters 1 to 3 have only a large image, with no button or locked and unlocked images.
	/// </summary>
	public Image Character_1_Big;
	public Image Character_2_Big;
	public Image Character_3_Big;
	/// <summary>
	/// From character 4 through 10, each character has four fields: button, locked image, unlocked
	/// image and large image.
	/// </summary>
	public Image btn_Character_4;
	public Image Character_4_Locked;
	public Image Character_4_Unlocked;
	public Image Character_4_Big;

	public Image btn_Character_5;
	public Image Character_5_Locked;
	public Image Character_5_Unlocked;
	public Image Character_5_Big;
	public Image btn_Character_6;
	public Image Character_6_Locked;
	public Image Character_6_Unlocked;
	public Image Character_6_Big;
	public Image btn_Character_7;
	public Image Character_7_Locked;
	public Image Character_7_Unlocked;
	public Image Character_7_Big;
	public Image btn_Character_8;
	public Image Character_8_Locked;
	public Image Character_8_Unlocked;
	public Image Character_8_Big;
	public Image btn_Character_9;
	public Image Character_9_Locked;
	public Image Character_9_Unlocked;
	public Image Character_9_Big;
	public Image btn_Character_10;
	public Image Character_10_Locked;
	public Image Character_10_Unlocked;
	public Image Character_10_Big;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
