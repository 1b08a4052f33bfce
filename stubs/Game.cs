// Stand-in for the game's own types (global namespace): plain fields, only those the plug-in sets
// or reads. The game itself cannot run here.
using UnityEngine;

/// <summary>
/// The running game.
/// </summary>
public class Game
{
    public static bool isModded;
}

/// <summary>
/// The effects (sounds and the like) that play on one event of a piece.
/// </summary>
public class EffectList
{
    public EffectData[] m_effectPrefabs;

    /// <summary>
    /// One effect: the prefab that is spawned.
    /// </summary>
    public class EffectData
    {
        public GameObject m_prefab;
    }
}

/// <summary>
/// A buildable piece.
/// </summary>
public class Piece : MonoBehaviour
{
    public EffectList m_placeEffect;
}

/// <summary>
/// The wear, hit and destruction of a built piece.
/// </summary>
public class WearNTear : MonoBehaviour
{
    public EffectList m_destroyedEffect;
    public EffectList m_hitEffect;
}
