/*
 * Tests InstantiationScript by moving the car along x and running one Update per frame. Clones are
 * counted by name prefix from the shared MonoBehaviour.instantiated list. The constructor clears
 * that list and resets the static total and VarFuel counters before sending Start, because these
 * survive between tests.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// The scripts keep static state, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// InstantiationScript on a car that the tests move along x, one Update a frame.
/// </summary>
public class SpawnTests
{
	readonly GameObject car = new GameObject("Car");
	readonly InstantiationScript spawner;

	public SpawnTests()
	{
		InstantiationScript.total = 0;
		InstantiationScript.VarFuel = 0;
		MonoBehaviour.instantiated.Clear();
		spawner = new InstantiationScript {
			Car = car,
			Coin5 = new GameObject("Coin5"),
			Coin10 = new GameObject("Coin10"),
			Coin25 = new GameObject("Coin25"),
			Coin50 = new GameObject("Coin50"),
			Coin100 = new GameObject("Coin100"),
			fuelBonus = new GameObject("fuelBonus"),
		};
		spawner.SendMessage("Start");
	}

	void Frame(float x)
	{
		car.transform.position = new Vector3(x, 0, 0);
		spawner.SendMessage("Update");
	}

	void DriveAcrossTheLevel()
	{
		// Steps of 0.5 from 0 up to and including 6000, so every trigger position along the way is
		// passed.
		for (float x = 0; x < 6001; x += 0.5f)
			Frame(x);
	}

	GameObject[] Spawned(string prefix)
	{
		return MonoBehaviour.instantiated.Where(o => o.name.StartsWith(prefix)).ToArray();
	}

	[Fact]
	public void EachCoinGroupSpawnsOnceAtItsPositions()
	{
		DriveAcrossTheLevel();

		GameObject[] coins = Spawned("Coin");
		// Across the whole level, 80 coins are expected, and no group is spawned twice.
		Assert.Equal(14 * 5 + 10, coins.Length);
		Assert.Equal(new[] { "Coin5(Clone)", "Coin10(Clone)", "Coin25(Clone)", "Coin50(Clone)", "Coin100(Clone)" },
			coins.Take(5).Select(c => c.name));
		// The first group is laid out 2 apart in x from 46 to 54, at height 5, turned 180 degrees
		// about y.
		Assert.Equal(new[] { 46f, 48, 50, 52, 54 }, coins.Take(5).Select(c => c.transform.position.x));
		Assert.Equal(5, coins[0].transform.position.y);
		Assert.Equal(180, coins[0].transform.rotation.eulerAngles.y);
		Assert.Equal(new Vector3(5873, 26, 0), coins.Last().transform.position);
	}

	[Fact]
	public void EachFuelPickupSpawnsOnceAtItsPosition()
	{
		DriveAcrossTheLevel();

		GameObject[] fuel = Spawned("fuelBonus(Clone)");
		Assert.Equal(20, fuel.Length);
		Assert.Equal(new Vector3(280, 14, 0), fuel[0].transform.position);
		Assert.Equal(new Vector3(6000, 35, 0), fuel.Last().transform.position);
	}

	[Fact]
	public void ATriggerFiresOnceWhileTheCarStaysInItsWindowAndNotOnItsEdges()
	{
		// Positions 34 and 35 are the open edges of the first window and spawn nothing. 34.5 and
		// 34.9 fall inside it, and together they produce only one group of five.
		Frame(34);
		Frame(35);
		Assert.Empty(MonoBehaviour.instantiated);

		Frame(34.5f);
		Frame(34.5f);
		Frame(34.9f);
		Assert.Equal(5, MonoBehaviour.instantiated.Count);

		// A car that crosses a window in one frame still gets the next group and pickup only once.
		Frame(109);
		Frame(112);
		Frame(229);
		Frame(232);
		Frame(369.5f);
		Frame(369.6f);
		Frame(480.5f);
		Frame(480.6f);
		Assert.Equal(10, Spawned("Coin").Length);
		Assert.Single(Spawned("fuelBonus"));
	}

	[Fact]
	public void TheTwoGroupsOfTheSharedWindowSpawnInOneFrame()
	{
		// Setting total to 4 places the counter at the shared window. A single frame at 1500.5
		// then spawns both groups, 10 coins starting at 1555 and 1635, and leaves total at 6.
		InstantiationScript.total = 4;

		Frame(1500.5f);

		GameObject[] coins = Spawned("Coin");
		Assert.Equal(10, coins.Length);
		Assert.Equal(1555, coins[0].transform.position.x);
		Assert.Equal(1635, coins[5].transform.position.x);
		Assert.Equal(6, InstantiationScript.total);
	}
}
