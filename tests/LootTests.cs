/*
 * Drives the loot demo components through played frames and mouse messages, then checks what they
 * change in the scene. An option button toggles one group flag on a generator. The generator
 * gathers its enabled prefab lists and, on click, replaces the tagged loot at each tagged mount.
 * Spawn force is drawn between a minimum and a maximum and turned by the generator's rotation. The
 * loot manager's running totals appear in coloured text. Each test builds its own objects, and
 * SceneTest clears them afterwards.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class LootTests : SceneTest {

	[Fact]
	public void OptionButtonSwitchesItsOwnGroupAndFadesOnHover () {
		DEMO_lootGenerator generator = Make<DEMO_lootGenerator>("Generator");
		generator.ammoPacksIcon = new[] { Engine.Prefab("Ammo icon") };
		DEMO_optionButton button = Make<DEMO_optionButton>("Option");
		Material material = button.gameObject.AddComponent<MeshRenderer>().material;
		button.target = generator;
		button.objectList = DEMO_optionButton.ObjectList.ammoPacksIcon;
		button.activeAtStartUp = true;
		button.clickState = new Color(0, 0, 0);
		button.overState = new Color(1, 0, 0);
		// The first frame applies activeAtStartUp, so the ammo flag turns on and the button's
		// texture sits at offset 0.5.
		Engine.PlayFrame();
		Assert.True(generator.generateAPI);
		Assert.False(generator.generateDB3);
		Assert.Equal(0.5f, material.mainTextureOffset.x);

		// The click toggles only the group named by objectList, and the texture offset moves to 0.
		button.gameObject.SendMessage("OnMouseDown");
		Assert.False(generator.generateAPI);
		Assert.Equal(0f, material.mainTextureOffset.x);

		// With deltaTime 0.1, the hover colour is expected at red 0.4 after one frame and 0.8
		// after three more, so the fade is spread over several frames rather than set at once.
		button.gameObject.SendMessage("OnMouseEnter");
		Engine.PlayFrame();
		Assert.Equal(0.4f, material.color.r, 3);
		Play(3);
		Assert.Equal(0.8f, material.color.r, 3);
	}

	[Fact]
	public void LootGeneratorClickReplacesTheLootAtEachMount () {
		DEMO_lootGenerator generator = Make<DEMO_lootGenerator>("Generator");
		generator.transform.rotation = Quaternion.Euler(0, 90, 0);
		generator.generateDB3 = generator.generateXPI = true;
		generator.dollarBills3D = new[] { Engine.Prefab("Bill") };
		generator.xpTokensIcon = new[] { Engine.Prefab("XP icon") };
		// Tagging the prefabs gives their clones the "loot" tag, which the later click and search
		// rely on.
		foreach(GameObject prefab in generator.dollarBills3D.Concat(generator.xpTokensIcon))
			prefab.tag = "loot";
		Engine.PlayFrame();
		// Only the enabled lists, bills then XP icons, are gathered into lootObjects on the first
		// frame.
		Assert.Equal(generator.dollarBills3D.Concat(generator.xpTokensIcon), generator.lootObjects);

		GameObject oldLoot = new GameObject("Old loot") { tag = "loot" };
		new GameObject("Mount A") { tag = "mount" }.transform.position = new Vector3(1, 0, 0);
		new GameObject("Mount B") { tag = "mount" }.transform.position = new Vector3(2, 0, 0);
		generator.gameObject.SendMessage("OnMouseDown");
		// The old loot still exists straight after the click, because Unity destroys objects only
		// at the end of the frame.
		Assert.True(oldLoot);
		Engine.PlayFrame();
		Assert.False(oldLoot);
		GameObject[] loot = GameObject.FindGameObjectsWithTag("loot");
		// One item is expected per mount, placed at that mount's x of 1 or 2, and each item takes
		// the generator's 90 degree yaw.
		Assert.Equal(new[] { 1f, 2f }, loot.Select(item => item.transform.position.x));
		Assert.All(loot, item => Assert.Contains(item.name, new[] { "Bill(Clone)", "XP icon(Clone)" }));
		Assert.All(loot, item => Assert.Equal(generator.transform.rotation, item.transform.rotation));
	}

	[Fact]
	public void SpawnedLootGetsAForceTurnedByItsRotation () {
		GameObject prefab = Engine.Prefab("Crate");
		prefab.AddComponent<Rigidbody>();
		LootGenerator generator = Make<LootGenerator>("Generator");
		generator.lootObjects = new[] { prefab };
		generator.transform.position = new Vector3(1, 2, 3);
		generator.transform.rotation = Quaternion.Euler(0, 90, 0);
		generator.addSpawnForce = true;
		// The local z range 0 to 1 becomes world x after the 90 degree turn about y, so velocity.x
		// lies in 0 to 1, y in 2 to 5, and z stays 0.
		generator.spawnForceMin = new Vector3(0, 2, 0);
		generator.spawnForceMax = new Vector3(0, 5, 1);
		generator.gameObject.SendMessage("OnMouseDown");
		GameObject crate = GameObject.Find("Crate(Clone)");
		AssertNear(generator.transform.position, crate.transform.position);
		Assert.Equal(generator.transform.rotation, crate.transform.rotation);
		Vector3 velocity = crate.GetComponent<Rigidbody>().velocity;
		Assert.InRange(velocity.y, 2f, 5f);
		Assert.InRange(velocity.x, 0f, 1f);
		Assert.Equal(0f, velocity.z, 3);
	}

	[Fact]
	public void SpawnedLootWithoutRigidbodyGetsAWarning () {
		LootGenerator generator = Make<LootGenerator>("Generator");
		generator.lootObjects = new[] { Engine.Prefab("Coin") };
		generator.addSpawnForce = true;
		generator.gameObject.SendMessage("OnMouseDown");
		Assert.True(GameObject.Find("Coin(Clone)"));
		// The warning is written to the console, which SceneTest captures in log.
		Assert.Contains("Coin(Clone) does not have a Rigidbody", log.ToString());
	}

	[Fact]
	public void LootManagerKeepsATotalATypeAndShowsThem () {
		LootManager manager = Make<LootManager>("Loot manager");
		manager.moneyTextColour = new Color(1, 1, 0);
		manager.hpTextColour = new Color(1, 0, 0);
		manager.ammoTextColour = new Color(0, 0, 1);
		manager.xpTextColour = new Color(0, 1, 0);
		string[] names = { "TEXT money", "TEXT hp", "TEXT ammo", "TEXT xp" };
		foreach(string name in names)
			Make<TextMesh>(name).gameObject.AddComponent<MeshRenderer>();
		// Totals add up per type, so the two money calls give 15; each text is found by its object
		// name.
		LootManager.IncreaseLoot(LootType.Money, 5);
		LootManager.IncreaseLoot(LootType.Health, 3);
		LootManager.IncreaseLoot(LootType.Ammo, 7);
		LootManager.IncreaseLoot(LootType.Experience, 2);
		LootManager.IncreaseLoot(LootType.Money, 10);
		Engine.PlayFrame();
		Assert.Equal(new[] { "$15", "HP - 3", "Ammo - 7", "XP - 2" }, names.Select(name => GameObject.Find(name).GetComponent<TextMesh>().text));
		Assert.Equal(new[] { manager.moneyTextColour, manager.hpTextColour, manager.ammoTextColour, manager.xpTextColour },
			names.Select(name => GameObject.Find(name).GetComponent<Renderer>().material.color));
	}
}
