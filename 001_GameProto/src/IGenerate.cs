/*
 * Declares one generation method taking the output list, target point and last move grids.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// 产生MapObject的物体需要实现的接口,使用接口目的是为了使产生MapObject的对象最终
/// 都调用同一个类MapObjectProduct来产生物体
/// </summary>
public interface IGenerate
{
    void GenerateObject(List<MapObject> list, Point targetPos, List<MapGrid> lastMoveGridList);
}
