namespace LanveNo.EnemyAlgo
{
    // エフェクトの開始アニメーション番号（HORN_CRASH_BLACKはLoveFlashのコマ送りにも使う）
    enum EFF_START_NO { HORN_CRASH_BLACK = 1, PHANTOM_BREAK = (int)Catapult.CAT_AnimList.FLY_ROCK }
}
