// Stand-in for Xbox LIVE GamerServices (a sign-in and marketplace service that does not exist here).
// Only the members the game calls. It answers as the store does for a game nobody has bought:
// IsTrialMode is always true, nobody signs in, and ShowMarketplace / ShowSignIn sell nothing.
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace Microsoft.Xna.Framework.GamerServices
{
	public enum GamerPresenceMode
	{
		None, ArcadeMode, CornflowerBlue, OnlineCoOp, Score, SurvivalMode, TimeAttack, TryingForRecord, VersusScore, WonTheGame
	}

	public static class Guide
	{
		static bool isPurchased = false;	//	nothing here sells the game

		public static bool SimulateTrialMode { get; set; }
		public static bool IsTrialMode { get { return !isPurchased; } }
		public static bool IsVisible { get { return false; } }

		public static void ShowMarketplace( PlayerIndex player ) { }
		public static void ShowSignIn( int paneCount, bool onlineOnly ) { }
	}

	public class GamerPresence
	{
		public GamerPresenceMode PresenceMode;
		public int PresenceValue;
	}

	public class SignedInGamer
	{
		public PlayerIndex PlayerIndex;
		public GamerPresence Presence = new GamerPresence();
	}

	public class SignedInGamerCollection : ReadOnlyCollection<SignedInGamer>
	{
		public SignedInGamerCollection() : base( new List<SignedInGamer>() ) { }
	}

	public static class Gamer
	{
		public static SignedInGamerCollection SignedInGamers = new SignedInGamerCollection();
	}

	public class GamerServicesComponent : GameComponent
	{
		public GamerServicesComponent( Game game ) : base( game ) { }
	}
}
