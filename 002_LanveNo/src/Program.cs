
namespace LanveNo
{
#if WINDOWS || XBOX
    static class Program
    {
        /// <summary>
        /// アプリケーションのメイン エントリ ポイントです。
        /// </summary>
        static void Main(string[] args)
        {
            var fullscreen = true;
            using (Main game = new Main(fullscreen))
            {
                game.Window.Title = "まもって騎士";
                game.Run();
            }
        }
    }
#endif
}
