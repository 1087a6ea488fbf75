/*
 * Loads a scene by name asynchronously. Each frame until loading is done, it reports the load's
 * progress to an optional callback.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.SceneManagement;

public class LoadScene : MonoBehaviour
{
    public void LoadSecne(string sceneName, Action<float> LoadingProgress = null)
    {
        // The coroutine runs on this component, so disabling or destroying its object stops the
        // progress reports.
        StartCoroutine(LoadAsync(sceneName, LoadingProgress));
    }

    private IEnumerator LoadAsync(string sceneName, Action<float> LoadingProgress = null)
    {
        AsyncOperation load = SceneManager.LoadSceneAsync(sceneName);

        while (!load.isDone)
        {
            if (LoadingProgress != null)
            {
                LoadingProgress(load.progress);
            }

            yield return null;
        }
    }
}
