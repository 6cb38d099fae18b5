// Stand-in for UnityEngine.ParticleSystem (with its MainModule and MinMaxCurve) and ParticleSystemRenderer:
// the settings are held; Play and Stop make no particles.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        internal MainModule.Values m_Main = new MainModule.Values();

        public MainModule main { get { return new MainModule(m_Main); } }

        // Nothing is made or drawn, and nothing asks whether a system plays.
        public void Play() { }

        public void Stop() { }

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
            /// <summary>
            /// In this stub constant and constantMax are separate values, so setting one leaves the
            /// other as it was, while in Unity both name one stored value.
            /// </summary>
            public float constant { get; set; }
            public float constantMin { get; set; }
            public float constantMax { get; set; }

            public MinMaxCurve(float constant) { mode = ParticleSystemCurveMode.Constant; this.constant = constant; constantMin = constantMax = constant; }
        }
    }

    public enum ParticleSystemCurveMode { Constant, Curve, TwoCurves, TwoConstants }

    public class ParticleSystemRenderer : Renderer { }
}
