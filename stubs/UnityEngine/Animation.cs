// A stand-in for the Unity engine, written from the scripts' calls: an Animation component that
// holds named clips and knows which one plays now.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AnimationClip : Object
    {
    }

    public class AnimationState
    {
        public float speed = 1;
    }

    public class Animation : Behaviour
    {
        private readonly Dictionary<string, AnimationState> states = new Dictionary<string, AnimationState>();

        private string playing;

        public AnimationState this[string name] {
            get { return states[name]; }
        }

        public void AddClip(AnimationClip clip, string newName) {
            states[newName] = new AnimationState();
        }

        /// <summary>
        /// Plays that clip in place of the one that played.
        /// </summary>
        public void Play(string animation) {
            if (states.ContainsKey(animation)) {
                playing = animation;
            }
        }

        public bool IsPlaying(string name) {
            return playing == name;
        }
    }
}
