// Stand-in for Unity's JsonUtility: FromJsonOverwrite sets an object's serialized fields from JSON, in the
// form the data assets take here (see JsonFields).
namespace UnityEngine
{
    public static class JsonUtility
    {
        public static void FromJsonOverwrite(string json, object objectToOverwrite)
        {
            JsonFields.Populate(objectToOverwrite, json);
        }
    }
}
