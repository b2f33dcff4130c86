/*
 * Abstract list of dashboard transfer rows on DBViewBase; each row holds a transfer count, total
 * wait and direction.
 */
namespace QuabeLor.Data.Sige3
{
	using System;

	/// <summary>
	/// List of BioDashBoardTransfer rows.
	/// </summary>
	[Serializable]
	public abstract class BioDashBoardTransferList<T> : DBViewBase<T, Sige3Database> where T : BioDashBoardTransfer
	{
		public BioDashBoardTransferList(Sige3Database Database) : base(Database)
		{
		}
	}
}
