/*
 * Registers itself as The.gameLogic on Awake; DevLevel forwards to GuiTestUtils.GetDevLevel.
 */
using UnityEngine;

public class GameLogic : MonoBehaviour
{
    public int score;

    public LevelConfig DevLevel
    {
        get { return GuiTestUtils.GetDevLevel(); }
    }

    void Awake()
    {
        The.gameLogic = this;
    }
}
