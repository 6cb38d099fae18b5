// Stand-in for UnityEngine.UI.Graphic, MaskableGraphic and VertexHelper: UI elements holding colour, material
// and raycast target; no mesh is built or drawn.
using System.Collections.Generic;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    public abstract class Graphic : UIBehaviour
    {
        static Material s_DefaultMaterial;

        Color m_Color = Color.white;
        Material m_Material;
        bool m_RaycastTarget = true;

        public virtual Color color { get { return m_Color; } set { m_Color = value; } }

        public static Material defaultGraphicMaterial { get { return s_DefaultMaterial ??= new Material { m_Name = "Default UI Material" }; } }
        public virtual Material defaultMaterial { get { return defaultGraphicMaterial; } }

        public virtual Material material
        {
            get { return m_Material != null ? m_Material : defaultMaterial; }
            set { m_Material = value; }
        }

        public virtual bool raycastTarget { get { return m_RaycastTarget; } set { m_RaycastTarget = value; } }

        public RectTransform rectTransform { get { return transform as RectTransform; } }

        protected bool useLegacyMeshGeneration { get; set; }

        public virtual void SetNativeSize() { }

        /// <summary>
        /// Unity's base version fills the helper with a quad over the rect in the graphic's colour;
        /// this stub only clears it.
        /// </summary>
        protected virtual void OnPopulateMesh(VertexHelper vh) { vh.Clear(); }
    }

    public abstract class MaskableGraphic : Graphic { }

    public class VertexHelper
    {
        readonly List<Vector3> m_Positions = new List<Vector3>();
        public void Clear() { m_Positions.Clear(); }
    }
}
