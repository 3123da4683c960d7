// The start: plays the engine's part (scene, resources, frames, behaviour tree, Lua host) for each job.
using System;
using System.IO;
using BehaviorDesigner.Runtime;
using BehaviorDesigner.Runtime.Tasks.Enemy;
using dataconfig;
using LuaInterface;
using ProtoBuf;
using UnityEngine;

// The scene's objects as the inspector sets them up; the tests use them too.
public static class Scene
{
	/// <summary>
	/// Each frame adds dt to the real clock and dt times Time.timeScale to Time.time, then sends
	/// Update.
	/// </summary>
	public static void Frames(int count, float dt)
	{
		for (int i = 0; i < count; i++) Engine.RunFrame(dt);
	}

	/// <summary>
	/// ToArray returns only the bytes written, not the stream's spare capacity.
	/// </summary>
	public static byte[] Write(object value)
	{
		MemoryStream stream = new MemoryStream();
		Serializer.Serialize(stream, value);
		return stream.ToArray();
	}

	// A zombie whose tree runs AcPlayStormSkill with skill "storm_1", its row given as param_2..param_6.
	public static AcPlayStormSkill StormTask(params string[] row)
	{
		GameObject prefab = new GameObject("Storm");
		prefab.AddComponent<StormSkill>();
		// Registered so that Resources.Load("Storm") can return the prefab to be cloned.
		Resources.Add("Storm", prefab);
		GameObject zombie = new GameObject("Zombie");
		EnemyModel enemy = zombie.AddComponent<EnemyModel>();
		enemy.HitPoint = new GameObject("HitPoint");
		enemy.HitPoint.transform.position = new Vector3(1, 2, 3);
		// The inner table must exist before the loop writes into it, since reading a missing outer
		// key throws.
		enemy.m_skillTable["storm_1"] = new();
		// With the row "0.5", "0.3", "4", "1.5", "3", param_2 gets "0.5" and param_6 gets "3"; the
		// invariant culture reads the dot as the decimal separator.
		for (int i = 0; i < row.Length; i++) enemy.m_skillTable["storm_1"]["param_" + (i + 2)] = row[i];
		Behavior tree = zombie.AddComponent<Behavior>();
		tree.SetVariable("m_curSkillId", new SharedString { Value = "storm_1" });
		// Task.GetComponent reads through Owner, so a task without one throws
		// NullReferenceException there.
		AcPlayStormSkill task = new AcPlayStormSkill { Owner = tree };
		task.OnStart();
		return task;
	}

	/// <summary>
	/// The children are parented first, because AddComponent sends Awake at once, so anything Awake
	/// looks for is already there.
	/// </summary>
	public static BossUIMgr BossUI()
	{
		GameObject ui = new GameObject("BossUI");
		new GameObject("BossBlood").transform.parent = ui.transform;
		GameObject axe = new GameObject("Axe");
		axe.SetActive(false);
		axe.transform.parent = ui.transform;
		return ui.AddComponent<BossUIMgr>();
	}

	public static RandomBoxEffect Picker()
	{
		GameObject picker = new GameObject("Picker");
		picker.transform.position = new Vector3(5, 0, 2);
		RandomBoxEffect box = picker.AddComponent<RandomBoxEffect>();
		box.m_DefencePerfab = new GameObject("Defence");
		box.m_AttackPrefab = new GameObject("Attack");
		return box;
	}

	public static ParticleSystem Effect()
	{
		GameObject effect = new GameObject("Effect");
		// The system is attached first, so a GetComponent<ParticleSystem> made while
		// RealTimeParticle wakes already finds it.
		ParticleSystem particle = effect.AddComponent<ParticleSystem>();
		effect.AddComponent<RealTimeParticle>();
		return particle;
	}
}

static class Program
{
	/// <summary>
	/// The scenes share one clock, so each time below counts from what earlier steps spent.
	/// </summary>
	static void Main()
	{
		// The values become atkPowerInc 0.5, malusSpeed 0.3, atkRange 4, elecTime 1.5 and
		// durationTime 3, the order the test checks.
		AcPlayStormSkill task = Scene.StormTask("0.5", "0.3", "4", "1.5", "3");
		Console.WriteLine($"storm, no player: {task.OnUpdate()}");
		new GameObject("Player") { tag = Tags.player };
		Console.WriteLine($"storm, a player: {task.OnUpdate()}");
		StormSkill storm = GameObject.Find("Storm(Clone)").GetComponent<StormSkill>();
		Console.WriteLine($"storm at {storm.transform.position}: {storm.m_atkPowerInc} {storm.m_malusSpeed} {storm.m_atkRange} {storm.m_elecTime} {storm.m_durationTime}");
		// Six 0.5 s frames bring Time.time from 0 to exactly 3, and TimerUtil fires once a timer's
		// time is at or below Time.time.
		Scene.Frames(6, 0.5f);
		Console.WriteLine($"storm active after 3 s: {storm.gameObject.activeSelf}");

		BossUIMgr boss = Scene.BossUI();
		GameObject axe = boss.transform.Find("Axe").gameObject;
		Console.WriteLine($"boss KingBlood on {boss.KingBlood.gameObject.name}, same again: {boss.KingBlood == boss.KingBlood}");
		boss.SetAxeEff();
		// Ten 0.1f frames make 1 s; 0.1f is slightly above 0.1, so such sums land just past whole
		// values.
		Scene.Frames(10, 0.1f);
		boss.SetAxeEff();
		Scene.Frames(9, 0.1f);
		Console.WriteLine($"axe shown, shown again at 1 s, at 1.9 s: {axe.activeSelf}");
		Scene.Frames(1, 0.1f);
		Console.WriteLine($"axe at 2 s: {axe.activeSelf}");
		Scene.Frames(5, 0.1f);
		boss.SetAxeEff();
		Scene.Frames(6, 0.1f);
		Console.WriteLine($"axe shown at 2.5 s, at 3.1 s: {axe.activeSelf}");
		boss.SetVisible(false);
		Console.WriteLine($"boss UI visible: {boss.gameObject.activeSelf}");

		RandomBoxEffect box = Scene.Picker();
		box.ShowRandomBoxEffect(GameDefine.RANDOMBOX.DEFENCE, true);
		box.ShowRandomBoxEffect(GameDefine.RANDOMBOX.DEFENCE, true);
		Transform defence = box.transform.Find("Defence(Clone)");
		Console.WriteLine($"box DEFENCE twice: {box.transform.childCount} effect at {defence.position}");
		box.ShowRandomBoxEffect(GameDefine.RANDOMBOX.DEFENCE, false);
		box.ShowRandomBoxEffect(GameDefine.RANDOMBOX.ATTACK, true);
		Console.WriteLine($"box hide: {defence.gameObject.activeSelf}; ATTACK: {box.transform.Find("Attack(Clone)").gameObject.activeSelf}");

		ParticleSystem particle = Scene.Effect();
		Time.timeScale = 0;
		Scene.Frames(3, 0.1f);
		// Subtracting the three frames' 0.3 s gives the real time Effect ran at, while Time.time
		// stood still at timeScale 0.
		Console.WriteLine($"particles made at {Time.realtimeSinceStartup - 0.3:0.0} s, paused 3 x 0.1 s: {particle.time:0.000} s, playing {particle.isPlaying}");
		Time.timeScale = 1;
		Scene.Frames(1, 0.1f);
		Console.WriteLine($"particles at timeScale 1: {particle.time:0.000} s");

		using (LuaState lua = new LuaState())
		{
			UnityEngine_BlendWeightsWrap.Register(lua);
			// The test expects IntToEnum(2.9) to give TwoBones and IntToEnum(3) the text 3, since
			// no member has that value.
			lua.DoString("local B = UnityEngine.BlendWeights print('lua:', B.OneBone, B.TwoBones, B.FourBones, B.IntToEnum(4) == B.FourBones, B.IntToEnum(2.9), B.IntToEnum(3))");
		}

		byte[] card = Scene.Write(new monthly_card { open_CUCC = 1, open_CMCC = 0, open_CTCC = -1 });
		monthly_card read = Serializer.Deserialize<monthly_card>(new MemoryStream(card));
		Console.WriteLine($"monthly_card {Convert.ToHexString(card)}: {read.open_CUCC} {read.open_CMCC} {read.open_CTCC}");
		byte[] rewards = Convert.FromHexString("0A04080710020A020809");
		general_rewardArray array = Serializer.Deserialize<general_rewardArray>(new MemoryStream(rewards));
		Console.WriteLine($"general_rewardArray: {array.items.Count} items, written back {Convert.ToHexString(Scene.Write(array))}");

		TimedWpnData weapon = new TimedWpnData { m_itemID = 7, m_wpnID = "wpn_07", m_wpnType = 2, m_owned = true };
		Console.WriteLine($"weapon {(int)weapon.m_itemID} {(string)weapon.m_wpnID} {(int)weapon.m_wpnType} {(bool)weapon.m_owned}; new one expired: {new TimedWpnData().m_expireTime < DateTime.Now}");
	}
}
