/*
 * Pairs a carrier map object with one message per map object.
 */
using System.Collections.Generic;
public class CollectData
{
    public MapObject carrierObject; //单位
    public Dictionary<MapObject, CollectSingleMessage> allMessage = new Dictionary<MapObject, CollectSingleMessage>();
}
