/*
 * Puts a randomly chosen texture from loadTexture on the loading panel's material at Start. The
 * integer range excludes Length, so any index from 0 to Length − 1 can come up.
 */
using UnityEngine;

public class LoadingImageSelect : MonoBehaviour
{
    public Renderer loadingPanel;
    public Texture[] loadTexture;

    private void Start()
    {
        Debug.Log("LoadingImageSelect RandomLoadImageSelect");
        RandomLoadImageSelect();
    }

    public void RandomLoadImageSelect()
    {
        var imageID = Random.Range(0, loadTexture.Length);
        loadingPanel.material.mainTexture = loadTexture[imageID];
    }

    private void Update()
    {
    }
}
