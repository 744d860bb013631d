/*
 * A static table of per-level settings indexed by level number; the class has no behaviour of its
 * own, and its 101 rows mean only numbers up to 100 can index it. Rows come in blocks of four:
 * goals untimed, targets untimed, goals timed, targets timed, so odd levels ask for goals and even
 * ones for targets. Difficulty climbs in steps: the goal or target count every 24 levels and the
 * keeper level every 20. Level 27, for example, is timed at 35 s with 10 kicks, 3 goals and keeper
 * level 2.
 */
using UnityEngine;

/// <summary>
/// The level table, indexed by level number (index 0 is unused). Goal levels have goals to make and no
/// targets, target levels the reverse. levelTime is in whole seconds: the limit of a timed level, and the
/// clock that Timer runs for the modes on an untimed one.
/// </summary>
public class LevelInstatination : MonoBehaviour
{
	/// <summary>
	/// One row of the table. Its fields are public and writable, and rows are shared through the
	/// static array, so a change made through a row stays in the table for every later reader.
	/// </summary>
	public class LevelDetails
	{
		/// <summary>
		/// 60 on every untimed row; on timed rows it is 30 up to level 24, then 35, 40 and 45 for
		/// each following 24 levels, and 50 for 99 and 100.
		/// </summary>
		public int levelTime;
		/// <summary>
		/// True for the third and fourth row of each block of four, e.g. levels 3, 4, 7 and 8.
		/// </summary>
		public bool isTimeEnabled;
		/// <summary>
		/// True on the third block of four in each twelve levels: 9 to 12, 21 to 24, and so on up
		/// to 93 to 96.
		/// </summary>
		public bool isWind;
		/// <summary>
		/// Always 10 on timed rows; on untimed rows it is 4 up to level 24, 5 up to 72, 6 up to 96,
		/// and 7 for 97 and 98.
		/// </summary>
		public int remainingHits;
		/// <summary>
		/// Nonzero only on even levels, where goals is 0: 2 up to level 24, then one more for each
		/// following 24 levels, and 6 for 98 and 100.
		/// </summary>
		public int targets;
		/// <summary>
		/// The same counts on odd levels, where targets is 0; level 97 asks for 6.
		/// </summary>
		public int goals;
		/// <summary>
		/// Rises by one every 20 levels, from 1 on levels 1 to 20 up to 5 on levels 81 to 100.
		/// </summary>
		public int keeperLevel;

		/// <summary>
		/// Arguments are positional in the order listed above the table; targets and goals are both
		/// ints, so swapping them would still compile.
		/// </summary>
		public LevelDetails(int levelTime, bool isTimeEnabled, bool isWind, int remainingHits, int targets, int goals, int keeperLevel)
		{
			this.levelTime = levelTime;
			this.isTimeEnabled = isTimeEnabled;
			this.isWind = isWind;
			this.remainingHits = remainingHits;
			this.targets = targets;
			this.goals = goals;
			this.keeperLevel = keeperLevel;
		}
	}

	// levelTime, isTimeEnabled, isWind, remainingHits, targets, goals, keeperLevel
	public static LevelDetails[] levelsArray =
	{
		new LevelDetails(0, false, false, 0, 0, 0, 0), // 0, unused
		new LevelDetails(60, false, false, 4, 0, 2, 1), // 1
		new LevelDetails(60, false, false, 4, 2, 0, 1), // 2
		new LevelDetails(30, true, false, 10, 0, 2, 1), // 3
		new LevelDetails(30, true, false, 10, 2, 0, 1), // 4
		new LevelDetails(60, false, false, 4, 0, 2, 1), // 5
		new LevelDetails(60, false, false, 4, 2, 0, 1), // 6
		new LevelDetails(30, true, false, 10, 0, 2, 1), // 7
		new LevelDetails(30, true, false, 10, 2, 0, 1), // 8
		new LevelDetails(60, false, true, 4, 0, 2, 1), // 9
		new LevelDetails(60, false, true, 4, 2, 0, 1), // 10
		new LevelDetails(30, true, true, 10, 0, 2, 1), // 11
		new LevelDetails(30, true, true, 10, 2, 0, 1), // 12
		new LevelDetails(60, false, false, 4, 0, 2, 1), // 13
		new LevelDetails(60, false, false, 4, 2, 0, 1), // 14
		new LevelDetails(30, true, false, 10, 0, 2, 1), // 15
		new LevelDetails(30, true, false, 10, 2, 0, 1), // 16
		new LevelDetails(60, false, false, 4, 0, 2, 1), // 17
		new LevelDetails(60, false, false, 4, 2, 0, 1), // 18
		new LevelDetails(30, true, false, 10, 0, 2, 1), // 19
		new LevelDetails(30, true, false, 10, 2, 0, 1), // 20
		new LevelDetails(60, false, true, 4, 0, 2, 2), // 21
		new LevelDetails(60, false, true, 4, 2, 0, 2), // 22
		new LevelDetails(30, true, true, 10, 0, 2, 2), // 23
		new LevelDetails(30, true, true, 10, 2, 0, 2), // 24
		new LevelDetails(60, false, false, 5, 0, 3, 2), // 25
		new LevelDetails(60, false, false, 5, 3, 0, 2), // 26
		new LevelDetails(35, true, false, 10, 0, 3, 2), // 27
		new LevelDetails(35, true, false, 10, 3, 0, 2), // 28
		new LevelDetails(60, false, false, 5, 0, 3, 2), // 29
		new LevelDetails(60, false, false, 5, 3, 0, 2), // 30
		new LevelDetails(35, true, false, 10, 0, 3, 2), // 31
		new LevelDetails(35, true, false, 10, 3, 0, 2), // 32
		new LevelDetails(60, false, true, 5, 0, 3, 2), // 33
		new LevelDetails(60, false, true, 5, 3, 0, 2), // 34
		new LevelDetails(35, true, true, 10, 0, 3, 2), // 35
		new LevelDetails(35, true, true, 10, 3, 0, 2), // 36
		new LevelDetails(60, false, false, 5, 0, 3, 2), // 37
		new LevelDetails(60, false, false, 5, 3, 0, 2), // 38
		new LevelDetails(35, true, false, 10, 0, 3, 2), // 39
		new LevelDetails(35, true, false, 10, 3, 0, 2), // 40
		new LevelDetails(60, false, false, 5, 0, 3, 3), // 41
		new LevelDetails(60, false, false, 5, 3, 0, 3), // 42
		new LevelDetails(35, true, false, 10, 0, 3, 3), // 43
		new LevelDetails(35, true, false, 10, 3, 0, 3), // 44
		new LevelDetails(60, false, true, 5, 0, 3, 3), // 45
		new LevelDetails(60, false, true, 5, 3, 0, 3), // 46
		new LevelDetails(35, true, true, 10, 0, 3, 3), // 47
		new LevelDetails(35, true, true, 10, 3, 0, 3), // 48
		new LevelDetails(60, false, false, 5, 0, 4, 3), // 49
		new LevelDetails(60, false, false, 5, 4, 0, 3), // 50
		new LevelDetails(40, true, false, 10, 0, 4, 3), // 51
		new LevelDetails(40, true, false, 10, 4, 0, 3), // 52
		new LevelDetails(60, false, false, 5, 0, 4, 3), // 53
		new LevelDetails(60, false, false, 5, 4, 0, 3), // 54
		new LevelDetails(40, true, false, 10, 0, 4, 3), // 55
		new LevelDetails(40, true, false, 10, 4, 0, 3), // 56
		new LevelDetails(60, false, true, 5, 0, 4, 3), // 57
		new LevelDetails(60, false, true, 5, 4, 0, 3), // 58
		new LevelDetails(40, true, true, 10, 0, 4, 3), // 59
		new LevelDetails(40, true, true, 10, 4, 0, 3), // 60
		new LevelDetails(60, false, false, 5, 0, 4, 4), // 61
		new LevelDetails(60, false, false, 5, 4, 0, 4), // 62
		new LevelDetails(40, true, false, 10, 0, 4, 4), // 63
		new LevelDetails(40, true, false, 10, 4, 0, 4), // 64
		new LevelDetails(60, false, false, 5, 0, 4, 4), // 65
		new LevelDetails(60, false, false, 5, 4, 0, 4), // 66
		new LevelDetails(40, true, false, 10, 0, 4, 4), // 67
		new LevelDetails(40, true, false, 10, 4, 0, 4), // 68
		new LevelDetails(60, false, true, 5, 0, 4, 4), // 69
		new LevelDetails(60, false, true, 5, 4, 0, 4), // 70
		new LevelDetails(40, true, true, 10, 0, 4, 4), // 71
		new LevelDetails(40, true, true, 10, 4, 0, 4), // 72
		new LevelDetails(60, false, false, 6, 0, 5, 4), // 73
		new LevelDetails(60, false, false, 6, 5, 0, 4), // 74
		new LevelDetails(45, true, false, 10, 0, 5, 4), // 75
		new LevelDetails(45, true, false, 10, 5, 0, 4), // 76
		new LevelDetails(60, false, false, 6, 0, 5, 4), // 77
		new LevelDetails(60, false, false, 6, 5, 0, 4), // 78
		new LevelDetails(45, true, false, 10, 0, 5, 4), // 79
		new LevelDetails(45, true, false, 10, 5, 0, 4), // 80
		new LevelDetails(60, false, true, 6, 0, 5, 5), // 81
		new LevelDetails(60, false, true, 6, 5, 0, 5), // 82
		new LevelDetails(45, true, true, 10, 0, 5, 5), // 83
		new LevelDetails(45, true, true, 10, 5, 0, 5), // 84
		new LevelDetails(60, false, false, 6, 0, 5, 5), // 85
		new LevelDetails(60, false, false, 6, 5, 0, 5), // 86
		new LevelDetails(45, true, false, 10, 0, 5, 5), // 87
		new LevelDetails(45, true, false, 10, 5, 0, 5), // 88
		new LevelDetails(60, false, false, 6, 0, 5, 5), // 89
		new LevelDetails(60, false, false, 6, 5, 0, 5), // 90
		new LevelDetails(45, true, false, 10, 0, 5, 5), // 91
		new LevelDetails(45, true, false, 10, 5, 0, 5), // 92
		new LevelDetails(60, false, true, 6, 0, 5, 5), // 93
		new LevelDetails(60, false, true, 6, 5, 0, 5), // 94
		new LevelDetails(45, true, true, 10, 0, 5, 5), // 95
		new LevelDetails(45, true, true, 10, 5, 0, 5), // 96
		new LevelDetails(60, false, false, 7, 0, 6, 5), // 97
		new LevelDetails(60, false, false, 7, 6, 0, 5), // 98
		new LevelDetails(50, true, false, 10, 0, 6, 5), // 99
		new LevelDetails(50, true, false, 10, 6, 0, 5)  // 100
	};
}
