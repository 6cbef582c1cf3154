/*
 * Runs a list of delayed actions set in the inspector. On Awake, an entry's target is activated or
 * deactivated after its delay by a coroutine, destroyed through the engine's delayed Destroy, or a
 * reload of the first loaded scene is triggered after the delay.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;


namespace UnityStandardAssets.Utility
{
    public class TimedObjectActivator : MonoBehaviour
    {
        public enum Action
        {
            Activate,
            Deactivate,
            Destroy,
            ReloadLevel,
            /// <summary>
            /// An entry set to Call matches no case in Awake and is skipped.
            /// </summary>
            Call
        }


        [System.Serializable]
        public class Entry
        {
            public GameObject target;           // the game object to target
            public Action action;               // the action to perform on the game object
            public float delay;                 // the delay after which to perform the action
        }

        [System.Serializable]
        public class Entries
        {
            public Entry[] entries;             // the entries that define the behaviour of this object
        }

        public Entries entries = new Entries(); // the object entries


#pragma warning disable 618
        private void Awake()
        {
            // The entries run independently, so each delay counts from Awake, not from the
            // previous entry. The coroutines belong to this component and stop if its GameObject
            // is deactivated or destroyed first.
            foreach (var entry in entries.entries)
            {
                switch (entry.action)
                {
                    case Action.Activate:
                        StartCoroutine(Activate(entry));
                        break;

                    case Action.Deactivate:
                        StartCoroutine(Deactivate(entry));
                        break;

                    case Action.Destroy:
                        Destroy(entry.target, entry.delay);
                        break;

                    case Action.ReloadLevel:
                        StartCoroutine(ReloadLevel(entry));
                        break;
                }

            }
        }
#pragma warning restore 618


        private IEnumerator Activate(Entry entry)
        {
            yield return new WaitForSeconds(entry.delay);
            entry.target.SetActive(true);
        }


        private IEnumerator Deactivate(Entry entry)
        {
            yield return new WaitForSeconds(entry.delay);
            entry.target.SetActive(false);
        }


        private IEnumerator ReloadLevel(Entry entry)
        {
            yield return new WaitForSeconds(entry.delay);
            // Loads the scene at index 0 of the loaded scenes in single mode, which replaces every
            // loaded scene.
            SceneManager.LoadScene(SceneManager.GetSceneAt(0).name);
        }
    }
}
