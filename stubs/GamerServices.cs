// Stand-in for XNA 4.0's Microsoft.Xna.Framework.GamerServices (the Xbox sign-in and dashboard
// service), which MonoGame does not have. It is not rebuilt: no dashboard overlay is ever shown
// and nobody is signed in.
using System.Collections.Generic;

namespace Microsoft.Xna.Framework.GamerServices
{
    public static class Guide
    {
        /// <summary>No dashboard overlay is ever shown.</summary>
        public static bool IsVisible { get { return false; } }
    }

    public class GamerPrivileges
    {
        public bool AllowPurchaseContent { get; internal set; }
    }

    public class SignedInGamer
    {
        public bool IsSignedInToLive { get; internal set; }

        public GamerPrivileges Privileges { get; } = new GamerPrivileges();

        /// <summary>Nobody is signed in: every player's entry is null.</summary>
        public static SignedInGamerCollection SignedInGamers { get; } = new SignedInGamerCollection();
    }

    public class SignedInGamerCollection
    {
        private readonly Dictionary<PlayerIndex, SignedInGamer> gamers = new Dictionary<PlayerIndex, SignedInGamer>();

        public SignedInGamer this[PlayerIndex index]
        {
            get { return gamers.TryGetValue(index, out SignedInGamer gamer) ? gamer : null; }
        }
    }

    public class GamerServicesComponent : GameComponent
    {
        public GamerServicesComponent(Game game) : base(game)
        {
        }
    }
}
