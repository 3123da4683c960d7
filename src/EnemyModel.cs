using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class EnemyModel : MonoBehaviour {
	public enum E_TEAM { None }

	public int enemy_type;
	public GameObject HitPoint;
	// The enemy's skill table, filled by whoever spawns it: skill id -> parameter name -> value.
	public Dictionary<string, Dictionary<string, string>> m_skillTable = new Dictionary<string, Dictionary<string, string>>();

	public float GetSkillFloatValue(string skillId, string paramName) {
		return float.Parse(m_skillTable[skillId][paramName], CultureInfo.InvariantCulture);
	}
}
