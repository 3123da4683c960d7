using UnityEngine;

public class RealTimeParticle : MonoBehaviour {
    private ParticleSystem _particle;
    private float _deltaTime;
    private float _timeAtLastFrame;

    private void Awake() {
        _particle = GetComponent<ParticleSystem>();
        _timeAtLastFrame = Time.realtimeSinceStartup;
    }

    // Update is called once per frame
    void Update()
    {
        if (_particle == null) {
            return;
        }

        // Real time ignores timeScale; the first delta runs from when the component woke.
        _deltaTime = Time.realtimeSinceStartup - _timeAtLastFrame;
        _timeAtLastFrame = Time.realtimeSinceStartup;
        if (Mathf.Abs(Time.timeScale) < 0.000001) {
            // Only while paused, because normal updates already advance it otherwise.
            _particle.Simulate(_deltaTime, false, false);
            _particle.Play();
        }
    }
}
