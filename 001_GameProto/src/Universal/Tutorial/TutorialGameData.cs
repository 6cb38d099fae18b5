/*
 * Holds saved tutorial progress: a version number and each section's current step index.
 */
using System.Collections.Generic;
using UnityEngine;
namespace Universal.Tutorial
{
    public class TutorialGameData
    {

        public int versionNumber;

        public Dictionary<TutorialSection, int> gameDataDic = new Dictionary<TutorialSection, int>();
    }
}
