/*
 * Stores player progress and settings in PlayerPrefs, using the name of each PlayerPrefID member
 * as the key. Paired get and set members read and write the unlocked level counts, upgrade levels,
 * meat, audio levels and graphics quality. Per-animal kill counts and per-level stars append the
 * index to the key, so each index has its own entry. The totals are computed on every read from
 * the per-animal counts for indices 0 to 11, with meat weighted by AnimalMeatValue. Missing keys
 * read as 0, except sound, music and graphics quality, which read as 1.
 */
namespace Database {
	using UnityEngine;

	public static class DataBase {

		/// <summary>
		/// Meat per kill. get_TotalMeatCollected reads these values by kill index in this
		/// declaration order.
		/// </summary>
		public enum AnimalMeatValue
		{
			Rabbit 			= 20,
			Goat 			= 80,
			Zebra 			= 120,
			Stage 			= 130,
			Fox 			= 150,
			Wolf 			= 175,
			Boar 			= 200,
			Bear 			= 250,
			Elephant 		= 360,
			Crocodile 		= 320,
			Rhinoceros 		= 400,
			Lion 			= 300,
		};

		/// <summary>
		/// Cost per upgrade level, indexed from 0; get_LevelUPCost accepts levels 0 to 9, and any
		/// other index throws.
		/// </summary>
		static int[] levelUPCost = new int[] { 200, 250, 400, 600, 850, 1200, 1500, 3000, 4500, 6000 };

		/// <summary>
		/// The keys are the member names returned by ToString, so renaming a member leaves its
		/// saved value under the old key, where it is no longer read.
		/// </summary>
		public enum PlayerPrefID
		{
			ADx0x00f91,    // Adventure levels unlocked
			BAx0x00f63,    // Battle levels unlocked
			STx0x00f11,    // Stamina
			SNx0x00f88,    // Strength
			SPx0x00f51,    // Speed
			MTx0x05f21,    // MeatCollected
			MLx0x05f01,    // MusicLevel
			SLx0x05f61,    // SoundLevel
			AKx0x05f61,    // Animal Killed
			TAxK0x05f61,   // Total Animal Killed (Not in use)
			TMxK0x05f61,   // Total Meat Collected (Not in use)
			ADxS0x05861,   // Adventure Star Collection
			BTxS0x05861,   // Battle level star
			QAxS0x05861,   // Graphics Quality
		};
		public static bool get_AdventureLevelLock(int value)
		{
			// Returns true when the stored count of unlocked levels is below value: with 3 stored,
			// value 5 is locked and value 3 is not.
			return PlayerPrefs.GetInt (PlayerPrefID.ADx0x00f91.ToString(), 0) < value ? true : false;
		}

		public static int get_AdeventureLevelsUnlocked
		{
			get
			{
				return PlayerPrefs.GetInt (PlayerPrefID.ADx0x00f91.ToString(), 0);
			}
		}

		public static void set_AdventureLevelLock(int value)
		{
			// Overwrites the count outright, so passing a smaller number locks levels again.
			PlayerPrefs.SetInt (PlayerPrefID.ADx0x00f91.ToString (), value);
		}

		//**********************************Battle**********************************
		public static bool get_BattleLevelLock(int value)
		{
			return PlayerPrefs.GetInt (PlayerPrefID.BAx0x00f63.ToString(), 0) < value ? true : false;
		}

		public static int get_BattleLevelsUnlocked
		{
			get
			{
				return PlayerPrefs.GetInt (PlayerPrefID.BAx0x00f63.ToString(), 0);
			}
		}

		public static void set_BattleLevelLock(int value)
		{
			PlayerPrefs.SetInt (PlayerPrefID.BAx0x00f63.ToString (), value);
		}


		//**********************************AnimalKilled**********************************
		public static int get_AnimalKilled(int value)
		{
			// The key is the enum name followed by the index, so index 3 and index 13 read
			// separate entries.
			return PlayerPrefs.GetInt (PlayerPrefID.AKx0x05f61.ToString () + value, 0);
		}

		public static void set_AnimalKilled(int index)
		{
			// Reads the count and writes it back plus one, adding one kill for this index; a count
			// never stored starts at 0.
			PlayerPrefs.SetInt (PlayerPrefID.AKx0x05f61.ToString () + index, DataBase.get_AnimalKilled (index) + 1);
		}
			
		//**********************************Adventure Star**********************************
		// Adventure Star Collection
		public static int get_AdventureStar(int value)
		{
			// Returns 0 for a level with no stored stars.
			return PlayerPrefs.GetInt (PlayerPrefID.ADxS0x05861.ToString () + value, 0);
		}

		public static void set_AdventureStar(int index, int value)
		{
			PlayerPrefs.SetInt (PlayerPrefID.ADxS0x05861.ToString () + index, value);
		}

		//**********************************TotalAnimalKilled**********************************
		public static int get_TotalAnimalKilled
		{
			get
			{
				int _totalAnimalKilled = 0;

				// Counts all twelve animal indices, 0 to 11.
				for (int i = 0; i < 12; i++)
				{
					_totalAnimalKilled += get_AnimalKilled(i);
				}

				return _totalAnimalKilled;
			}
		}

	
		//**********************************TotalMeatCollected**********************************
		public static int get_TotalMeatCollected
		{
			get
			{
				// Example: 2 rabbit kills and 1 goat kill give 2*20 + 1*80 = 120 meat.
				int _totalMeatCollected = 0;

				_totalMeatCollected += get_AnimalKilled(0) * (int)AnimalMeatValue.Rabbit;
				_totalMeatCollected += get_AnimalKilled(1) * (int)AnimalMeatValue.Goat;
				_totalMeatCollected += get_AnimalKilled(2) * (int)AnimalMeatValue.Zebra;
				_totalMeatCollected += get_AnimalKilled(3) * (int)AnimalMeatValue.Stage;
				_totalMeatCollected += get_AnimalKilled(4) * (int)AnimalMeatValue.Fox;
				_totalMeatCollected += get_AnimalKilled(5) * (int)AnimalMeatValue.Wolf;
				_totalMeatCollected += get_AnimalKilled(6) * (int)AnimalMeatValue.Boar;
				_totalMeatCollected += get_AnimalKilled(7) * (int)AnimalMeatValue.Bear;
				_totalMeatCollected += get_AnimalKilled(8) * (int)AnimalMeatValue.Elephant;
				_totalMeatCollected += get_AnimalKilled(9) * (int)AnimalMeatValue.Crocodile;
				_totalMeatCollected += get_AnimalKilled(10) * (int)AnimalMeatValue.Rhinoceros;
				_totalMeatCollected += get_AnimalKilled(11) * (int)AnimalMeatValue.Lion;

				return _totalMeatCollected;
			}
		}
		//**********************************StaminaLevel**********************************
		public static int get_currentStaminaLevel()
		{
			// Upgrade levels default to 0, which is also the first valid index into levelUPCost.
			return PlayerPrefs.GetInt( PlayerPrefID.STx0x00f11.ToString(), 0);
		}

		public static void set_currentStaminaLevel(int value)
		{
			PlayerPrefs.SetInt(PlayerPrefID.STx0x00f11.ToString(), value);
		}

		//**********************************StrenghtLevel**********************************
		public static int get_currentStrengthLevel()
		{
			return PlayerPrefs.GetInt( PlayerPrefID.SNx0x00f88.ToString(), 0);
		}

		public static void set_currentStrengthLevel(int value)
		{
			PlayerPrefs.SetInt(PlayerPrefID.SNx0x00f88.ToString(), value);
		}

		//**********************************SpeedLevel**********************************
		public static int get_currentSpeedLevel()
		{
			return PlayerPrefs.GetInt( PlayerPrefID.SPx0x00f51.ToString(), 0);
		}

		public static void set_currentSpeedthLevel(int value)
		{
			// The setter's name differs from get_currentSpeedLevel, but both use the same key.
			PlayerPrefs.SetInt(PlayerPrefID.SPx0x00f51.ToString(), value);
		}


		//**********************************MeatCollected**********************************
		public static int get_MeatCollected()
		{
			return PlayerPrefs.GetInt(PlayerPrefID.MTx0x05f21.ToString(), 0);
		}

		public static void set_MeatCollected(int value)
		{
			// This spendable count is stored on its own; get_TotalMeatCollected is derived from
			// kills and does not read it.
			PlayerPrefs.SetInt(PlayerPrefID.MTx0x05f21.ToString(), value);
		}

		//**********************************SoundLevel**********************************
		public static float get_SoundLevel
		{
			get
			{
				// Defaults to 1 when never set.
				return PlayerPrefs.GetFloat( PlayerPrefID.SLx0x05f61.ToString(), 1);
			}
		}

		public static void set_SoundLevel(float value)
		{
			PlayerPrefs.SetFloat(PlayerPrefID.SLx0x05f61.ToString(), value);
		}

		//**********************************MusicLevel**********************************
		public static float get_MusicLevel
		{
			get
			{
				return PlayerPrefs.GetFloat( PlayerPrefID.MLx0x05f01.ToString(), 1);
			}
		}

		public static void set_MusicLevel(float value)
		{
			PlayerPrefs.SetFloat(PlayerPrefID.MLx0x05f01.ToString(), value);
		}


		//**********************************GetLevelUPCost**********************************
		public static int get_LevelUPCost(int currerntLevel)
		{
			return levelUPCost[currerntLevel];
		}


		//**********************************Graphics Setting**********************************
		public static void Set_GraphicsQuality(int value)
		{
			PlayerPrefs.SetInt(PlayerPrefID.QAxS0x05861.ToString(), value);
		}

		/// <summary>
		/// Graphics quality defaults to 1 when unset, while the level and stat values default to 0.
		/// </summary>
		public static int get_GraphicsQuality { get { return PlayerPrefs.GetInt(PlayerPrefID.QAxS0x05861.ToString(), 1); } }

	} // End of DataBase.
}
