/*
 * Checks the game scripts in scenes built by Scene's helpers and run with Frames. The scene list,
 * the clocks and TimerUtil's object are static, so they carry over between tests, which the
 * assembly attribute runs one at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BehaviorDesigner.Runtime.Tasks;
using BehaviorDesigner.Runtime.Tasks.Enemy;
using dataconfig;
using LuaInterface;
using ProtoBuf;
using UnityEngine;
using Xunit;
using static Scene;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class GameTests
{
	[Fact]
	public void StormFailsWithoutTargetThenCastsAtHitPoint()
	{
		// The values 2 to 6 must reach the storm's five fields in that order.
		AcPlayStormSkill task = StormTask("2", "3", "4", "5", "6");
		Assert.Equal(TaskStatus.Failure, task.OnUpdate());
		Assert.Null(GameObject.Find("Storm(Clone)"));

		GameObject player = new GameObject("Player") { tag = Tags.player };
		Assert.Equal(TaskStatus.Success, task.OnUpdate());
		// Hidden after the cast, since FindWithTag skips inactive objects and the static scene
		// would otherwise hand this player to later tests.
		player.SetActive(false);
		StormSkill storm = GameObject.Find("Storm(Clone)").GetComponent<StormSkill>();
		Assert.Equal(new Vector3(1, 2, 3), storm.transform.position);
		Assert.Equal(new[] { 2f, 3, 4, 5, 6 }, new[] { storm.m_atkPowerInc, storm.m_malusSpeed, storm.m_atkRange, storm.m_elecTime, storm.m_durationTime });
		Assert.Same(task.Owner.GetComponent<EnemyModel>(), storm.m_owner);
		// param_7 was never written, so the dictionary lookup throws.
		Assert.Throws<KeyNotFoundException>(() => storm.m_owner.GetSkillFloatValue("storm_1", "param_7"));
		// The timer is due 6 s after the cast; 5.5 s leaves it pending and the next 0.5 s reaches
		// it.
		Frames(1, 5.5f);
		Assert.True(storm.gameObject.activeSelf);
		Frames(1, 0.5f);
		Assert.False(storm.gameObject.activeSelf);
	}

	[Fact]
	public void AxeHidesTwoSecondsAfterTheFirstShowOnly()
	{
		BossUIMgr boss = BossUI();
		GameObject axe = boss.transform.Find("Axe").gameObject;
		boss.SetAxeEff();
		// The second call at 1.5 s must not push the hide back: the axe goes 2 s after the first
		// call.
		Frames(3, 0.5f);
		Assert.True(axe.activeSelf);
		boss.SetAxeEff();
		Frames(1, 0.5f);
		Assert.False(axe.activeSelf);
		Frames(1, 0.5f);
		boss.SetAxeEff();
		Frames(3, 0.5f);
		Assert.True(axe.activeSelf);
		boss.SetVisible(false);
		Assert.False(boss.gameObject.activeSelf);
	}

	[Fact]
	public void KingBloodTakesTheComponentBossBloodCarries()
	{
		BossUIMgr boss = BossUI();
		// The component is added after BossUIMgr woke, so KingBlood must find it no earlier than
		// when it is read.
		BossKingBlood carried = boss.transform.Find("BossBlood").gameObject.AddComponent<BossKingBlood>();
		Assert.Same(carried, boss.KingBlood);
	}

	[Fact]
	public void RandomBoxShowsOneEffectAndAnotherAfterHide()
	{
		RandomBoxEffect box = Picker();
		box.ShowRandomBoxEffect(GameDefine.RANDOMBOX.DEFENCE, true);
		box.ShowRandomBoxEffect(GameDefine.RANDOMBOX.DEFENCE, true);
		Assert.Equal(1, box.transform.childCount);
		Transform defence = box.transform.Find("Defence(Clone)");
		Assert.Equal(new Vector3(5, 0, 2), defence.position);
		box.ShowRandomBoxEffect(GameDefine.RANDOMBOX.DEFENCE, false);
		Assert.False(defence.gameObject.activeSelf);
		box.ShowRandomBoxEffect(GameDefine.RANDOMBOX.ATTACK, true);
		Assert.True(box.transform.Find("Attack(Clone)").gameObject.activeSelf);
	}

	[Fact]
	public void ParticlesRunOnRealTimeSinceCreationOnlyWhilePaused()
	{
		// Moves the real clock 5 s ahead first, so the expected 0.3 s counts from the effect's
		// creation.
		Frames(1, 5f);
		ParticleSystem particle = Effect();
		Time.timeScale = 0;
		Frames(3, 0.1f);
		Time.timeScale = 1;
		// Three paused frames of 0.1 s give 0.3; the float sums are checked to four decimals.
		Assert.Equal(0.3, particle.time, 4);
		Assert.True(particle.isPlaying);
		Frames(1, 0.5f);
		Assert.Equal(0.3, particle.time, 4);
	}

	[Fact]
	public void LuaReadsBlendWeightsAndIntToEnumCutsWithoutRangeCheck()
	{
		using (LuaState lua = new LuaState())
		{
			UnityEngine_BlendWeightsWrap.Register(lua);
			// Values arrive as names, since the stub pushes Enum.ToString; 2.9 cuts to 2, and 3
			// comes back as '3'.
			lua.DoString("local B = UnityEngine.BlendWeights " +
				"assert(B.OneBone == 'OneBone' and B.TwoBones == 'TwoBones' and B.FourBones == 'FourBones') " +
				"assert(B.IntToEnum(4) == B.FourBones and B.IntToEnum(2.9) == B.TwoBones and B.IntToEnum(3) == '3')");
		}
	}

	[Fact]
	public void ConfigTablesWriteEveryCardFieldAndKeepRewardRowFields()
	{
		byte[] bytes = Write(new monthly_card { open_CUCC = 3, open_CMCC = 0, open_CTCC = -2 });
		// The bytes are fixed, so any change to field numbers, wire types or the writing of zero
		// values fails here.
		Assert.Equal("0803100018FEFFFFFFFFFFFFFFFF01", Convert.ToHexString(bytes));
		monthly_card card = Serializer.Deserialize<monthly_card>(new MemoryStream(bytes));
		Assert.Equal((3, 0, -2), (card.open_CUCC, card.open_CMCC, card.open_CTCC));

		bytes = Convert.FromHexString("0A04080710020A020809");
		general_rewardArray rewards = Serializer.Deserialize<general_rewardArray>(new MemoryStream(bytes));
		Assert.Equal(2, rewards.items.Count);
		Assert.Equal(bytes, Write(rewards));
	}

	[Fact]
	public void TimedWeaponReadsBackAndNeverSetExpiryHasPassed()
	{
		TimedWpnData weapon = new TimedWpnData { m_itemID = 7, m_wpnID = "wpn_07", m_wpnType = 2, m_owned = true };
		Assert.Equal((7, "wpn_07", 2, true), ((int)weapon.m_itemID, (string)weapon.m_wpnID, (int)weapon.m_wpnType, (bool)weapon.m_owned));
		// A weapon whose expiry was never set counts as expired.
		Assert.True(new TimedWpnData().m_expireTime < DateTime.Now);
	}
}
