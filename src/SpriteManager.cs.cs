/*
 * Serves sprites from five arrays by index, one getter per array; each returns the element
 * directly, so an index below 0 or past the array's length throws IndexOutOfRangeException.
 */
using UnityEngine;
using UnityEngine.UI;

public class SpriteManager : Singleton<SpriteManager>
{
    public Sprite[] levelName;

    public Sprite[] levelBoss;
    public Sprite[] world;
    public Sprite[] bossUI;
    public Sprite[] finishStage;

    public Sprite GetSpriteLevelName(int number)
    {
        return levelName[number];
    }
    public Sprite GetSpriteLevelBoss(int number)
    {
        return levelBoss[number];
    }

    public Sprite GetSpriteWorld(int number)
    {
        return world[number];
    }
    public Sprite GetSpriteBossUI(int number)
    {
        return bossUI[number];
    }

    public Sprite GetSpriteFinishStage(int number)
    {
        return finishStage[number];
    }
}
