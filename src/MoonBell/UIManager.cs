using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace MoonBell
{
    /// <summary>
    /// v0.1
    /// Manages the Intro Scene. Controls the effects and loading.
    /// </summary>
    public class UIManager : MonoBehaviour
    {
        public GameObject bellButton, eye, space, mainCam;

        private bool readyToLoad;

        private void Start()
        {
            readyToLoad = true;
            StartCoroutine("Blink");
        }
        //Spawns the bell soundwave effect
        public void SoundWave()
        {
            Instantiate(Resources.Load("Prefabs/Particles/Soundwave"), gameObject.transform.position, Quaternion.identity);
        }

        //Starts the coroutine for scrolling the camera
        public void Scroll()
        {
            if (readyToLoad)
            {
                // Cleared before starting so repeated calls start the camera scroll only once.
                readyToLoad = false;
                StartCoroutine("moveCam");
            }
        }

        //Coroutine for loading the scene
        private IEnumerator LoadScene()
        {
            yield return new WaitForSeconds(5f);
            SceneManager.LoadScene("00_Test");
        }

        //Camera loop which checks the cam position after every step
        private IEnumerator moveCam()
        {
            yield return new WaitForSeconds(1f);

            while (enabled)
            {
                yield return new WaitForSeconds(0.02f);
                // Speed uses the frame delta, not the 0.02 s wait, so at 60 fps each step moves
                // about 0.083 units.
                mainCam.transform.position += new Vector3(0, 1, 0) * Time.deltaTime * 5f;
                if (mainCam.transform.position.y > 72f)
                {
                    // Stops every coroutine on this object, including this loop, so the camera
                    // halts past 72 and the load starts once.
                    StopAllCoroutines();
                    StartCoroutine("LoadScene");
                }
            }
        }

        //Coroutine for blinking the eye
        private IEnumerator Blink()
        {
            while (enabled)
            {
                yield return new WaitForSeconds(3f);
                eye.SetActive(false);
                yield return new WaitForSeconds(0.2f);
                eye.SetActive(true);
            }
        }
    }
}
