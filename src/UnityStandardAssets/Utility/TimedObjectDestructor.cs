using UnityEngine;

namespace UnityStandardAssets.Utility
{
    public class TimedObjectDestructor : MonoBehaviour
    {
        [SerializeField] private bool m_DetachChildren;         // Unparent any child objects before destroying
        [SerializeField] private float m_TimeOut = 1f;          // The time the object should exist before being destroyed


        // Use this for initialization
        private void Awake()
        {
            // Invoke finds the method by its string name, so renaming DestroyNow silently stops
            // the destruction.
            Invoke("DestroyNow", m_TimeOut);
        }

        private void DestroyNow()
        {
            if (m_DetachChildren)
            {
                // Moves the children to the scene root so they survive the destroy.
                transform.DetachChildren();
            }
            DestroyObject(gameObject);
        }
    }
}
