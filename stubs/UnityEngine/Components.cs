// A plain stand-in of the Unity engine: the physics, animation and UI components that the game's
// scripts use, only the members they call.
using System;

namespace UnityEngine
{
    public enum RigidbodyConstraints
    {
        None = 0,
        FreezeAll = 126
    }

    public class Rigidbody : Component
    {
        public RigidbodyConstraints constraints;
        public bool isKinematic;
    }

    public class Collider : Component
    {
    }

    public class Collision
    {
        public Collision(GameObject other)
        {
            gameObject = other;
        }

        public GameObject gameObject { get; private set; }
    }

    // No animation runs here: Play only names the state to go to.
    public class Animator : Behaviour
    {
        public void Play(string stateName)
        {
        }
    }
}

namespace UnityEngine.UI
{
    public class Image : Behaviour
    {
        float amount = 1f;

        public float fillAmount
        {
            get { return amount; }
            set { amount = Math.Clamp(value, 0f, 1f); }
        }
    }
}
