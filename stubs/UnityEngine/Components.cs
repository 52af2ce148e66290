// Stand-in for the Unity engine's built-in components, UI and navigation: each keeps the state that
// the game's scripts set and read; none draws, plays sound or simulates physics.
using System.Collections.Generic;

namespace UnityEngine
{
    public class Sprite : Object
    {
    }

    public class AudioClip : Object
    {
    }

    public class AnimationClip : Object
    {
    }

    public class Animator : Behaviour
    {
        public string state;
        public float speed = 1;
        public bool applyRootMotion;
        public Dictionary<string, bool> parameters = new Dictionary<string, bool>();

        public void Play(string stateName)
        {
            state = stateName;
        }

        public void SetBool(string name, bool value)
        {
            parameters[name] = value;
        }
    }

    public class Animation : Behaviour
    {
        public string clip;

        public void CrossFade(string animation)
        {
            clip = animation;
        }
    }

    public class AudioSource : Behaviour
    {
        public int oneShots;

        public void PlayOneShot(AudioClip clip, float volumeScale)
        {
            oneShots++;
        }
    }

    public class Rigidbody : Component
    {
        public float drag;
        public bool isKinematic;
        public bool useGravity = true;
        public Vector3 force;

        public void AddForce(Vector3 added)
        {
            force += added;
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
    }

    public class BoxCollider : Collider
    {
    }

    public class CharacterController : Collider
    {
        public bool isGrounded;

        /// <summary>
        /// This stub adds motion straight to the position, with no collision, and never sets
        /// isGrounded. Unity's Move resolves collisions and updates isGrounded.
        /// </summary>
        public void Move(Vector3 motion)
        {
            transform.position += motion;
        }
    }

    public class Canvas : Behaviour
    {
    }

    public class CanvasGroup : Component
    {
        float groupAlpha = 1;
        public bool interactable = true;

        public float alpha
        {
            get { return groupAlpha; }
            set { groupAlpha = System.Math.Clamp(value, 0f, 1f); }
        }
    }

    public class Camera : Behaviour
    {
    }
}

namespace UnityEngine.UI
{
    public class Text : Behaviour
    {
        public string text = "";
    }

    public class Image : Behaviour
    {
        float fill = 1;
        public Sprite sprite;

        public float fillAmount
        {
            get { return fill; }
            set { fill = System.Math.Clamp(value, 0f, 1f); }
        }
    }

    public class Button : Behaviour
    {
        public bool interactable = true;
    }

    public class Scrollbar : Behaviour
    {
        /// <summary>
        /// This stub stores any value. Unity's Scrollbar clamps value to the range 0 to 1.
        /// </summary>
        public float value;
    }
}

namespace UnityEngine.AI
{
    public class NavMeshAgent : Behaviour
    {
        public float speed = 3.5f;
        public Vector3 destination;
        public bool hasPath;

        public void SetDestination(Vector3 target)
        {
            destination = target;
            hasPath = true;
        }

        // Walks straight to the destination; there is no mesh to path around.
        void Update()
        {
            if (!hasPath)
                return;
            Vector3 left = destination - transform.position;
            float step = speed * Time.deltaTime;
            if (left.magnitude <= step)
                transform.position = destination;
            else
                transform.position += left * (step / left.magnitude);
        }
    }
}
