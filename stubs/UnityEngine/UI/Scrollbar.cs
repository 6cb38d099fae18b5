// Stand-in for UnityEngine.UI.Scrollbar: its size, kept in 0..1.
namespace UnityEngine.UI
{
    public class Scrollbar : Selectable
    {
        float m_Size = 0.2f;

        public float size { get { return m_Size; } set { m_Size = Mathf.Clamp01(value); } }
    }
}
