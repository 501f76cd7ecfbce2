/*
 * Holds the settings of one stage event as public fields with defaults: a wait, a character kind
 * to spawn with counts, delay and spawn point, a monster count to wait for, music change and fade
 * options, and a balloon flag.
 */
using Microsoft.Xna.Framework;
using LanveNo.System;

namespace LanveNo.Stage
{
    internal class StgEvent
    {
	//----------------------------------------------------
        //
        //	Instance fields.
        //
	//----------------------------------------------------
	public int                      WaitTimer = -1;
	public Main.CHAR_KIND           kind = Main.CHAR_KIND.CK_NOP;
	/// <summary>
	/// Four entries, all zero until set, so readers must index only 0 to 3.
	/// </summary>
	public int[]                    SpawnCount = new int[] { 0, 0, 0, 0 };
	public int                      SpawnDelay = 10;
	public GameManager.MonsterSpawnPoint
	                                point = GameManager.MonsterSpawnPoint.RANDOM;
	public int                      WaitMonsterCount = -1;

	public float[]                  MultiplayIncreaseValue = new float[] { 0.0f, 0.0f, 0.0f, 0.0f };

	//	BGM control
	public bool                     BGM_isChangeBGM = false;
	public bool                     BGM_isFadeOut = false;
	/// <summary>
	/// Has no initializer, so it keeps the enum's default value until assigned.
	/// </summary>
	public SoundManager.BGMList     BGM_NewBGM;
	public float                    BGM_FadeOutTime = 1.0f;

	//	Game Operation.
	public bool                     GOB_BALLOON_GetOut = false;
    }
}
