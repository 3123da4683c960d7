using UnityEngine;

public class GameModeManager {
	public static readonly GameModeManager Instance = new GameModeManager();

	// An enemy of no team hunts the player.
	public Transform GetEnemyTarget(int mode, int enemyType, EnemyModel.E_TEAM team) {
		GameObject player = GameObject.FindWithTag(Tags.player);
		return player != null ? player.transform : null;
	}
}
