/*
 * GenerateMonster takes a monster level and returns without doing any work.
 */
using LanveNo.EnemyAlgo;

namespace LanveNo.System
{
    class SurviveMode
    {
        public static void GenerateMonster( int MonsterLV ){
        }
    }
}
