using UnityEngine;

/// <summary>
/// Value holder for all loots
/// </summary>
public class LootManager : MonoBehaviour {
	public static LootType lootType; //Loot types Money, Health, Ammo, XP
	
	//Colors for each text label
	public Color moneyTextColour;
	public Color hpTextColour;
	public Color ammoTextColour;
	public Color xpTextColour;
	
	//Value holders, use static to allow quick access 
	static int moneyTotal;
	/// <summary>
	/// Static totals are shared by every LootManager and keep their values across scene loads.
	/// </summary>
	static int hpTotal;
	static int ammoTotal;
    static int xpTotal;
	
	/// <summary>
    /// Increases a specific loot type
	/// </summary>
	public static void IncreaseLoot(LootType type, int lootValue)
    {
		Debug.Log(type);
		
		//Which type of loot is being picked up
		switch(type)
		{
		    // A value not listed here falls through the switch and changes no total.
		    case LootType.Money: //Money
			    // Totals are plain int sums. Negative values subtract, and sums past int.MaxValue
			    // wrap to negative.
			    moneyTotal += lootValue;
			    Debug.Log("Total Money " + moneyTotal);
			    break;
		    case LootType.Health: // Health
			    hpTotal += lootValue;
			    Debug.Log("Total HP " + hpTotal);
			    break;
		    case LootType.Ammo: //Ammo
			    ammoTotal += lootValue;
			    Debug.Log("Total Ammo " + ammoTotal);
			    break;
		    case LootType.Experience: //XP
			    xpTotal += lootValue;
			    Debug.Log("Total XP " + xpTotal);
			    break;
		}
    }
	
	//Text version of the totals
	void Update()
	{
        //Find text labels and apply totals
	    GameObject lootTotalMoney = GameObject.Find("TEXT money");
	    // Each label is found by exact name every frame, and each needs a TextMesh and a Renderer,
	    // or this throws.
	    lootTotalMoney.GetComponent<TextMesh>().text = "$" + moneyTotal;
		// Reading .material gives this label its own material instance, so the colour change
		// affects only this label.
		lootTotalMoney.GetComponent<Renderer>().material.color = moneyTextColour;


	    GameObject lootTotalHP = GameObject.Find("TEXT hp");
	    lootTotalHP.GetComponent<TextMesh>().text = "HP - " + hpTotal;
		lootTotalHP.GetComponent<Renderer>().material.color = hpTextColour;
		
	    GameObject lootTotalAmmo = GameObject.Find("TEXT ammo");
	    lootTotalAmmo.GetComponent<TextMesh>().text = "Ammo - " + ammoTotal;
		lootTotalAmmo.GetComponent<Renderer>().material.color = ammoTextColour;
		
	    GameObject lootTotalXP = GameObject.Find("TEXT xp");
	    lootTotalXP.GetComponent<TextMesh>().text = "XP - " + xpTotal;
		lootTotalXP.GetComponent<Renderer>().material.color = xpTextColour;
	}
}
