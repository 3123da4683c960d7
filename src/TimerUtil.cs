using System.Collections.Generic;
using UnityEngine;

// Runs callbacks once, after a number of seconds of game time; its object is ticked by the frame loop.
public class TimerUtil : MonoBehaviour {
	static TimerUtil s_instance;
	readonly List<(float time, System.Action callback)> m_timers = new List<(float time, System.Action callback)>();

	public static void In(float seconds, System.Action callback) {
		if (s_instance == null) {
			s_instance = new GameObject("TimerUtil").AddComponent<TimerUtil>();
		}
		s_instance.m_timers.Add((Time.time + seconds, callback));
	}

	void Update() {
		var due = m_timers.FindAll(timer => timer.time <= Time.time);
		m_timers.RemoveAll(timer => timer.time <= Time.time);
		foreach (var timer in due) {
			timer.callback();
		}
	}
}
