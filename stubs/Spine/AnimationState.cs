// Stand-in for the Spine runtime (namespace Spine): AnimationState with its tracks, TrackEntry, Animation and
// Skeleton. Nothing is drawn and there is no skeleton data: every animation lasts Animation.DefaultDuration,
// and the state reports completion (the Complete event) when a track's animation reaches its end, once for a
// single play and at the end of each loop for a looping one.
using System.Collections.Generic;

namespace Spine
{
    public class Animation
    {
        /// <summary>The length of every animation here, in seconds.</summary>
        public const float DefaultDuration = 1f;

        public string name;
        public float duration;

        public Animation(string name, float duration)
        {
            this.name = name;
            this.duration = duration;
        }
    }

    public class TrackEntry
    {
        public Animation animation;
        public bool loop;
        internal int trackIndex;
        internal float trackTime;
        internal int completions;
    }

    public class AnimationState
    {
        public delegate void TrackEntryDelegate(TrackEntry trackEntry);

        public event TrackEntryDelegate Complete;

        readonly Dictionary<int, TrackEntry> tracks = new Dictionary<int, TrackEntry>();

        public TrackEntry SetAnimation(int trackIndex, string animationName, bool loop)
        {
            TrackEntry entry = new TrackEntry
            {
                animation = new Animation(animationName, Animation.DefaultDuration),
                loop = loop,
                trackIndex = trackIndex,
            };
            tracks[trackIndex] = entry;
            return entry;
        }

        internal TrackEntry GetCurrent(int trackIndex)
        {
            TrackEntry entry;
            return tracks.TryGetValue(trackIndex, out entry) ? entry : null;
        }

        public void ClearTrack(int trackIndex)
        {
            tracks.Remove(trackIndex);
        }

        public void ClearTracks()
        {
            tracks.Clear();
        }

        /// <summary>Moves every track on by <paramref name="delta"/> seconds.</summary>
        internal void Update(float delta)
        {
            foreach (TrackEntry entry in new List<TrackEntry>(tracks.Values))
            {
                entry.trackTime += delta;
                float duration = entry.animation.duration;
                // A handler may replace the entry (SetAnimation): its later completions are then dropped.
                while (GetCurrent(entry.trackIndex) == entry
                    && (entry.loop || entry.completions == 0)
                    && entry.trackTime >= duration * (entry.completions + 1))
                {
                    entry.completions++;
                    if (Complete != null)
                        Complete(entry);
                }
            }
        }
    }

    public class Skeleton
    {
        public void SetToSetupPose()
        {
        }

        public void SetSlotsToSetupPose()
        {
        }
    }
}
