/*
 * Abstract list of offline-terminal dashboard rows on DBViewBase; its row class reads no columns,
 * so each row holds no values.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of BioDashBoardOffline rows.
	/// </summary>
	[Serializable]
	public abstract class BioDashBoardOfflineList<T> : DBViewBase<T, Sige3Database> where T : BioDashBoardOffline
	{
		public BioDashBoardOfflineList(Sige3Database Database) : base(Database)
		{
		}
	}
}
