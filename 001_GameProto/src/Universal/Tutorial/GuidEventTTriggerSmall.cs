/*
 * A serializable record that pairs an id, a response time and a step-advance flag with a
 * parameterless UnityEvent set in the Inspector.
 */
using UnityEngine;
using System;
using UnityEngine.Events;

namespace Universal.Tutorial
{
    [Serializable]
    public class GuidEventTTriggerSmall
    {
        public int id;
        public float responseTime;
        public bool whetherGoStep;

        [SerializeField]
        public GuidEvent m_GuidEvent = new GuidEvent();
        [Serializable]
        public class GuidEvent : UnityEvent { }
    }
}
