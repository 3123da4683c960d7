/*
 * Holds a storm's settings, stored by one InitSkill call that also schedules, through TimerUtil,
 * the object's deactivation after durationTime seconds of game time.
 */
using UnityEngine;

public class StormSkill : MonoBehaviour {
	public float m_atkPowerInc;
	public float m_malusSpeed;
	public float m_atkRange;
	public float m_elecTime;
	public float m_durationTime;
	public EnemyModel m_owner;
	public bool m_isEnemy;

	public void InitSkill(float atkPowerInc, float malusSpeed, float atkRange, float elecTime, float durationTime, EnemyModel owner, bool isEnemy) {
		m_atkPowerInc = atkPowerInc;
		m_malusSpeed = malusSpeed;
		m_atkRange = atkRange;
		m_elecTime = elecTime;
		m_durationTime = durationTime;
		m_owner = owner;
		m_isEnemy = isEnemy;
		// Even a zero duration fires only at the next frame's TimerUtil Update.
		TimerUtil.In(durationTime, EndSkill);
	}

	void EndSkill() {
		gameObject.SetActive(false);
	}
}
