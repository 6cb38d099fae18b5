using System;
using UnityEngine.UI;

/// <summary>
/// A radar chart image: the weights (0 to 1, one a corner) say how far each corner of the polygon
/// lies from the centre towards the edge.
/// </summary>
public class PolygonImage : Image
{
    [Serializable]
    public class EdgeWeights
    {
        public float[] Weights = new float[] { 1f, 1f, 1f, 1f, 1f };
    }

    public EdgeWeights edgeWeights = new EdgeWeights();
}
