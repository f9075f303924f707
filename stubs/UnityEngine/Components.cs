// Stand-ins for Unity's Animator, AudioSource and ParticleSystem: nothing animates, sounds or
// emits; each keeps what was asked of it so a run can be read.
namespace UnityEngine
{
    public class Animator : Behaviour { }

    public class AudioSource : Behaviour
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }

    public class ParticleSystem : Component
    {
        public bool isPlaying { get; private set; }

        public void Play() { isPlaying = true; }
        public void Stop() { isPlaying = false; }
    }
}
