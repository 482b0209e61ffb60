// Part of the stand-in for the Unity engine: legacy particles, particle systems and animations (plain state).
namespace UnityEngine
{
    public class ParticleEmitter : Component
    {
        public bool emit { get; set; } = true;
        public float minSize { get; set; } = 0.1f;
        public float maxSize { get; set; } = 0.1f;
        public float minEnergy { get; set; } = 3f;
        public float maxEnergy { get; set; } = 3f;
        public float minEmission { get; set; } = 50f;
        public float maxEmission { get; set; } = 50f;
        public Vector3 worldVelocity { get; set; }
        public Vector3 localVelocity { get; set; }
        public void Emit(Vector3 pos, Vector3 velocity, float size, float energy, Color color) { }
    }

    public class ParticleSystem : Component
    {
        public float startLifetime { get; set; } = 5f;
        public float startSize { get; set; } = 1f;
    }

    public class AnimationState
    {
        public float length { get; set; }
    }

    public class Animation : Behaviour
    {
        readonly System.Collections.Generic.Dictionary<string, AnimationState> states = new System.Collections.Generic.Dictionary<string, AnimationState>();

        // A clip of any name is there (its length 0, as a blank clip).
        public AnimationState this[string name]
        {
            get
            {
                if (!states.TryGetValue(name, out AnimationState s)) states[name] = s = new AnimationState();
                return s;
            }
        }
    }
}
