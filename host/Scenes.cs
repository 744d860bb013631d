// Unity's part: builds each scene's objects, tags, components and the inspector fields the scripts read,
// and the prefabs that Resources.Load gives out. Nothing of the game's rules lives here.
using System.Collections.Generic;
using System.Linq;
using StandIn;
using UnityEngine;

namespace Host
{
	public static class Scenes
	{
		/// <summary>
		/// Program rejects a first argument that is not in this list, and Build has a case for each
		/// of these four names, so a scene added here also needs a case there.
		/// </summary>
		public static readonly string[] Names = { "GamePlay", "Modes", "Match", "MenuScene" };

		/// <summary>Starts afresh in a scene, with the game mode and level the menus would have chosen.</summary>
		public static void Open(string scene, string gameMode, int level)
		{
			Engine.Reset();
			Engine.Prefabs = Prefab;
			Engine.Scenes = Build;
			StoreKitPlugin.Connect(typeof(IOS_StoreKitManagerScript).Assembly);
			// The statics are set before LoadLevel so the new scene's scripts read this mode and
			// level when they start; the episode is always reset to 1.
			ControllerScript.GAME_MODE = gameMode;
			ControllerScript.CURRENT_PLAYING_LEVEL = level;
			ControllerScript.CURRENT_PLAYING_EPISODE = 1;
			Application.LoadLevel(scene);
		}

		/// <summary>
		/// With a parent the position is local to that parent; without one the object is a root and
		/// the position is in world space.
		/// </summary>
		static GameObject Make(string name, string tag = "Untagged", GameObject parent = null, Vector3 position = default(Vector3))
		{
			GameObject go = new GameObject(name) { tag = tag };
			if (parent != null)
			{
				go.transform.parent = parent.transform;
				go.transform.localPosition = position;
			}
			else
				go.transform.position = position;
			return go;
		}

		/// <summary>
		/// The widget and, when localized, a UILocalize share one new child object; a null parent
		/// makes it a root, as with the wind widgets below.
		/// </summary>
		static T Label<T>(string name, GameObject parent, bool localized = false) where T : UIWidget
		{
			GameObject go = Make(name, "Untagged", parent);
			T widget = go.AddComponent<T>();
			if (localized)
				go.AddComponent<UILocalize>();
			return widget;
		}

		/// <summary>
		/// Installed as Engine.Scenes, this returns true once the named scene's objects exist and
		/// false for any name it does not know; GamePlay and Modes share one layout.
		/// </summary>
		static bool Build(string scene)
		{
			switch (scene)
			{
			case "GamePlay":
			case "Modes":
				Play(scene);
				return true;
			case "Match":
				Match();
				return true;
			case "MenuScene":
				Menu();
				return true;
			}
			return false;
		}

		/// <summary>
		/// GamePlay and Modes differ in three places: the ball's script, the ShootAI object that
		/// only GamePlay has, and the GameManager that Modes disables in favour of GamePlayManager.
		/// </summary>
		static void Play(string scene)
		{
			GameObject camera = Make("Main Camera", "MainCamera", null, new Vector3(0, 3.5f, 10));
			camera.transform.eulerAngles = new Vector3(6, 360f, 0);
			camera.AddComponent<Camera>();
			GameObject music = Make("BackgroundMusic");
			music.AddComponent<AudioSource>();
			music.AddComponent<BackgroundMusicController>();
			GameObject effects = Make("SoundEffects");
			effects.AddComponent<AudioSource>();
			effects.AddComponent<SoundEffectManager>();

			// The labels hang under the HUD object, while HUDManagerScript sits on a separate
			// object and reaches them only through the fields set here.
			GameObject hud = Make("HUD", "HUD");
			GameObject hudManager = Make("HUDManager");
			HUDManagerScript h = hudManager.AddComponent<HUDManagerScript>();
			h.scoreLabel = Label<UILabel>("Score", hud);
			h.teamNameLabel = Label<UILabel>("TeamName", hud, true);
			h.levelNumberLabel = Label<UILabel>("LevelNumber", hud);
			h.timerOrModeIDLabel = Label<UILabel>("TimerOrModeID", hud);
			h.timerOrModeIDLabel.gameObject.AddComponent<Timer>();
			h.shootOrTimeText = Label<UILabel>("ShootOrTime", hud, true);
			h.TargetScoreLable = Make("TargetScore", "Untagged", hud);
			// RemainingKicks sits two levels down, under KicksBar, which is under KicksGroup.
			UIWidget kicksGroup = Label<UIWidget>("KicksGroup", hud);
			UIWidget kicksBar = Label<UIWidget>("KicksBar", kicksGroup.gameObject);
			h.remainingKicksSprite = Label<UISprite>("RemainingKicks", kicksBar.gameObject);
			h.TimeSprite = Label<UISprite>("TimeSprite", hud);
			h.rewardImage = Make("RewardImage", "Untagged", hud);
			Label<UILabel>("RewardPoints", h.rewardImage);
			Label<UILabel>("RewardCaption", h.rewardImage);
			h.rewardScoreLabel = Label<UILabel>("RewardScore", hud);
			h.LevelUpImage = Make("LevelUpImage", "Untagged", hud);
			h.Stars = new[] { Make("Star1", "Untagged", hud), Make("Star2", "Untagged", hud), Make("Star3", "Untagged", hud) };
			// Both panels start 950 units above the HUD's origin.
			h.LevelDescriptionPanel = Make("LevelDescriptionPanel", "Untagged", hud, new Vector3(0, 950f, 0));
			h.levelNumber_Description = Label<UILabel>("DescriptionLevel", h.LevelDescriptionPanel);
			h.goalsToMake = Label<UILabel>("GoalsToMake", h.LevelDescriptionPanel, true);
			h.goalsTargets = Label<UILabel>("GoalsTargets", h.LevelDescriptionPanel);
			h.secondsShotsLabel = Label<UILabel>("SecondsShotsLabel", h.LevelDescriptionPanel, true);
			h.secondsShots = Label<UILabel>("SecondsShots", h.LevelDescriptionPanel);
			h.LevelCompletePanel = Make("LevelCompletePanel", "Untagged", hud, new Vector3(0, 950f, 0));
			h.levelNumber_Complete = Label<UILabel>("CompleteLevel", h.LevelCompletePanel);
			h.scoreOnComplete = Label<UILabel>("CompleteScore", h.LevelCompletePanel);
			// These two are roots found by their tags, not through HUDManagerScript fields.
			Label<UILabel>("WindLabel", null).gameObject.tag = "windTag";
			Label<UISprite>("WindDirection", null).gameObject.tag = "windDirection";

			// The keeper at z 29.5 stands half a unit in front of the goal at z 30; the ball at z
			// 14 lies 16 units out, and the kicker at (-0.6, 0, 13.2) waits 0.8 behind the ball
			// and 0.6 to its left.
			GameObject keeper = Make("GoalKeeper", "Player", null, new Vector3(0, 0, 29.5f));
			keeper.AddComponent<GoalKeeperLevel>();
			GameObject goal = Make("Goal", "Goal", null, new Vector3(0, 0, 30));
			goal.AddComponent<SkinnedMeshRenderer>();
			goal.AddComponent<GoalDetermine>();

			// The ball starts tagged BallDisable, and its collider radius of 0.11 equals its
			// height, so it rests on the ground at y 0.
			GameObject ball = Make("Ball", "BallDisable", null, new Vector3(0, 0.11f, 14));
			ball.AddComponent<Rigidbody>();
			ball.AddComponent<SphereCollider>().radius = 0.11f;
			ball.AddComponent<ConstantForce>();
			if (scene == "GamePlay")
				ball.AddComponent<BallNewScript>();
			else
				ball.AddComponent<Ball>();
			ball.AddComponent<hitOther>();
			Make("Trail", "Untagged", ball).AddComponent<ParticleEmitter>();

			GameObject kicker = Make("Kicker", "PlayerTeam1", null, new Vector3(-0.6f, 0, 13.2f));
			kicker.AddComponent<Animation>();
			kicker.AddComponent<PlayerScript>();
			// The emitter starts at the ball's position, and the launcher's ball and current
			// projectile are the same object.
			GameObject emitter = Make("RayCastEmmiter", "RayCastEmmiter", null, ball.transform.position);
			Launcher launcher = emitter.AddComponent<Launcher>();
			launcher.ball = ball;
			launcher.currentProjectile = ball;
			launcher.projectileSpawn = emitter.transform;
			if (scene == "GamePlay")
				Make("ShootAI").AddComponent<ShootAI>();

			GameObject managers = Make("GameManager");
			managers.AddComponent<AudioSource>();
			GameManager game = managers.AddComponent<GameManager>();
			// Two goalkeeper textures and one each of net, grass and football, all with distinct
			// names.
			game.goalkeeperMaterial = new Material();
			game.goalkeeperTextures = new[] { new Texture { name = "Keeper1" }, new Texture { name = "Keeper2" } };
			game.goalNetTextures = new[] { new Texture { name = "Net1" } };
			game.grassTextures = new[] { new Texture { name = "Grass1" } };
			game.footballTextures = new[] { new Texture { name = "Football1" } };
			game.grassMainMaterial = new Material();
			game.footballMaterial = new Material();
			if (scene == "Modes")
			{
				// In Modes the GameManager component stays on the object but disabled, and
				// GamePlayManager on the same object runs the mode.
				game.enabled = false;
				managers.AddComponent<GamePlayManager>();
			}
		}

		/// <summary>
		/// The ball sits at the origin, the camera is given it as a target with an offset of (0, 3,
		/// -8), and the keeper stands 50 units down the z axis.
		/// </summary>
		static void Match()
		{
			GameObject ball = Make("Ball", "Untagged", null, new Vector3(0, 0.11f, 0));
			ball.AddComponent<SphereCollider>();
			GameObject camera = Make("Main Camera", "MainCamera", null, new Vector3(0, 10, -20));
			camera.AddComponent<Camera>();
			camera.AddComponent<InGameState_Script>();
			Camera_Script follow = camera.AddComponent<Camera_Script>();
			follow.target = ball.transform;
			follow.targetOffsetPos = new Vector3(0, 3, -8);

			Make("Score").AddComponent<UILabel>().gameObject.AddComponent<ScoreHUD>();
			Make("Clock").AddComponent<UILabel>().gameObject.AddComponent<ScorerTimeHUD>();
			foreach (string name in new[] { "Team1Name", "Team2Name" })
				Make(name).AddComponent<UILabel>().gameObject.AddComponent<HudScript>();
			Make("PauseButton").AddComponent<HudScript>();
			GameObject shield = Make("Shield");
			shield.AddComponent<SpriteRenderer>();
			shield.AddComponent<SetShield>().localOrVisiting = "LocalTeam";

			Make("Area").AddComponent<Area_Script>();
			GameObject keeper = Make("GoalKeeper", "GoalKeeper", null, new Vector3(0, 0, 50));
			keeper.AddComponent<SphereCollider>();
			keeper.AddComponent<GoalKeeper_Script>();
			Make("Bonus", "Untagged", null, new Vector3(5, 0.5f, 10)).AddComponent<BonousScript>();
		}

		static void Menu()
		{
			// Program's tap command refuses these three objects.
			Make("IOS_StoreKitManager").AddComponent<IOS_StoreKitManagerScript>();
			Make("SettingsMenu", "SettingsMenuListener").AddComponent<GameSettingsMenuManager>();
			Make("CoinsShop", "MenuListener").AddComponent<CoinsShopMenuListener>();
			GameObject music = Make("BackgroundMusic");
			music.AddComponent<AudioSource>();
			music.AddComponent<BackgroundMusicController>();
		}

		// Level roots for every Levels/... path, the random levels' base and target; null for a placeholder.
		static GameObject Prefab(string path)
		{
			// Every Levels/ path, whatever its level, gets a fresh empty root tagged LevelParent.
			if (path.StartsWith("Levels/"))
				return Make("Level", "LevelParent");
			if (path == "RandomLevels/Base")
			{
				GameObject root = Make("Base");
				// The random target slots hang from TargetParents, which sits 1.5 up and 30 along
				// z from the base.
				Make("TargetParents", "TargetParents", root, new Vector3(0, 1.5f, 30));
				return root;
			}
			if (path == "RandomLevels/target")
			{
				GameObject target = Make("target");
				target.AddComponent<SpriteRenderer>();
				target.AddComponent<InstantiateTarget1000>();
				// The target's collider is on a child named Target_1000, not on the target itself.
				Make("Target_1000", "Untagged", target).AddComponent<SphereCollider>();
				return target;
			}
			// Any other path has no prefab.
			return null;
		}

		/// <summary>One line of what the screen shows: labels, open menus, timeScale, coins, highest unlocked level.</summary>
		public static string Screen()
		{
			List<string> parts = new List<string>();
			// Labels appear in Engine.Objects order, and only when active in the hierarchy and
			// showing non-empty text.
			foreach (GameObject go in Engine.Objects)
			{
				UILabel label = go.GetComponent<UILabel>();
				if (label != null && go.activeInHierarchy && !string.IsNullOrEmpty(label.text))
					parts.Add(go.name + "=" + label.text);
			}
			// Open menus are the objects whose Engine path starts with SubMenus/; the nine
			// characters of that prefix are cut off, so SubMenus/Pause shows as Pause, and an
			// object with no path counts as the empty path and never matches.
			IEnumerable<string> menus = Engine.Objects.Where(go => (Engine.PathOf(go) ?? "").StartsWith("SubMenus/")).Select(go => Engine.PathOf(go).Substring(9));
			parts.Add("menus=[" + string.Join(",", menus) + "]");
			parts.Add("timeScale=" + Time.timeScale);
			parts.Add("coins=" + ControllerScript.getCoins());
			parts.Add("unlocked=" + ControllerScript.getMaximumUnlockLevel());
			return string.Join(" | ", parts);
		}
	}
}
