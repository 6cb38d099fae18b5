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

        public MainModule main { get { return new MainModule(m_Main); } }

        public void Play()
        {
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>())
            {
                p.m_Playing = true;
                p.m_Start = Time.time;
            }
        }

        public void Stop()
        {
            foreach (ParticleSystem p in GetComponentsInChildren<ParticleSystem>()) p.m_Playing = false;
        }

        public struct MainModule
        {
            internal sealed class Values
            {
                public float duration = 5f;
                public bool loop = true;
                public MinMaxCurve startLifetime = new MinMaxCurve(5f);
            }

            readonly Values m_Values;

            internal MainModule(Values values) { m_Values = values; }

            public float duration { get { return m_Values.duration; } set { m_Values.duration = value; } }
            public bool loop { get { return m_Values.loop; } set { m_Values.loop = value; } }
            public MinMaxCurve startLifetime { get { return m_Values.startLifetime; } set { m_Values.startLifetime = value; } }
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
