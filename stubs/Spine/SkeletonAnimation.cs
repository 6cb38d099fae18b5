// Stand-in for the Spine runtime for Unity (namespace Spine.Unity): SkeletonDataAsset, SkeletonRenderer and
// SkeletonAnimation, which plays its AnimationState on the frame loop. Nothing is drawn.
using UnityEngine;

namespace Spine.Unity
{
    public class SkeletonDataAsset : ScriptableObject
    {
    }

    public class SkeletonRenderer : MonoBehaviour
    {
        public SkeletonDataAsset skeletonDataAsset;
        [System.NonSerialized] public Skeleton skeleton;

        public SkeletonDataAsset SkeletonDataAsset { get { return skeletonDataAsset; } }

        public Skeleton Skeleton
        {
            get
            {
                Initialize(false);
                return skeleton;
            }
        }

        public virtual void Awake()
        {
            Initialize(false);
        }

        /// <summary>Builds the skeleton (again if <paramref name="overwrite"/>).</summary>
        public virtual void Initialize(bool overwrite)
        {
            if (skeleton != null && !overwrite)
                return;
            skeleton = new Skeleton();
        }
    }

    public class SkeletonAnimation : SkeletonRenderer
    {
        [System.NonSerialized] public AnimationState state;
        public bool loop;

        public AnimationState AnimationState
        {
            get
            {
                Initialize(false);
                return state;
            }
        }

        /// <summary>The animation on track 0; setting it plays that animation (looping if <see cref="loop"/>).</summary>
        public string AnimationName
        {
            get
            {
                TrackEntry entry = AnimationState.GetCurrent(0);
                return entry == null ? null : entry.animation.name;
            }
            set
            {
                if (value == AnimationName)
                    return;
                if (string.IsNullOrEmpty(value))
                    state.ClearTrack(0);
                else
                    state.SetAnimation(0, value, loop);
            }
        }

        public override void Initialize(bool overwrite)
        {
            if (state != null && !overwrite)
                return;
            base.Initialize(true);
            state = new AnimationState();
        }

        void Update()
        {
            if (state != null)
                state.Update(Time.deltaTime);
        }
    }
}
