/*
 * Spawns coin groups and fuel pickups ahead of the car as it drives along the x axis. Each frame,
 * Update reads only the car's x position and tests it against fixed one-unit windows. When the car
 * is in a window and that window's counter is still below its index, the block instantiates
 * prefabs at hard-coded world positions, all turned 180 degrees about y. Coins and fuel keep
 * separate static counters, so their triggers are independent and both kinds can fire in the same
 * frame. The counters only grow, so each trigger fires once until something lowers them, and
 * driving back to an earlier window spawns nothing.
 */
using UnityEngine;

public class InstantiationScript : MonoBehaviour
{
	/// <summary>
	/// Only this object's x position is read. Every trigger test reads it each frame, so it must be
	/// assigned.
	/// </summary>
	public GameObject Car;
	/// <summary>
	/// Within each group, the coin prefabs are placed left to right in the order 5, 10, 25, 50,
	/// 100.
	/// </summary>
	public GameObject Coin5;
	public GameObject Coin10;
	public GameObject Coin25;
	public GameObject Coin50;
	public GameObject Coin100;
	/// <summary>
	/// Prefab placed by the fuel triggers, one per trigger.
	/// </summary>
	public GameObject fuelBonus;
	/// <summary>
	/// The last fuel trigger fired; trigger k fires only while VarFuel &lt; k and sets it to k. Static, so it
	/// survives scene reloads and must be reset elsewhere for a replay to spawn anything again.
	/// </summary>
	public static int VarFuel = 0;
	/// <summary>
	/// The last coin trigger fired; trigger k fires only while total &lt; k and sets it to k. Static like
	/// VarFuel, so a reloaded scene starts with the old count.
	/// </summary>
	public static int total = 0;

	// Use this for initialization
	void Start ()
	{
	}
	
	// Update is called once per frame
	void Update ()
	{
		// The counter must be set inside the block: the car stays in the one-unit window
		// for several frames, and without the gate the group would spawn every frame. A car fast
		// enough to cross the window in a single frame skips the group; each later trigger sets
		// the counter to its own k, so it still fires once.
		if(Car.transform.position.x > 34 && Car.transform.position.x < 35 && total <1)
		{
			// From the starting value 0 this gives 1. The later triggers assign their index
			// outright instead of incrementing.
			total = total + 1;
			// Each coin's x is the window end plus an offset, and both terms grow by one per coin,
			// so the coins land two units apart: here at 46, 48, 50, 52 and 54, all at height 5.
			Instantiate(Coin5,new Vector3(34+12,5,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin10,new Vector3(35+13,5,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin25,new Vector3(36+14,5,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin50,new Vector3(37+15,5,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin100,new Vector3(38+16,5,0),Quaternion.Euler(0,180,0));
		}

		// Each window is open at both ends, so a car at exactly 110 or 111 does not fire it.
		if(Car.transform.position.x > 110 && Car.transform.position.x < 111 && total <2)
		{
			total = 2;
			// The coins fall at 121, 123, 125, 127 and 129, at height 3.
			Instantiate(Coin5,new Vector3(111+10,3,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin10,new Vector3(112+11,3,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin25,new Vector3(113+12,3,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin50,new Vector3(114+13,3,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin100,new Vector3(115+14,3,0),Quaternion.Euler(0,180,0));
		}

		
		if(Car.transform.position.x > 369 && Car.transform.position.x < 370 && total <3)
		{
			total = 3;
			// Heights rise 17, 18, 19, 20, 20, so this group climbs. The x values are 385, 388,
			// 390, 392 and 394; the first gap is three units because the offset jumps from 15 to
			// 17.
			Instantiate(Coin5,new Vector3(370+15,17,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin10,new Vector3(371+17,18,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin25,new Vector3(372+18,19,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin50,new Vector3(373+19,20,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin100,new Vector3(374+20,20,0),Quaternion.Euler(0,180,0));
		}

		if(Car.transform.position.x > 960 && Car.transform.position.x < 961 && total <4)
		{
			total = 4;
			Instantiate(Coin5,new Vector3(961+19,13,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin10,new Vector3(962+20,13,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin25,new Vector3(963+21,13,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin50,new Vector3(964+22,13,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin100,new Vector3(965+23,13,0),Quaternion.Euler(0,180,0));
		}
 
		// The next block tests this same 1500 to 1501 window.
		if(Car.transform.position.x > 1500 && Car.transform.position.x < 1501 && total <5)
		{
			total = 5;
			Instantiate(Coin5,new Vector3(1501+54,15,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin10,new Vector3(1502+55,15,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin25,new Vector3(1503+56,15,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin50,new Vector3(1504+57,15,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin100,new Vector3(1505+58,15,0),Quaternion.Euler(0,180,0));
		}

		// In the frame the car enters the shared window, the block above sets total to 5, which
		// still passes total < 6 here. Both groups therefore spawn together, one from 1555 to 1563
		// and one from 1635 to 1643.
		if(Car.transform.position.x > 1500 && Car.transform.position.x < 1501 && total <6)
		{
			total = 6;
			Instantiate(Coin5,new Vector3(1501+134,14,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin10,new Vector3(1502+135,14,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin25,new Vector3(1503+136,14,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin50,new Vector3(1504+137,14,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin100,new Vector3(1505+138,14,0),Quaternion.Euler(0,180,0));
		}
		

		if(Car.transform.position.x > 2250 && Car.transform.position.x < 2251 && total <7)
		{
			total = 7;
			// Ten coins sit in one row at height 20. The five-coin pattern repeats with the same
			// two-unit step, running from 2331 to 2349.
			Instantiate(Coin5,new Vector3(2251+80,20,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin10,new Vector3(2252+81,20,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin25,new Vector3(2253+82,20,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin50,new Vector3(2254+83,20,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin100,new Vector3(2255+84,20,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin5,new Vector3(2256+85,20,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin10,new Vector3(2257+86,20,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin25,new Vector3(2258+87,20,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin50,new Vector3(2259+88,20,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin100,new Vector3(2260+89,20,0),Quaternion.Euler(0,180,0));
		}
		
		if(Car.transform.position.x > 2880 && Car.transform.position.x < 2881 && total <8)
		{
			total = 8;
			// The coins run from 2902 to 2910 at height 28.
			Instantiate(Coin5,new Vector3(2881+21,28,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin10,new Vector3(2882+22,28,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin25,new Vector3(2883+23,28,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin50,new Vector3(2884+24,28,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin100,new Vector3(2885+25,28,0),Quaternion.Euler(0,180,0));
		}

		if(Car.transform.position.x > 3500 && Car.transform.position.x < 3501 && total <9)
		{
			total = 9;
			// The end coins sit at height 34 and the middle three at 35, forming a small arch over
			// x 3561 to 3569.
			Instantiate(Coin5,new Vector3(3501+60,34,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin10,new Vector3(3502+61,35,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin25,new Vector3(3503+62,35,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin50,new Vector3(3504+63,35,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin100,new Vector3(3505+64,34,0),Quaternion.Euler(0,180,0));
		}
		if(Car.transform.position.x > 4250 && Car.transform.position.x < 4251 && total <10)
		{
			total = 10;
			Instantiate(Coin5,new Vector3(4251+23,30,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin10,new Vector3(4252+24,30,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin25,new Vector3(4253+25,30,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin50,new Vector3(4254+26,30,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin100,new Vector3(4255+27,30,0),Quaternion.Euler(0,180,0));
		}

		if(Car.transform.position.x > 4370 && Car.transform.position.x < 4371 && total <11)
		{
			total = 11;
			// The coins run from 4411 to 4419 at heights 26, 27, 28, 28, 27.
			Instantiate(Coin5,new Vector3(4371+40,26,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin10,new Vector3(4372+41,27,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin25,new Vector3(4373+42,28,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin50,new Vector3(4374+43,28,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin100,new Vector3(4375+44,27,0),Quaternion.Euler(0,180,0));
		}

		if(Car.transform.position.x > 4625 && Car.transform.position.x < 4626 && total <12)
		{
			total = 12;
			Instantiate(Coin5,new Vector3(4626+40,26,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin10,new Vector3(4627+41,27,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin25,new Vector3(4628+42,27,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin50,new Vector3(4629+43,27,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin100,new Vector3(4630+44,26,0),Quaternion.Euler(0,180,0));
		}
		

		if(Car.transform.position.x > 4720 && Car.transform.position.x < 4721 && total <13)
		{
			total = 13;
			// The heights peak in the middle, 22, 23, 24, 23, 22, over x 4753 to 4761.
			Instantiate(Coin5,new Vector3(4721+32,22,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin10,new Vector3(4722+33,23,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin25,new Vector3(4723+34,24,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin50,new Vector3(4724+35,23,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin100,new Vector3(4725+36,22,0),Quaternion.Euler(0,180,0));
		}

		// Fuel trigger 17 uses the same window, so crossing 5150 spawns this group and that fuel
		// pickup in the same frame.
		if(Car.transform.position.x > 5150 && Car.transform.position.x < 5151 && total <14)
		{
			total = 14;
			// Here the base starts at the window's lower end, 5150, so the coins fall at 5208,
			// 5210, 5212, 5214 and 5216.
			Instantiate(Coin5,new Vector3(5150+58,33,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin10,new Vector3(5151+59,34,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin25,new Vector3(5152+60,34,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin50,new Vector3(5153+61,34,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin100,new Vector3(5154+62,33,0),Quaternion.Euler(0,180,0));
		}

		if(Car.transform.position.x > 5820 && Car.transform.position.x < 5821 && total <15)
		{
			// Last coin trigger. Once total reaches 15, no coin block passes its test again until
			// total is lowered.
			total = 15;
			Instantiate(Coin5,new Vector3(5821+44,26,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin10,new Vector3(5822+45,27,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin25,new Vector3(5823+46,27,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin50,new Vector3(5824+47,27,0),Quaternion.Euler(0,180,0));
			Instantiate(Coin100,new Vector3(5825+48,26,0),Quaternion.Euler(0,180,0));
		}
		


		//FuelBonus
		if(Car.transform.position.x > 230 && Car.transform.position.x < 231 && VarFuel <1)
		{
			// Fuel has its own counter, so coin triggers, fired or skipped, do not affect these
			// blocks.
			VarFuel = VarFuel + 1;
			// Unlike the coins, each pickup goes at one absolute point rather than a sum. This one
			// is 49 units past the window's upper end, at height 14.
			Instantiate(fuelBonus,new Vector3(280,14,0),Quaternion.Euler(0,180,0));
		}
		if(Car.transform.position.x > 480 && Car.transform.position.x < 481 && VarFuel <2)
		{
			VarFuel = 2;
			// Placed 26 units past the window's upper end, at height 24.
			Instantiate(fuelBonus,new Vector3(507,24,0),Quaternion.Euler(0,180,0));
		}
		if(Car.transform.position.x > 850 && Car.transform.position.x < 851 && VarFuel <3)
		{
			VarFuel = 3;
			Instantiate(fuelBonus,new Vector3(890,25,0),Quaternion.Euler(0,180,0));
		}
		
		if(Car.transform.position.x > 1040 && Car.transform.position.x < 1041 && VarFuel <4)
		{
			VarFuel = 4;
			Instantiate(fuelBonus,new Vector3(1080,42,0),Quaternion.Euler(0,180,0));
		}
		
		if(Car.transform.position.x > 1550 && Car.transform.position.x < 1551 && VarFuel <5)
		{
			VarFuel = 5;
			Instantiate(fuelBonus,new Vector3(1580,24,0),Quaternion.Euler(0,180,0));
		}
		
		if(Car.transform.position.x > 1770 && Car.transform.position.x < 1771 && VarFuel <6)
		{
			VarFuel = 6;
			Instantiate(fuelBonus,new Vector3(1810,13,0),Quaternion.Euler(0,180,0));
		}
		
		if(Car.transform.position.x > 2150 && Car.transform.position.x < 2151 && VarFuel <7)
		{
			VarFuel = 7;
			Instantiate(fuelBonus,new Vector3(2180,21,0),Quaternion.Euler(0,180,0));
		}
		
		if(Car.transform.position.x > 2380 && Car.transform.position.x < 2381 && VarFuel <8)
		{
			VarFuel = 8;
			Instantiate(fuelBonus,new Vector3(2410,23,0),Quaternion.Euler(0,180,0));
		}
		
		if(Car.transform.position.x > 2750 && Car.transform.position.x < 2751 && VarFuel <9)
		{
			VarFuel = 9;
			Instantiate(fuelBonus,new Vector3(2780,22,0),Quaternion.Euler(0,180,0));
		}
		
		if(Car.transform.position.x > 2980 && Car.transform.position.x < 2981 && VarFuel <10)
		{
			VarFuel = 10;
			Instantiate(fuelBonus,new Vector3(3010,23,0),Quaternion.Euler(0,180,0));
		}
		
		if(Car.transform.position.x > 3350 && Car.transform.position.x < 3351 && VarFuel <11)
		{
			VarFuel = 11;
			Instantiate(fuelBonus,new Vector3(3380,29,0),Quaternion.Euler(0,180,0));
		}
		
		if(Car.transform.position.x > 3580 && Car.transform.position.x < 3581 && VarFuel <12)
		{
			VarFuel = 12;
			Instantiate(fuelBonus,new Vector3(3610,22,0),Quaternion.Euler(0,180,0));
		}
		
		if(Car.transform.position.x > 3950 && Car.transform.position.x < 3951 && VarFuel <13)
		{
			VarFuel = 13;
			Instantiate(fuelBonus,new Vector3(3980,29,0),Quaternion.Euler(0,180,0));
		}

		if(Car.transform.position.x > 4180 && Car.transform.position.x < 4181 && VarFuel <14)
		{
			VarFuel = 14;
			Instantiate(fuelBonus,new Vector3(4210,22,0),Quaternion.Euler(0,180,0));
		}
		
		if(Car.transform.position.x > 4550 && Car.transform.position.x < 4551 && VarFuel <15)
		{
			VarFuel = 15;
			Instantiate(fuelBonus,new Vector3(4580,26,0),Quaternion.Euler(0,180,0));
		}
		
		if(Car.transform.position.x > 4770 && Car.transform.position.x < 4771 && VarFuel <16)
		{
			VarFuel = 16;
			Instantiate(fuelBonus,new Vector3(4800,35,0),Quaternion.Euler(0,180,0));
		}
		
		if(Car.transform.position.x > 5150 && Car.transform.position.x < 5151 && VarFuel <17)
		{
			VarFuel = 17;
			Instantiate(fuelBonus,new Vector3(5180,20,0),Quaternion.Euler(0,180,0));
		}
		
		if(Car.transform.position.x > 5380 && Car.transform.position.x < 5381 && VarFuel <18)
		{
			VarFuel = 18;
			Instantiate(fuelBonus,new Vector3(5410,21,0),Quaternion.Euler(0,180,0));
		}
		
		if(Car.transform.position.x > 5750 && Car.transform.position.x < 5751 && VarFuel <19)
		{
			VarFuel = 19;
			Instantiate(fuelBonus,new Vector3(5780,27,0),Quaternion.Euler(0,180,0));
		}
		
		if(Car.transform.position.x > 5970 && Car.transform.position.x < 5971 && VarFuel <20)
		{
			VarFuel = 20;
			// Last fuel trigger. After it VarFuel stays at 20, which closes every fuel window.
			Instantiate(fuelBonus,new Vector3(6000,35,0),Quaternion.Euler(0,180,0));
		}
	}
}
