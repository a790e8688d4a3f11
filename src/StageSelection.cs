/*
 * Hands this scene's world objects to StageManager on Start. The world entries are written into
 * StageManager's existing array, which must be at least as long.
 */
using UnityEngine;

public class StageSelection : MonoBehaviour
{
    public GameObject gamePlayWorld;
    public GameObject tutorialWorld;
    public GameObject[] world;

    void Start()
    {
        Singleton<StageManager>.Instance.gameplayWorld = gamePlayWorld;
        Singleton<StageManager>.Instance.tutorialWorld = tutorialWorld;

        for (int a = 0; a < world.Length; a++)
        {
            Singleton<StageManager>.Instance.world[a] = world[a];
        }
    }
}
