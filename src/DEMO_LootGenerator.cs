using UnityEngine;
using System.Collections.Generic;
/// <summary>
///  Used to spawn all gimmick types, display all options for each gimmick,
///  destroy the original object and replace it with the gimmick version
/// </summary>
public class DEMO_lootGenerator : MonoBehaviour 
{

//Used in LootGenerator.cs (Loot folder version) in the lootObjects array
//Parent array that contains child arrays for each option
//If used in actual game, can remove the array and just call the childs like "dollarBills3D"
public GameObject[] lootObjects;

//Dollar Bills 3D
public bool generateDB3;
public GameObject[] dollarBills3D;

//Gold Bars 3D
public bool generateGB3;
public GameObject[] goldBars3D;

//Gold Coins 3D
public bool generateGC3;
public GameObject[] goldCoins3D;

//Health Boosters 3D
public bool generateHB3;
public GameObject[] healthBoosters3D;

//Ammo Packs 3D
public bool generateAP3;
public GameObject[] ammoPacks3D;

//XP Tokens 3D
public bool generateXP3;
public GameObject[] xpTokens3D;

//Dollar Bills Icon
public bool generateDBI;
public GameObject[] dollarBillsIcon;

//Gold Bars Icon
public bool generateGBI;
public GameObject[] goldBarsIcon;

//Gold Coins Icon
public bool generateGCI;
public GameObject[] goldCoinsIcon;

//Health Boosters Icon
public bool generateHBI;
public GameObject[] healthBoostersIcon;

//Ammo Packs Icon
public bool generateAPI;
public GameObject[] ammoPacksIcon;

//XP Tokens Icon
public bool generateXPI;
public GameObject[] xpTokensIcon;
 
/// <summary>
/// Reused scratch list, cleared each step so no new list is allocated.
/// </summary>
private List<GameObject> tempArray = new List<GameObject>();

/// <summary>
/// Rebuilds lootObjects every physics step from the enabled groups, overwriting any value set in
/// the Inspector. A toggled flag takes effect by the next step. Each enabled group's array must be
/// assigned, or reading its Length throws.
/// </summary>
void FixedUpdate ()
{
tempArray.Clear();

// Groups are appended in a fixed order. Picks are random, so the order only shapes the array
// layout.
if(generateDB3 == true)
{
	for(int i = 0; i < dollarBills3D.Length; i++)
	{
		GameObject lootItem = dollarBills3D[i];
		tempArray.Add (lootItem);
	}
}

if(generateDBI == true)
{
	for(int i = 0; i < dollarBillsIcon.Length; i++)
	{
		GameObject lootItem = dollarBillsIcon[i];
		tempArray.Add (lootItem);
	}
}

if(generateGB3 == true)
{
	for(int i = 0; i < goldBars3D.Length; i++)
	{
		GameObject lootItem = goldBars3D[i];
		tempArray.Add (lootItem);
	}
}

if(generateGBI == true)
{
	for(int i = 0; i < goldBarsIcon.Length; i++)
	{
		GameObject lootItem = goldBarsIcon[i];
		tempArray.Add (lootItem);
	}
}

if(generateGC3 == true)
{
	for(int i = 0; i < goldCoins3D.Length; i++)
	{
		GameObject lootItem = goldCoins3D[i];
		tempArray.Add (lootItem);
	}
}

if(generateGCI == true)
{
	for(int i = 0; i < goldCoinsIcon.Length; i++)
	{
		GameObject lootItem = goldCoinsIcon[i];
		tempArray.Add (lootItem);
	}
}

if(generateHB3 == true)
{
	for(int i = 0; i < healthBoosters3D.Length; i++)
	{
		GameObject lootItem = healthBoosters3D[i];
		tempArray.Add (lootItem);
	}
}

if(generateHBI == true)
{
	for(int i = 0; i < healthBoostersIcon.Length; i++)
	{
		GameObject lootItem = healthBoostersIcon[i];
		tempArray.Add (lootItem);
	}
}

if(generateAP3 == true)
{
	for(int i = 0; i < ammoPacks3D.Length; i++)
	{
		GameObject lootItem = ammoPacks3D[i];
		tempArray.Add (lootItem);
	}
}

if(generateAPI == true)
{
	for(int i = 0; i < ammoPacksIcon.Length; i++)
	{
		GameObject lootItem = ammoPacksIcon[i];
		tempArray.Add (lootItem);
	}
}

if(generateXP3 == true)
{
	for(int i = 0; i < xpTokens3D.Length; i++)
	{
		GameObject lootItem = xpTokens3D[i];
		tempArray.Add (lootItem);
	}
}

if(generateXPI == true)
{
	for(int i = 0; i < xpTokensIcon.Length; i++)
	{
		GameObject lootItem = xpTokensIcon[i];
		tempArray.Add (lootItem);
	}
}
	// With every flag off this becomes empty, and GenerateLoot then spawns nothing.
	lootObjects = tempArray.ToArray();
}	
	
	//You can click this gameObject to generate loot
	void OnMouseDown ()
	{
		// Needs a Collider on this object to receive the click.
		GenerateLoot();
	}

	//Generates a random loot object from the lootObjects array
	void GenerateLoot () 
	{
		//Destroy old loot items
		GameObject[] lootClear = GameObject.FindGameObjectsWithTag("loot");
		// Destroy takes effect at the end of the frame, so the cleared loot still exists while the
		// new items spawn.
		for(int i = 0; i < lootClear.Length; i++)
		{
		Destroy (lootClear[i]);
		}
		
		//Spawn New
		GameObject[] mounts = GameObject.FindGameObjectsWithTag("mount");
		// Spawns one item per object tagged mount, at the mount's position but with this
		// generator's rotation, while there is loot to pick.
		for(int counter = 0; counter < mounts.Length && lootObjects.Length > 0; counter++)
		{
		//Pick a random item
		GameObject toSpawn = lootObjects[Random.Range(0, lootObjects.Length)];

		//Spawn
		Instantiate(toSpawn, mounts[counter].transform.position, transform.rotation);

		}
	}

}
