// Stand-in for UnityEngine.ParticleSystem (with its MainModule and MinMaxCurve) and ParticleSystemRenderer:
// Play/Stop keep the playing state and the settings are held; no particles are made.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        bool m_Playing;
        float m_Start;
        internal MainModule.Values m_Main = new MainModule.Values();

        public bool isPlaying { get { return m_Playing && (m_Main.loop || Time.time - m_Start < m_Main.duration); } }
        public bool isStopped { get { return !isPlaying; } }
        public float time { get { return m_Playing ? Time.time - m_Start : 0f; } }

        public MainModule main { get { return new MainModule(m_Main); } }

        public void Play() { Play(true); }
        public void Play(bool withChildren)
        {
            m_Playing = true;
            m_Start = Time.time;
            if (withChildren) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) if (p != this) p.Play(false);
        }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren)
        {
            m_Playing = false;
            if (withChildren) foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) if (p != this) p.Stop(false);
        }
        public void Pause() { m_Playing = false; }
        public void Clear() { }

        public struct MainModule
        {
            internal sealed class Values
            {
                public float duration = 5f;
                public bool loop = true;
                public MinMaxCurve startLifetime = new MinMaxCurve(5f);
                public MinMaxCurve startSize = new MinMaxCurve(1f);
                public MinMaxCurve startSpeed = new MinMaxCurve(5f);
                public float simulationSpeed = 1f;
            }

            readonly Values m_Values;

            internal MainModule(Values values) { m_Values = values; }

            public float duration { get { return m_Values.duration; } set { m_Values.duration = value; } }
            public bool loop { get { return m_Values.loop; } set { m_Values.loop = value; } }
            public MinMaxCurve startLifetime { get { return m_Values.startLifetime; } set { m_Values.startLifetime = value; } }
            public MinMaxCurve startSize { get { return m_Values.startSize; } set { m_Values.startSize = value; } }
            public MinMaxCurve startSpeed { get { return m_Values.startSpeed; } set { m_Values.startSpeed = value; } }
            public float simulationSpeed { get { return m_Values.simulationSpeed; } set { m_Values.simulationSpeed = value; } }
        }

        [System.Serializable]
        public struct MinMaxCurve
        {
            public ParticleSystemCurveMode mode { get; set; }
            public float constant { get; set; }
            public float constantMin { get; set; }
            public float constantMax { get; set; }

            public MinMaxCurve(float constant) { mode = ParticleSystemCurveMode.Constant; this.constant = constant; constantMin = constantMax = constant; }
            public MinMaxCurve(float min, float max) { mode = ParticleSystemCurveMode.TwoConstants; constant = max; constantMin = min; constantMax = max; }

            public static implicit operator MinMaxCurve(float constant) { return new MinMaxCurve(constant); }
        }
    }

    public enum ParticleSystemCurveMode { Constant, Curve, TwoCurves, TwoConstants }

    public class ParticleSystemRenderer : Renderer { }
}
