using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;

namespace Abduction
{	
	/// <summary>
	/// The various gib statuses (AKA Active state)
	/// </summary>
	public enum GibStatus
	{
		/// <summary>
		/// Numbering starts at 1, so a zero-initialised field matches no named status.
		/// </summary>
		Active = 1,
		Inactive = 2,
		OnGround = 3
	}
	
	/// <summary>
	/// All of the various gib types
	/// </summary>
	public enum GibType
	{
		Small = 1,
		Large = 2,
		Alien = 3,
		Alien2 = 4
	}
}
